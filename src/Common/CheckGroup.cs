/*
 * Wraps a Lime Frame whose Id is "_CheckGroup" and moves its "_Check" frame and "_BtnCheck" button
 * children out of the node tree into typed wrapper fields.
 */
using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Xml.Serialization;
using Lime;

namespace EmptyProject.Scenes.Common
{
	public class CheckGroup : ParsedNode
	{
		public CheckGroup(Node node)
		{
			Node = node;

			// Any other Id throws InvalidOperationException. This Id on a node that is not a Frame
			// throws InvalidCastException at the cast instead.
			if (node.Id == "_CheckGroup") {
				It = (Frame)node;
				// ToList copies the children first, so removing from node.Nodes does not disturb
				// the loop. Children with other Ids stay attached, and a missing child leaves its
				// field null.
				foreach (var child in node.Nodes.ToList()) {
					switch (child.Id) {
						case "_Check":
							node.Nodes.Remove(child);
							_Check = new Check(child);
							break;

						case "_BtnCheck":
							node.Nodes.Remove(child);
							_BtnCheck = new BtnCheck(child);
							break;
					}
				}
				return;
			}

			throw new InvalidOperationException();
		}

		public Frame It { get; private set; }
		public readonly Check _Check;
		public readonly BtnCheck _BtnCheck;

		public class Check : ParsedNode
		{
			public Frame It { get; private set; }
		
			public Check(Node node)
			{
				Node = node;

				if (node.Id == "_Check") {
					It = (Frame)node;
					return;
				}

				throw new InvalidOperationException();
			}
		}
		public class BtnCheck : ParsedNode
		{
			public Button It { get; private set; }
		
			public BtnCheck(Node node)
			{
				Node = node;

				if (node.Id == "_BtnCheck") {
					It = (Button)node;
					return;
				}

				throw new InvalidOperationException();
			}
		}
	}	 
}
