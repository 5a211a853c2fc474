/*
 * Wraps a node of type T for the options button. The child loop has no cases, so no child is
 * detached. BtnOptions itself has only the implicit constructor, so it leaves Node and It null.
 */
using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Xml.Serialization;
using Lime;

namespace EmptyProject.Scenes.Data
{
	public class BtnOptions : BtnOptions<Frame>
	{
		public const string AssetPath = "Shell/Externals/BtnOptions";
		public static readonly Frame FrameCache;
	}

	public class BtnOptions<T> : ParsedNode where T : Node
	{
		public BtnOptions() {}

		public BtnOptions(Node node)
		{
			Node = node;

			if (node is T) {
				It = (T)node;
				foreach (var child in node.Nodes.ToList()) {
					switch (child.Id) {
					}
				}
				return;
			}

			throw new InvalidOperationException();
		}

		public T It { get; private set; }
	}	 
}
