/*
 * Analyzes a file whose method body is misindented and checks the per-scope indentation stats. The
 * method records the offending lines, and the enclosing class, reported after it, records none.
 */
using CSOutput;
using Xunit;

namespace CSAnalyzer.Tests
{
    public class CLexDetTests
    {
        [Fact]
        public void ReportsMisindentedLinesInTheirOwnScope()
        {
            string path = SourceFiles.write(
                "class A\n" +
                "{\n" +
                "    void F()\n" +
                "    {\n" +
                "    int x = 1;\n" +
                "        }\n" +
                "}\n");
            CFileStat stat = new CExecutive().analyze(path);
            Assert.Equal(2, stat.lexList.Count);
            CLexStat method = (CLexStat)stat.lexList[0];
            Assert.Equal("void F ( ) { }", method.dispStr());
            Assert.Equal(4, method.size);
            // int x sits at the method's brace column instead of one level deeper, and the closing
            // brace is indented past its opening brace.
            Assert.Equal(new object[] { "line 5: int x = 1 ;" }, method.indentFailList.ToArray());
            Assert.Equal(new object[] { "line 6: }" }, method.outdentFailList.ToArray());
            CLexStat type = (CLexStat)stat.lexList[1];
            Assert.Equal("class A { }", type.dispStr());
            Assert.Empty(type.indentFailList);
            Assert.Empty(type.outdentFailList);
        }
    }
}
