using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Sgry.Azuki.Highlighter
{
	/// <summary>
	/// RegexHighlighter is a highlighter for regular expression.
	/// </summary>
	public class RegexHighlighter : KeywordHighlighter
	{
		private class KeywordSet {
			public CharClass klass = default(CharClass);
			public Regex root = new Regex( "^$" );
		}

		private List<KeywordSet> _Keywords = new List<KeywordSet>( 16 );

		/// <summary>
		/// Adds a keyword.
		/// </summary>
		/// <param name="keywords">keywords to be added. each element is passed to Regex constructor</param>
		/// <param name="klass">a character class for keywords</param>
		public override void SetKeywords(string[] keywords, CharClass klass)
		{
			KeywordSet keySet = new KeywordSet();
			keySet.klass = klass;
			keySet.root  = new Regex( string.Join( "|", keywords ), RegexOptions.Multiline | RegexOptions.Compiled );
			_Keywords.Add( keySet );
		}
		
		/// <summary>
		/// Adds a keyword.
		/// </summary>
		/// <param name="keywords">keywords to be added</param>
		/// <param name="klass">a character class for keywords</param>
		public void SetKeywords(Regex[] keywords, CharClass klass)
		{
			string[] patterns = new string[ keywords.Length ];
			for( int i = 0; i < keywords.Length; i++ )
			{
				// keep each regex's own options as inline flags of its group
				RegexOptions options = keywords[i].Options;
				string flags = (options.HasFlag( RegexOptions.IgnoreCase ) ? "i" : "")
					+ (options.HasFlag( RegexOptions.ExplicitCapture ) ? "n" : "")
					+ (options.HasFlag( RegexOptions.Singleline ) ? "s" : "")
					+ (options.HasFlag( RegexOptions.IgnorePatternWhitespace ) ? "x" : "");
				patterns[i] = "(?" + flags + ":" + keywords[i].ToString() + (flags.EndsWith( "x" ) ? "\n)" : ")");
			}
			
			SetKeywords( patterns, klass );
		}

		/// <summary>
		/// Adds a keyword.
		/// </summary>
		/// <param name="regex">a root of this keyword</param>
		/// <param name="klass">a character class for keywords</param>
		public void SetKeywords(Regex regex, CharClass klass)
		{
			KeywordSet keySet = new KeywordSet();
			keySet.klass = klass;
			keySet.root  = regex;
			_Keywords.Add( keySet );
		}
		
		/// <summary>
		/// Highlights given section of specified document,
		/// using defined keywords.
		/// </summary>
		protected override bool TryHighlightKeyword(Document doc, int startIndex, int endIndex, out int nextSeekIndex)
		{
			bool success = false;
			nextSeekIndex = startIndex;
			KeywordSet first = null;
			int firstIndex = int.MaxValue;

			// the match that starts first wins; on a tie, the set added first
			foreach( KeywordSet set in _Keywords )
			{
				Match match = set.root.Match( doc.Text, startIndex, endIndex-startIndex );
				if( match.Success && match.Index < firstIndex )
				{
					first = set;
					firstIndex = match.Index;
				}
			}
			if( first != null )
				success = TryHighlightKeyword_One( doc, first, startIndex, endIndex, out nextSeekIndex );

			return success;
		}
		
		private static bool TryHighlightKeyword_One(Document doc, KeywordSet set, int startIndex, int endIndex, out int nextSeekIndex)
		{
			Match match = set.root.Match( doc.Text, startIndex, endIndex-startIndex );
			if( match.Success )
			{
				for( int i = match.Index; i < match.Index+match.Length; i++ )
				{
					doc.SetCharClass( i, set.klass );
				}

				nextSeekIndex = match.Index+match.Length;
				return true;
			}
			else
			{
				nextSeekIndex = startIndex;
				return false;
			}
		}
	}
}
