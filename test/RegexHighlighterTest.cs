/*
 * Checks how RegexHighlighter classifies text: keywords given as strings or as Regex objects, one
 * Regex keeping its options, an empty set, and which match wins when sets overlap. Each test
 * builds a fresh highlighter and compares class initials from Classes.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Sgry.Azuki;
using Sgry.Azuki.Highlighter;
using Xunit;

public class RegexHighlighterTest
{
	// Highlights the text and gives each char's class as its initial: N, K or C.
	static string Classes(RegexHighlighter highlighter, string text)
	{
		Document doc = new Document();
		doc.Text = text;
		highlighter.Highlight( doc );
		// The first letter of each enum name stands for the class, so Keyword becomes K.
		return string.Concat( text.Select( (c, i) => doc.GetCharClass( i ).ToString()[0] ) );
	}

	[Fact]
	public void KeywordsFromStrings()
	{
		RegexHighlighter highlighter = new RegexHighlighter();
		highlighter.SetKeywords( new[] { @"\bif\b", @"\belse\b" }, CharClass.Keyword );
		Assert.Equal( "KKNNNKKKKNNN", Classes( highlighter, "if a\nelse b\n" ) );
	}

	[Fact]
	public void KeywordsFromRegexArrayAreJoined()
	{
		RegexHighlighter highlighter = new RegexHighlighter();
		highlighter.SetKeywords( new[] { new Regex( "if" ), new Regex( "else" ) }, CharClass.Keyword );
		Assert.Equal( "KKNKKKK", Classes( highlighter, "if else" ) );
	}

	[Fact]
	public void OneRegexKeepsItsOptions()
	{
		RegexHighlighter highlighter = new RegexHighlighter();
		highlighter.SetKeywords( new Regex( "if", RegexOptions.IgnoreCase ), CharClass.Keyword );
		Assert.Equal( "KKNKK", Classes( highlighter, "IF if" ) );
	}

	[Fact]
	public void EmptyKeywordListEndsAndHighlightsNothing()
	{
		RegexHighlighter highlighter = new RegexHighlighter();
		highlighter.SetKeywords( new string[ 0 ], CharClass.Keyword );
		Assert.Equal( "NNNN", Classes( highlighter, "if a" ) );
	}

	[Fact]
	public void EarliestMatchWinsAndFirstSetOnTie()
	{
		RegexHighlighter highlighter = new RegexHighlighter();
		highlighter.SetKeywords( new[] { @"\bif\b|\belse\b" }, CharClass.Keyword );
		highlighter.SetKeywords( new[] { "//.*$", "if" }, CharClass.Comment );
		// Both sets match "if" at 0, and the Keyword set added first wins; the comment match from
		// index 5 to 13 starts before "else" at 8, so else stays C and the newline stays N.
		Assert.Equal( "KKNNNCCCCCCCCCN", Classes( highlighter, "if x // else y\n" ) );
	}
}
