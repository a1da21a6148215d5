/*
 * Analyzes a class with two methods, writes the XML report through COutput, and reads it back to
 * check each Func entry and the file's LargestFunc and TopCCFunc picks.
 */
using System.IO;
using System.Xml;
using CSOutput;
using Xunit;

namespace CSAnalyzer.Tests
{
    public class COutputTests
    {
        [Fact]
        public void ReportListsEveryFunctionWithLargestAndMostComplex()
        {
            string path = SourceFiles.write(
                "class A\n{\n" +
                "    void F()\n    {\n        f();\n    }\n" +
                "    int G(int x)\n    {\n        while (x > 0 || x < -9)\n            x--;\n        return x;\n    }\n" +
                "}\n");
            COutput output = new COutput(Path.Combine(Path.GetDirectoryName(path), "report.xml"));
            output.Add(new CExecutive().analyze(path));
            output.writeFile();
            XmlDocument doc = new XmlDocument();
            doc.Load(output.dstPath);
            // Func entries follow source order, and each name is followed by ().
            XmlNodeList funcs = doc.SelectNodes("//File/FuncList/Func");
            Assert.Equal(2, funcs.Count);
            // Sizes count from header to closing brace: four lines for F and six for G.
            Assert.Equal("F() 1 4", funcs[0].Attributes["name"].Value + " " + funcs[0].Attributes["CC"].Value + " " + funcs[0].Attributes["size"].Value);
            Assert.Equal("G() 3 6", funcs[1].Attributes["name"].Value + " " + funcs[1].Attributes["CC"].Value + " " + funcs[1].Attributes["size"].Value);
            // G wins both picks, having both the larger size and the larger CC value.
            Assert.Equal("G()", doc.SelectSingleNode("//File/LargestFunc/@name").Value);
            Assert.Equal("6", doc.SelectSingleNode("//File/LargestFunc/@size").Value);
            Assert.Equal("G()", doc.SelectSingleNode("//File/TopCCFunc/@name").Value);
            Assert.Equal("3", doc.SelectSingleNode("//File/TopCCFunc/@CC").Value);
        }
    }
}
