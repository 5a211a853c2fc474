/*
 * Wraps a node of type T as the OK button. Its switch recognises no child Ids, so every child
 * stays attached. A node not of type T, including null, throws InvalidOperationException.
 */
using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Xml.Serialization;
using Lime;

namespace EmptyProject.Scenes.Data
{
	public class BtnOk : BtnOk<Frame>
	{
		public const string AssetPath = "Shell/Externals/BtnOk";
		public static readonly Frame FrameCache;
	}

	public class BtnOk<T> : ParsedNode where T : Node
	{
		public BtnOk() {}

		public BtnOk(Node node)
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
