// Stand-in for the game engine: only the node types the scene wrappers use, so that a caller can
// build a node tree by hand. It loads, draws and handles input for nothing.
using System.Collections.Generic;

namespace Lime
{
	public class Node
	{
		public string Id { get; set; }
		public List<Node> Nodes { get; } = new List<Node>();
	}

	public class Frame : Node {}

	public class Button : Node {}

	public class RichText : Node {}
}
