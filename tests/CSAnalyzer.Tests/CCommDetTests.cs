/*
 * Checks that the comment detector rejects a semi with no comments, then lists each comment of a
 * later semi in order, joined by newlines.
 */
using CSDetector;
using CSSemi;
using Xunit;

namespace CSAnalyzer.Tests
{
    public class CCommDetTests
    {
        [Fact]
        public void CollectsTheCommentsOfACodeSemi()
        {
            CSemiExp semi = SourceFiles.open("int a;  // one\n/* two */ int b = 2;\n");
            CCommDet det = new CCommDet();
            // The trailing "// one" goes into the second semi, so the first semi has no comments.
            Assert.True(semi.getSemi());
            Assert.False(det.match(semi));
            Assert.Equal(0, det.count);
            Assert.True(semi.getSemi());
            Assert.True(det.match(semi));
            Assert.Equal(2, det.count);
            Assert.Equal("// one", det[0]);
            Assert.Equal("/* two */", det[1]);
            Assert.Equal("// one\n/* two */", det.displayStr());
        }
    }
}
