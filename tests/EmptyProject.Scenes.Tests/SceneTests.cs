/*
 * Unit tests for the scene wrappers. Each test builds a tree by hand with N, wraps its root and
 * checks by reference which nodes the wrapper exposed through the It of its fields, and which
 * children stayed in the root's Nodes. The first tests take one scene each. The later ones pin the
 * shared rules: a root named like a part fills that part instead of It, the last of repeated Ids
 * wins, an absent part stays null, a root the wrapper cannot place throws
 * InvalidOperationException, and a part of the wrong node type throws InvalidCastException.
 */
using System;
using EmptyProject.Scenes.Common;
using EmptyProject.Scenes.Data;
using Lime;
using Xunit;

namespace EmptyProject.Scenes.Tests
{
	public class SceneTests
	{
		/// <summary>
		/// Creates a T with the given Id and appends the children in order, so each test can state
		/// its tree inline.
		/// </summary>
		static T N<T>(string id, params Node[] children) where T : Node, new()
		{
			var node = new T { Id = id };
			node.Nodes.AddRange(children);
			return node;
		}

		// Jobs: one test a scene, each through a tree shaped like the scene.

		[Fact]
		public void SplashKeepsAnyNodeOfTAndItsChildren()
		{
			// "_BtnOk" is a part name in other scenes, yet Splash is expected to pick out nothing
			// and leave it in place.
			var child = N<Frame>("_BtnOk");
			var root = N<Frame>("Splash", child);
			var splash = new Splash<Frame>(root);
			Assert.Same(root, splash.It);
			Assert.Same(root, splash.Node);
			Assert.Equal(new Node[] { child }, root.Nodes);
		}

		[Fact]
		public void MainMenuPicksOutItsButtons()
		{
			// The Logo goes between the two buttons, so the test checks that picking them out does
			// not depend on their position.
			Button play = N<Button>("_BtnPlay"), options = N<Button>("_BtnOptions");
			var logo = N<RichText>("Logo");
			var root = N<Frame>("MainMenu", play, logo, options);
			var menu = new MainMenu<Frame>(root);
			Assert.Same(root, menu.It);
			Assert.Same(play, menu._BtnPlay.It);
			Assert.Same(options, menu._BtnOptions.It);
			// The stub Node does not override Equals, so this list comparison holds only if the
			// same logo instance is the sole child left.
			Assert.Equal(new Node[] { logo }, root.Nodes);
		}

		[Fact]
		public void OptionsPicksOutOkAndFourGroupsWithTheirChecks()
		{
			// Each group also gets a "Label" that no wrapper names, so the test can check what
			// stays inside a group after its check parts are taken.
			Frame Group(string id) => N<Frame>(id, N<Frame>("_Check"), N<Button>("_BtnCheck"), N<Frame>("Label"));
			Frame music = Group("_MusicGroup"), sound = Group("_SoundGroup"), voice = Group("_VoiceGroup"),
				fullScreen = Group("_FullScreenGroup");
			var ok = N<Button>("_BtnOk");
			var background = N<Frame>("Background");
			var root = N<Frame>("Options", music, ok, sound, background, voice, fullScreen);
			var options = new Options<Frame>(root);

			Assert.Same(root, options.It);
			Assert.Same(ok, options._BtnOk.It);
			// All five named children are removed: the four groups and ok. Background is the only
			// child left.
			Assert.Equal(new Node[] { background }, root.Nodes);
			void AssertGroup(Frame group, Frame it, Frame check, Button btnCheck)
			{
				Assert.Same(group, it);
				// The check parts are compared by Id because the local Group builds them inline
				// and keeps no reference to them.
				Assert.Equal("_Check", check.Id);
				Assert.Equal("_BtnCheck", btnCheck.Id);
				Assert.Equal(new[] { "Label" }, group.Nodes.ConvertAll(n => n.Id));
			}
			AssertGroup(music, options._MusicGroup.It, options._MusicGroup._Check.It, options._MusicGroup._BtnCheck.It);
			AssertGroup(sound, options._SoundGroup.It, options._SoundGroup._Check.It, options._SoundGroup._BtnCheck.It);
			AssertGroup(voice, options._VoiceGroup.It, options._VoiceGroup._Check.It, options._VoiceGroup._BtnCheck.It);
			AssertGroup(fullScreen, options._FullScreenGroup.It, options._FullScreenGroup._Check.It,
				options._FullScreenGroup._BtnCheck.It);
		}

		[Fact]
		public void GameScreenPicksOutItsExitButton()
		{
			var exit = N<Button>("_BtnExit");
			var board = N<Frame>("Board");
			// The board comes before the exit button, so the button is found even when it is the
			// last child.
			var root = N<Frame>("GameScreen", board, exit);
			var screen = new GameScreen<Frame>(root);
			Assert.Same(root, screen.It);
			Assert.Same(exit, screen._BtnExit.It);
			Assert.Equal(new Node[] { board }, root.Nodes);
		}

		[Fact]
		public void ConfirmationPicksOutCancelTitleAndOk()
		{
			Button cancel = N<Button>("_BtnCancel"), ok = N<Button>("_BtnOk");
			var title = N<RichText>("_Title");
			var shade = N<Frame>("Shade");
			var root = N<Frame>("Confirmation", shade, cancel, title, ok);
			var confirmation = new Confirmation<Frame>(root);
			Assert.Same(root, confirmation.It);
			Assert.Same(cancel, confirmation._BtnCancel.It);
			Assert.Same(title, confirmation._Title.It);
			Assert.Same(ok, confirmation._BtnOk.It);
			Assert.Equal(new Node[] { shade }, root.Nodes);
		}

		[Fact]
		public void AlertDialogPicksOutTitleAndOk()
		{
			var title = N<RichText>("_Title");
			var ok = N<Button>("_BtnOk");
			var shade = N<Frame>("Shade");
			var root = N<Frame>("AlertDialog", title, shade, ok);
			var dialog = new AlertDialog<Frame>(root);
			Assert.Same(root, dialog.It);
			Assert.Same(title, dialog._Title.It);
			Assert.Same(ok, dialog._BtnOk.It);
			Assert.Equal(new Node[] { shade }, root.Nodes);
		}

		[Fact]
		public void CommonCheckGroupPicksOutCheckAndButton()
		{
			var check = N<Frame>("_Check");
			var button = N<Button>("_BtnCheck");
			var label = N<RichText>("Label");
			// The label sits between the two parts and is the only child expected to remain.
			var root = N<Frame>("_CheckGroup", check, label, button);
			var group = new CheckGroup(root);
			Assert.Same(root, group.It);
			Assert.Same(check, group._Check.It);
			Assert.Same(button, group._BtnCheck.It);
			Assert.Equal(new Node[] { label }, root.Nodes);
		}

		[Fact]
		public void ButtonScenesKeepAnyNodeOfTAndItsChildren()
		{
			// Each call builds a fresh tree, so one wrapper's changes to it cannot affect the
			// next.
			void AssertKeepsNodeAndChildren(Func<Frame, Frame> wrap)
			{
				var child = N<Frame>("_BtnOk");
				var root = N<Frame>("Button", child);
				Assert.Same(root, wrap(root));
				Assert.Equal(new Node[] { child }, root.Nodes);
			}
			AssertKeepsNodeAndChildren(root => new BtnOk<Frame>(root).It);
			AssertKeepsNodeAndChildren(root => new BtnPlay<Frame>(root).It);
			AssertKeepsNodeAndChildren(root => new BtnOptions<Frame>(root).It);
			AssertKeepsNodeAndChildren(root => new BtnX<Frame>(root).It);
		}

		[Fact]
		public void ScenesNameTheirAssetPaths()
		{
			// AssetPath is read from the non-generic types of the same names, which are distinct
			// from the generic wrappers the other tests build.
			Assert.Equal("Shell/Splash", Splash.AssetPath);
			Assert.Equal("Shell/MainMenu", MainMenu.AssetPath);
			Assert.Equal("Shell/Options", Options.AssetPath);
			Assert.Equal("Shell/GameScreen", GameScreen.AssetPath);
			Assert.Equal("Shell/Confirmation", Confirmation.AssetPath);
			Assert.Equal("Shell/AlertDialog", AlertDialog.AssetPath);
			Assert.Equal("Shell/Externals/BtnOk", BtnOk.AssetPath);
			Assert.Equal("Shell/Externals/BtnPlay", BtnPlay.AssetPath);
			Assert.Equal("Shell/Externals/BtnOptions", BtnOptions.AssetPath);
			Assert.Equal("Shell/Externals/BtnX", BtnX.AssetPath);
		}

		// Rules the jobs rest on.

		[Fact]
		public void LoneNamedPartFillsOnlyItsField()
		{
			// A group is a Frame too, so the named part must win over the type check.
			var music = N<Frame>("_MusicGroup", N<Frame>("_Check"));
			// The tree has no "Options" root here. It stays null even though music is a Frame, and
			// _Check is still picked from inside the group.
			var options = new Options<Frame>(music);
			Assert.Null(options.It);
			Assert.Same(music, options._MusicGroup.It);
			Assert.NotNull(options._MusicGroup._Check);
			// No "_BtnOk" node exists, so the field is null rather than an empty wrapper.
			Assert.Null(options._BtnOk);

			var title = N<RichText>("_Title");
			// The title is a RichText and so matches T as well, but the test expects the named
			// part to win here too.
			var dialog = new AlertDialog<RichText>(title);
			Assert.Null(dialog.It);
			Assert.Same(title, dialog._Title.It);
		}

		[Fact]
		public void RepeatedIdLastWinsAndMissingPartStaysNull()
		{
			Button first = N<Button>("_BtnPlay"), last = N<Button>("_BtnPlay");
			var menu = new MainMenu<Frame>(N<Frame>("MainMenu", first, last));
			// Both buttons leave the tree, including the first one that was overwritten, which is
			// why Nodes ends up empty.
			Assert.Same(last, menu._BtnPlay.It);
			Assert.Null(menu._BtnOptions);
			Assert.Empty(menu.Node.Nodes);
		}

		[Fact]
		public void WrongNodeThrowsInvalidOperation()
		{
			// A Button is not a Frame and "Menu" names no part, so nothing can place this root.
			Assert.Throws<InvalidOperationException>(() => new MainMenu<Frame>(N<Button>("Menu")));
			Assert.Throws<InvalidOperationException>(() => new Splash<Frame>(N<RichText>("Splash")));
			// The nested VoiceGroup wrapper rejects a frame that carries another group's Id.
			Assert.Throws<InvalidOperationException>(() => new Options<Frame>.VoiceGroup(N<Frame>("_SoundGroup")));
			// The only difference from the tree that passes in
			// CommonCheckGroupPicksOutCheckAndButton is the Id, so CheckGroup checks the root's
			// Id.
			Assert.Throws<InvalidOperationException>(() => new CheckGroup(N<Frame>("_MusicGroup")));
		}

		[Fact]
		public void PartOfWrongTypeThrowsInvalidCast()
		{
			// "_Title" is a Frame here, where the passing tests give a RichText.
			Assert.Throws<InvalidCastException>(() => new Confirmation<Frame>(N<Frame>("Confirmation", N<Frame>("_Title"))));
			// The wrong type sits one level down, on "_BtnCheck" inside a group, and still fails
			// the whole Options construction.
			Assert.Throws<InvalidCastException>(() => new Options<Frame>(N<Frame>("Options",
				N<Frame>("_SoundGroup", N<Frame>("_BtnCheck")))));
			// A group Id on a Button fails the cast even though no children follow.
			Assert.Throws<InvalidCastException>(() => new Options<Frame>(N<Frame>("Options", N<Button>("_FullScreenGroup"))));
			Assert.Throws<InvalidCastException>(() => new CheckGroup(N<Frame>("_CheckGroup", N<Button>("_Check"))));
		}
	}
}
