/*
 * Wraps a dialog node of type T and moves its "_Title" rich text and "_BtnOk" button children into
 * typed fields, detaching them from the node. The non-generic AlertDialog fixes T to Frame and
 * adds an asset path constant.
 */
using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Xml.Serialization;
using Lime;

namespace EmptyProject.Scenes.Data
{
	public class AlertDialog : AlertDialog<Frame>
	{
		public const string AssetPath = "Shell/AlertDialog";
		public static readonly Frame FrameCache;
	}

	public class AlertDialog<T> : ParsedNode where T : Node
	{
		public AlertDialog() {}

		public AlertDialog(Node node)
		{
			Node = node;
			// If the passed node is itself "_Title" or "_BtnOk", only that one field is filled and
			// It stays null. These Id checks run before the type check, so they take precedence.
			if (node.Id == "_Title") {
				_Title = new Title(node);
				return;
			}
			
			if (node.Id == "_BtnOk") {
				_BtnOk = new BtnOk<Button>(node);
				return;
			}
			if (node is T) {
				It = (T)node;
				foreach (var child in node.Nodes.ToList()) {
					switch (child.Id) {
						case "_Title":
							node.Nodes.Remove(child);
							_Title = new Title(child);
							break;

						case "_BtnOk":
							node.Nodes.Remove(child);
							_BtnOk = new BtnOk<Button>(child);
							break;
					}
				}
				return;
			}

			throw new InvalidOperationException();
		}

		public T It { get; private set; }
		public readonly Title _Title;
		public readonly BtnOk<Button> _BtnOk;

		public class Title : ParsedNode
		{
			public RichText It { get; private set; }
		
			public Title(Node node)
			{
				Node = node;

				if (node.Id == "_Title") {
					It = (RichText)node;
					return;
				}

				throw new InvalidOperationException();
			}
		}
	}	 
}
