/*
 * Wraps a node of type T for the play button and stores it in both Node and It. A null node, or
 * one not of type T, throws InvalidOperationException, and no child is removed.
 */
using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Xml.Serialization;
using Lime;

namespace EmptyProject.Scenes.Data
{
	public class BtnPlay : BtnPlay<Frame>
	{
		public const string AssetPath = "Shell/Externals/BtnPlay";
		public static readonly Frame FrameCache;
	}

	public class BtnPlay<T> : ParsedNode where T : Node
	{
		public BtnPlay() {}

		public BtnPlay(Node node)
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
