///////////////////////////////////////////////////////////////////////////
// CExprDet.cs - Detects assignments that should use a compound operator //
///////////////////////////////////////////////////////////////////////////

using System;
using System.Collections;
using CSSemi;
using CSGrammar;

namespace CSDetector
{
    /// <summary>
    /// Matches a semi whose code tokens read "T = T op E ;", where op is + - * / % &amp; | ^ and
    /// E has no operator outside parentheses, so that it can be written "T op= E".
    /// </summary>
    class CExprDet : IDetector
    {
        private static string[] compoundOps = { "+", "-", "*", "/", "%", "&", "|", "^" };
        private static string[] binaryOps = {
            "+", "-", "*", "/", "%", "&", "|", "^", "<", ">", "<=", ">=", "==", "!=",
            "&&", "||", "?", ":", "="
        };

        private string substitution_ = "";     // compound form of the last semi matched;

        /// <summary>
        /// Tokens at the positions code[from] up to but not including code[to], joined by one space;
        /// </summary>
        /// <param name="se"></param>
        /// <param name="code"></param>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <returns></returns>
        private string join(CSemiExp se, ArrayList code, int from, int to)
        {
            string str = se[(int)code[from]];
            for (int k = from + 1; k < to; k++)
                str += " " + se[(int)code[k]];
            return str;
        }

        /// <summary>
        /// True when the semi's code tokens read "T = T op E ;";
        /// </summary>
        /// <param name="se"></param>
        /// <returns></returns>
        public bool match(CSemiExp se)
        {
            CGrammar grammar = new CGrammar(se);
            int end = se.count - 1;
            int assign = grammar.find("=");
            if (se[end] != ";" || assign >= end)
                return false;
            // Positions of the code tokens before the ";": T at 0..n-1, "=" at n, T again at
            // n+1..2n, op at 2n+1 and E after it.
            ArrayList code = new ArrayList();
            for (int i = 0; i < end; i++)
                if (!se.isComment(se[i]))
                    code.Add(i);
            int n = code.IndexOf(assign);
            if (n == 0 || code.Count < 2 * n + 3 || Array.IndexOf(compoundOps, se[(int)code[2 * n + 1]]) < 0)
                return false;
            for (int k = 0; k < n; k++)
                if (se[(int)code[n + 1 + k]] != se[(int)code[k]])
                    return false;
            // Walks E backwards from the ";", jumping over each parenthesized group.
            int op = (int)code[2 * n + 1];
            for (int pos = end - 1; pos > op; pos--)
            {
                if (se[pos] == ")")
                    pos = grammar.reverseClosure(pos);
                if (pos <= op || pos >= end || Array.IndexOf(binaryOps, se[pos]) >= 0)
                    return false;
            }
            substitution_ = join(se, code, 0, n) + " " + se[op] + "= " + join(se, code, 2 * n + 2, code.Count);
            return true;
        }

        /// <summary>
        /// The compound form of the last semi matched, e.g. "count += 1";
        /// </summary>
        /// <returns></returns>
        public string displayStr()
        {
            return substitution_;
        }
    }
}
