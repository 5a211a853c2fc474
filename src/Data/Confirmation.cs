/*
 * Wraps a confirmation node of type T and extracts three children by Id: "_BtnCancel" as a BtnX
 * button, "_Title" as rich text and "_BtnOk" as a BtnOk button. Each recognised child is removed
 * from the node and kept in its field. Any child that is not found leaves its field null.
 */
using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Xml.Serialization;
using Lime;

namespace EmptyProject.Scenes.Data
{
	public class Confirmation : Confirmation<Frame>
	{
		public const string AssetPath = "Shell/Confirmation";
		public static readonly Frame FrameCache;
	}

	public class Confirmation<T> : ParsedNode where T : Node
	{
		public Confirmation() {}

		public Confirmation(Node node)
		{
			Node = node;
			// A node whose own Id is one of the three child Ids fills just that one field and
			// returns before the type check, leaving It null.
			if (node.Id == "_BtnCancel") {
				_BtnCancel = new BtnX<Button>(node);
				return;
			}
			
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
				// If two children share an Id, the later one overwrites the field.
				foreach (var child in node.Nodes.ToList()) {
					switch (child.Id) {
						case "_BtnCancel":
							node.Nodes.Remove(child);
							_BtnCancel = new BtnX<Button>(child);
							break;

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
		public readonly BtnX<Button> _BtnCancel;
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
