/*
 * Wraps a splash screen node of type T and extracts no children. Any node of type T is accepted
 * whatever its Id, while any other node, including null, throws InvalidOperationException.
 */
using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Xml.Serialization;
using Lime;

namespace EmptyProject.Scenes.Data
{
	public class Splash : Splash<Frame>
	{
		public const string AssetPath = "Shell/Splash";
		public static readonly Frame FrameCache;
	}

	public class Splash<T> : ParsedNode where T : Node
	{
		public Splash() {}

		public Splash(Node node)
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
