/*
 * Wraps a main menu node of type T and detaches its "_BtnPlay" and "_BtnOptions" children into
 * button wrappers. After construction they are reached through the fields instead of the node
 * tree.
 */
using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Xml.Serialization;
using Lime;

namespace EmptyProject.Scenes.Data
{
	public class MainMenu : MainMenu<Frame>
	{
		public const string AssetPath = "Shell/MainMenu";
		public static readonly Frame FrameCache;
	}

	public class MainMenu<T> : ParsedNode where T : Node
	{
		public MainMenu() {}

		public MainMenu(Node node)
		{
			Node = node;
			// A node that is itself one of these buttons is wrapped into just that field, and It
			// stays null.
			if (node.Id == "_BtnPlay") {
				_BtnPlay = new BtnPlay<Button>(node);
				return;
			}
			
			if (node.Id == "_BtnOptions") {
				_BtnOptions = new BtnOptions<Button>(node);
				return;
			}
			if (node is T) {
				It = (T)node;
				foreach (var child in node.Nodes.ToList()) {
					// Children with other Ids stay under the node.
					switch (child.Id) {
						case "_BtnPlay":
							node.Nodes.Remove(child);
							_BtnPlay = new BtnPlay<Button>(child);
							break;

						case "_BtnOptions":
							node.Nodes.Remove(child);
							_BtnOptions = new BtnOptions<Button>(child);
							break;
					}
				}
				return;
			}

			throw new InvalidOperationException();
		}

		public T It { get; private set; }
		public readonly BtnPlay<Button> _BtnPlay;
		public readonly BtnOptions<Button> _BtnOptions;
	}	 
}
