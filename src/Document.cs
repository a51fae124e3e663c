namespace Sgry.Azuki
{
	/// <summary>
	/// Class of a character, such as a keyword or a comment.
	/// </summary>
	public enum CharClass
	{
		/// <summary>Plain text.</summary>
		Normal,
		/// <summary>A keyword.</summary>
		Keyword,
		/// <summary>A comment.</summary>
		Comment
	}

	/// <summary>
	/// A text with a character class for each character.
	/// </summary>
	public class Document
	{
		private DocumentMembers _Members = new DocumentMembers();
		private string _Text = "";
		private CharClass[] _Classes = new CharClass[ 0 ];

		/// <summary>Gets or sets the text; setting it makes every character Normal.</summary>
		public string Text
		{
			get { return _Text; }
			set
			{
				_Text = value;
				_Classes = new CharClass[ value.Length ];
			}
		}

		/// <summary>Gets or sets the string that represents EOL character.</summary>
		public string EolCode
		{
			get { return _Members._EolCode; }
			set { _Members._EolCode = value; }
		}

		/// <summary>Sets the class of the character at the index.</summary>
		public void SetCharClass(int index, CharClass klass)
		{
			_Classes[index] = klass;
		}

		/// <summary>Gets the class of the character at the index.</summary>
		public CharClass GetCharClass(int index)
		{
			return _Classes[index];
		}
	}
}
