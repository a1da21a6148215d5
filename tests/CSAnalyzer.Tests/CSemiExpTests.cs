/*
 * Exercises the tokenizer and the semi builder. The tests cover token boundaries for comments,
 * literals, operators and line ends, and where semis end. They also check that comments are kept
 * but hidden from the display string, the line and indent each token carries, and that a missing
 * file is not opened.
 */
using System.Collections.Generic;
using CSSemi;
using CSToker;
using Xunit;

namespace CSAnalyzer.Tests
{
    public class CSemiExpTests
    {
        [Fact]
        public void TokerSplitsCommentsLiteralsOperatorsAndLineEnds()
        {
            CToker toker = new CToker();
            // The \r\n ending becomes a single "\n" token, the // inside the string stays in its
            // literal, and the escaped quote stays inside its char literal.
            Assert.True(toker.openFile(SourceFiles.write(
                "x += 1; // note\r\ns = \"a//b\"; c = '\\''; /* one\ntwo */ done\n")));
            List<string> toks = new List<string>();
            for (string tok = toker.getTok(); tok != ""; tok = toker.getTok())
                toks.Add(tok);
            Assert.Equal(new string[] {
                "x", "+=", "1", ";", "// note", "\n",
                "s", "=", "\"a//b\"", ";", "c", "=", "'\\''", ";", "/* one\ntwo */", "done", "\n"
            }, toks);
            // The block comment's inner newline still advances the count, which ends at 3.
            Assert.Equal(3, toker.lineNumber);
        }

        [Fact]
        public void ForHeaderStaysInOneSemi()
        {
            CSemiExp semi = SourceFiles.open("for (int i = 0; i < n; ++i)\n{\n    f(i);\n}\n");
            Assert.True(semi.getSemi());
            // Semicolons inside the for header do not end the semi; the opening brace does.
            Assert.Equal("for ( int i = 0 ; i < n ; ++ i ) {", semi.displayStr());
            Assert.True(semi.getSemi());
            Assert.Equal("f ( i ) ;", semi.displayStr());
        }

        [Fact]
        public void CommentsAreKeptButLeftOutOfDisplayString()
        {
            CSemiExp semi = SourceFiles.open(
                "// lead\nint a = 1; /* b */\n#region inside\nint c;\n// trailing\n");
            Assert.True(semi.getSemi());
            // Six tokens: the leading comment, then int a = 1 ;.
            Assert.Equal(6, semi.count);
            Assert.Equal("// lead", semi[0]);
            Assert.True(semi.isComment(semi[0]));
            Assert.Equal("int a = 1 ;", semi.displayStr());
            Assert.True(semi.getSemi());
            Assert.Equal("/* b */", semi[0]);
            // A # line ends its semi at the newline, with # split off as its own token.
            Assert.Equal("# region inside", semi.displayStr());
            Assert.True(semi.getSemi());
            Assert.Equal("int c ;", semi.displayStr());
            Assert.True(semi.getSemi());
            Assert.Equal("// trailing", semi[0]);
            Assert.False(semi.getSemi());
        }

        [Fact]
        public void TokensCarryTheirLineAndTabIndent()
        {
            CSemiExp semi = SourceFiles.open("class A\n{\n\t  int b;\n}\n");
            Assert.True(semi.getSemi());
            Assert.True(semi.getSemi());
            Assert.Equal("b", semi[1]);
            Assert.Equal(3, semi.line(1));
            // A tab plus two spaces gives indent 6, so a tab counts as four columns here.
            Assert.Equal(6, semi.indent(1));
        }

        [Fact]
        public void MissingFileIsNotOpened()
        {
            Assert.False(new CToker().openFile("/no/such/folder/A.cs"));
            Assert.False(new CSemiExp().open("/no/such/folder/A.cs"));
        }
    }
}
