/*
 * A class with only public fields and their starting values; nothing checks or announces changes
 * to them.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Sgry.Azuki
{
	/// <summary>
	/// Members of the Document class.
	/// </summary>
	class DocumentMembers
	{
		/// <summary>
		/// Whether to suppress DirtyStateChanged event or not.
		/// </summary>
		public bool _IsSuppressingDirtyStateChangedEvent = false;

		/// <summary>
		/// Indicates whether to post change operations to UndoManager or not.
		/// </summary>
		public bool _IsRecordingHistory = true;

		/// <summary>
		/// String that represents EOL character.
		/// </summary>
		/// <see cref="Azuki.Document.EolCode"/>
		public string _EolCode = "\r\n";
	}
}
