/*
 * Wraps a game screen node of type T and detaches its "_BtnExit" child into a BtnX<Button>
 * wrapper.
 */
using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Xml.Serialization;
using Lime;

namespace EmptyProject.Scenes.Data
{
	public class GameScreen : GameScreen<Frame>
	{
		public const string AssetPath = "Shell/GameScreen";
		public static readonly Frame FrameCache;
	}

	public class GameScreen<T> : ParsedNode where T : Node
	{
		public GameScreen() {}

		public GameScreen(Node node)
		{
			Node = node;
			// This check runs before the type test, so a "_BtnExit" node passed directly sets only
			// _BtnExit and leaves It null. A node of type T without that child leaves _BtnExit
			// null.
			if (node.Id == "_BtnExit") {
				_BtnExit = new BtnX<Button>(node);
				return;
			}
			if (node is T) {
				It = (T)node;
				foreach (var child in node.Nodes.ToList()) {
					switch (child.Id) {
						case "_BtnExit":
							node.Nodes.Remove(child);
							_BtnExit = new BtnX<Button>(child);
							break;
					}
				}
				return;
			}

			throw new InvalidOperationException();
		}

		public T It { get; private set; }
		public readonly BtnX<Button> _BtnExit;
	}	 
}
