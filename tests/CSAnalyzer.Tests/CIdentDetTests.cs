/*
 * Checks that the identifier detector keeps every occurrence, so total appears twice, and drops
 * the keyword int and the literal 2.
 */
using CSDetector;
using CSSemi;
using Xunit;

namespace CSAnalyzer.Tests
{
    public class CIdentDetTests
    {
        [Fact]
        public void KeepsRepeatsAndLeavesOutKeywordsLiteralsAndComments()
        {
            CSemiExp semi = SourceFiles.open("int total = total + _count * 2; // sum it\n");
            CIdentDet det = new CIdentDet();
            Assert.True(semi.getSemi());
            Assert.True(det.match(semi));
            Assert.Equal(3, det.Count);
            Assert.Equal("total", det.identifier(0));
            Assert.Equal("total total _count", det.displayStr());
        }
    }
}
