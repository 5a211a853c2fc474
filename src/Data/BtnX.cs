/*
 * Wraps a node of type T; Confirmation and GameScreen build it as BtnX<Button> for their cancel
 * and exit buttons. No child Ids are matched, so the node tree is left unchanged.
 */
using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Xml.Serialization;
using Lime;

namespace EmptyProject.Scenes.Data
{
	public class BtnX : BtnX<Frame>
	{
		public const string AssetPath = "Shell/Externals/BtnX";
		public static readonly Frame FrameCache;
	}

	public class BtnX<T> : ParsedNode where T : Node
	{
		public BtnX() {}

		public BtnX(Node node)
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
