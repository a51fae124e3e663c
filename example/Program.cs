/*
 * Loads standard input into a Document, has the highlighter classify it, and echoes it with each
 * run of non-Normal characters bracketed.
 */
#:project ../src/Core.csproj
// Highlights standard input with keyword sets given as CLASS=PATTERN arguments.
using Sgry.Azuki;
using Sgry.Azuki.Highlighter;

RegexHighlighter highlighter = new RegexHighlighter();
foreach( string arg in args )
{
	int eq = arg.IndexOf( '=' );
	highlighter.SetKeywords( new[] { arg.Substring( eq + 1 ) }, Enum.Parse<CharClass>( arg.Substring( 0, eq ) ) );
}

Document doc = new Document();
doc.Text = Console.In.ReadToEnd();
highlighter.Highlight( doc );
for( int i = 0; i < doc.Text.Length; i++ )
{
	CharClass klass = doc.GetCharClass( i );
	// A run opens where the class changes from the previous character, so classes KKNN for "if x"
	// print [Keyword:if] x.
	if( klass != CharClass.Normal && (i == 0 || doc.GetCharClass( i - 1 ) != klass) )
		Console.Write( "[" + klass + ":" );
	Console.Write( doc.Text[i] );
	if( klass != CharClass.Normal && (i + 1 == doc.Text.Length || doc.GetCharClass( i + 1 ) != klass) )
		Console.Write( "]" );
}
