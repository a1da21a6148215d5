/*
 * Checks, semi by semi, which assignments the expression detector reports and the compound form it
 * displays for each.
 */
using System.Collections.Generic;
using CSDetector;
using CSSemi;
using Xunit;

namespace CSAnalyzer.Tests
{
    public class CExprDetTests
    {
        [Fact]
        public void FlagsOnlyAssignmentsThatFitACompoundOperator()
        {
            CSemiExp semi = SourceFiles.open(
                "count = count + 1;\n" +
                "a[i] = a[i] - d;\n" +
                "total = total * (a + b);\n" +
                "x = x * a + b;\n" +
                "int x = x + 1;\n" +
                "x += 1;\n");
            CExprDet det = new CExprDet();
            List<string> found = new List<string>();
            while (semi.getSemi())
                found.Add(det.match(semi) ? det.displayStr() : "-");
            // x = x * a + b is skipped because x *= a + b would mean x * (a + b); the declaration
            // and the existing += are also skipped.
            Assert.Equal(new string[] {
                "count += 1", "a [ i ] -= d", "total *= ( a + b )", "-", "-", "-"
            }, found);
        }
    }
}
