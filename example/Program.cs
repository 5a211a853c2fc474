// Builds two node trees by hand, shaped like the Options scene and the main menu, wraps them with
// the scene wrappers and prints what each picked out and what stayed in the tree.
using System;
using System.Linq;
using EmptyProject.Scenes.Data;
using Lime;

static class Program
{
	/// <summary>
	/// Creates a TNode with the given Id and appends the children in order. The new() constraint is
	/// there because the node is built with new.
	/// </summary>
	static Node N<TNode>(string id, params Node[] children) where TNode : Node, new()
	{
		var node = new TNode { Id = id };
		node.Nodes.AddRange(children);
		return node;
	}

	/// <summary>
	/// Each group holds a "_Check" frame and a "_BtnCheck" button, the two parts printed for every
	/// group in Main.
	/// </summary>
	static Node Group(string id) => N<Frame>(id, N<Frame>("_Check"), N<Button>("_BtnCheck"));

	/// <summary>
	/// A part that was not found is null, and it prints as "(none)" instead of throwing.
	/// </summary>
	static string Show(Node node) => node == null ? "(none)" : $"{node.GetType().Name} {node.Id}";

	/// <summary>
	/// DefaultIfEmpty makes a root with no children left print "nothing" rather than an empty
	/// string.
	/// </summary>
	static string Left(Node node) => string.Join(", ", node.Nodes.Select(Show).DefaultIfEmpty("nothing"));

	static void Main()
	{
		// "Background" matches none of the part names printed below, so it should be the only
		// child in the "left in the tree" line.
		var options = new Options<Frame>(N<Frame>("Options", N<Button>("_BtnOk"), Group("_MusicGroup"),
			Group("_SoundGroup"), Group("_VoiceGroup"), Group("_FullScreenGroup"), N<Frame>("Background")));
		Console.WriteLine($"Options: {Show(options.It)}");
		// The ?. lets a part that was not found print "(none)".
		Console.WriteLine($"  _BtnOk: {Show(options._BtnOk?.It)}");
		void ShowGroup(string id, Node it, Node check, Node btnCheck) =>
			Console.WriteLine($"  {id}: {Show(it)} with {Show(check)}, {Show(btnCheck)}");
		ShowGroup("_MusicGroup", options._MusicGroup?.It, options._MusicGroup?._Check?.It, options._MusicGroup?._BtnCheck?.It);
		ShowGroup("_SoundGroup", options._SoundGroup?.It, options._SoundGroup?._Check?.It, options._SoundGroup?._BtnCheck?.It);
		ShowGroup("_VoiceGroup", options._VoiceGroup?.It, options._VoiceGroup?._Check?.It, options._VoiceGroup?._BtnCheck?.It);
		ShowGroup("_FullScreenGroup", options._FullScreenGroup?.It, options._FullScreenGroup?._Check?.It, options._FullScreenGroup?._BtnCheck?.It);
		// options.Node is the wrapped root, so its Nodes shows what the wrapper did not take out.
		Console.WriteLine($"  left in the tree: {Left(options.Node)}");

		// The Logo is a RichText that no part names, so it should be the only child left in the
		// menu tree.
		var menu = new MainMenu<Frame>(N<Frame>("MainMenu", N<RichText>("Logo"), N<Button>("_BtnPlay"), N<Button>("_BtnOptions")));
		Console.WriteLine($"MainMenu: {Show(menu.It)}");
		Console.WriteLine($"  _BtnPlay: {Show(menu._BtnPlay?.It)}");
		Console.WriteLine($"  _BtnOptions: {Show(menu._BtnOptions?.It)}");
		Console.WriteLine($"  left in the tree: {Left(menu.Node)}");
	}
}
