/*
 * Checks that the function detector reports only the method, not the class or the if block, and
 * gives its name, size, cc value and header.
 */
using System.Collections.Generic;
using CSDetector;
using CSSemi;
using Xunit;

namespace CSAnalyzer.Tests
{
    public class CFuncDetTests
    {
        [Fact]
        public void MeasuresAMethodButNotItsIfBlockOrClass()
        {
            CSemiExp semi = SourceFiles.open(
                "class A\n" +
                "{\n" +
                "    // adds\n" +
                "    public int F(int x)\n" +
                "    {\n" +
                "        if (x > 0 && x < 9)\n" +
                "        {\n" +
                "            x++;\n" +
                "        }\n" +
                "        return x;\n" +
                "    }\n" +
                "}\n");
            CFuncDet det = new CFuncDet();
            List<string> found = new List<string>();
            while (semi.getSemi())
                if (det.match(semi))
                    found.Add(det.name + " " + det.size + " " + det.cc + " " + det.displayStr());
            // Size 8 is the eight source lines from the method header through its closing brace;
            // the leading "// adds" comment is not counted.
            Assert.Equal(new string[] { "F 8 3 public int F ( int x ) {" }, found);
        }
    }
}
