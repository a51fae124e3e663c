using System;

namespace Sgry.Azuki.Highlighter
{
	/// <summary>
	/// A highlighter that finds keywords in a document one at a time.
	/// </summary>
	public abstract class KeywordHighlighter
	{
		/// <summary>Adds a set of keywords of the given class.</summary>
		public abstract void SetKeywords(string[] keywords, CharClass klass);

		/// <summary>Highlights the first keyword found between the indexes.</summary>
		protected abstract bool TryHighlightKeyword(Document doc, int startIndex, int endIndex, out int nextSeekIndex);

		/// <summary>Highlights the whole text of the document.</summary>
		public void Highlight(Document doc)
		{
			int index = 0;
			int nextSeekIndex;
			while( index < doc.Text.Length && TryHighlightKeyword( doc, index, doc.Text.Length, out nextSeekIndex ) )
			{
				index = Math.Max( nextSeekIndex, index + 1 );
			}
		}
	}
}
