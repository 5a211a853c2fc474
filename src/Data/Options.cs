/*
 * Wraps an options screen node of type T and splits it into an OK button and four setting groups
 * for music, sound, voice and full screen. The outer constructor detaches each recognised child
 * and hands it to its group constructor. Each group constructor in turn detaches its own "_Check"
 * frame and "_BtnCheck" button. Unrecognised nodes stay in place. The four group classes share one
 * shape, and each accepts only its own Id.
 */
using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Xml.Serialization;
using Lime;

namespace EmptyProject.Scenes.Data
{
	public class Options : Options<Frame>
	{
		public const string AssetPath = "Shell/Options";
		public static readonly Frame FrameCache;
	}

	public class Options<T> : ParsedNode where T : Node
	{
		public Options() {}

		public Options(Node node)
		{
			Node = node;
			// The five Id checks run before the type check, so a node that is itself a button or
			// group fills only that field and leaves It null. This holds even when that node is
			// also of type T.
			if (node.Id == "_BtnOk") {
				_BtnOk = new BtnOk<Button>(node);
				return;
			}
			
			if (node.Id == "_MusicGroup") {
				_MusicGroup = new MusicGroup(node);
				return;
			}
			
			if (node.Id == "_SoundGroup") {
				_SoundGroup = new SoundGroup(node);
				return;
			}
			
			if (node.Id == "_VoiceGroup") {
				_VoiceGroup = new VoiceGroup(node);
				return;
			}
			
			if (node.Id == "_FullScreenGroup") {
				_FullScreenGroup = new FullScreenGroup(node);
				return;
			}
			if (node is T) {
				It = (T)node;
				// ToList takes a snapshot so children can be removed from node.Nodes while walking
				// them. An absent child leaves its field null, and a repeated Id keeps the last
				// one.
				foreach (var child in node.Nodes.ToList()) {
					switch (child.Id) {
						case "_BtnOk":
							node.Nodes.Remove(child);
							_BtnOk = new BtnOk<Button>(child);
							break;

						case "_MusicGroup":
							node.Nodes.Remove(child);
							_MusicGroup = new MusicGroup(child);
							break;

						case "_SoundGroup":
							node.Nodes.Remove(child);
							_SoundGroup = new SoundGroup(child);
							break;

						case "_VoiceGroup":
							node.Nodes.Remove(child);
							_VoiceGroup = new VoiceGroup(child);
							break;

						case "_FullScreenGroup":
							node.Nodes.Remove(child);
							_FullScreenGroup = new FullScreenGroup(child);
							break;
					}
				}
				return;
			}

			throw new InvalidOperationException();
		}

		public T It { get; private set; }
		public readonly BtnOk<Button> _BtnOk;
		public readonly MusicGroup _MusicGroup;
		public readonly SoundGroup _SoundGroup;
		public readonly VoiceGroup _VoiceGroup;
		public readonly FullScreenGroup _FullScreenGroup;

		/// <summary>
		/// Wraps a frame with Id "_MusicGroup" that holds a check mark frame and a check button.
		/// Its nested Check and BtnCheck types are separate from those of the other groups and of
		/// Common.CheckGroup.
		/// </summary>
		public class MusicGroup : ParsedNode
		{
			/// <summary>
			/// No constructor here sets this field; it holds only what a caller assigns after
			/// construction.
			/// </summary>
			public EmptyProject.Scenes.Common.CheckGroup CheckGroup; 
		
			public Frame It { get; private set; }
			public readonly Check _Check;
			public readonly BtnCheck _BtnCheck;

			public class Check : ParsedNode
			{
				public Frame It { get; private set; }
			
				public Check(Node node)
				{
					Node = node;

					// A node with any other Id throws InvalidOperationException. A node with this
					// Id that is not a Frame makes the cast throw InvalidCastException.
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
			public MusicGroup(Node node)
			{
				Node = node;

				// Detaching "_Check" and "_BtnCheck" means they no longer appear in the group
				// frame's Nodes, only in the fields.
				if (node.Id == "_MusicGroup") {
					It = (Frame)node;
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
		}

		/// <summary>
		/// Same shape as MusicGroup, but it accepts only the Id "_SoundGroup". A group frame
		/// missing either child leaves that field null.
		/// </summary>
		public class SoundGroup : ParsedNode
		{
			public EmptyProject.Scenes.Common.CheckGroup CheckGroup; 
		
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

					// Only a Button passes this cast; a node named "_BtnCheck" of another type
					// throws InvalidCastException.
					if (node.Id == "_BtnCheck") {
						It = (Button)node;
						return;
					}

					throw new InvalidOperationException();
				}
			}
			public SoundGroup(Node node)
			{
				Node = node;

				if (node.Id == "_SoundGroup") {
					It = (Frame)node;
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
		}

		/// <summary>
		/// Same shape as MusicGroup for the Id "_VoiceGroup". A group frame passed under a
		/// different Id, such as "_SoundGroup", throws InvalidOperationException.
		/// </summary>
		public class VoiceGroup : ParsedNode
		{
			public EmptyProject.Scenes.Common.CheckGroup CheckGroup; 
		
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
			public VoiceGroup(Node node)
			{
				Node = node;

				if (node.Id == "_VoiceGroup") {
					It = (Frame)node;
					// Children other than "_Check" and "_BtnCheck" remain attached to the group
					// frame.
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
		}

		/// <summary>
		/// Same shape for the Id "_FullScreenGroup". Its Check and BtnCheck are distinct types from
		/// Common.CheckGroup's, so a value of one cannot be assigned to the other.
		/// </summary>
		public class FullScreenGroup : ParsedNode
		{
			public EmptyProject.Scenes.Common.CheckGroup CheckGroup; 
		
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
			public FullScreenGroup(Node node)
			{
				Node = node;

				if (node.Id == "_FullScreenGroup") {
					It = (Frame)node;
					// The ToList copy is needed here as in the other groups, because Remove
					// changes node.Nodes during the loop.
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
		}
	}	 
}
