/*
 * Base of every wrapper here; Node holds the wrapped scene node.
 */
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using Lime;

namespace EmptyProject.Scenes
{
	public class ParsedNode
	{
		public Node Node { get; protected set; }
	}
}
