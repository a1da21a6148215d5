///////////////////////////////////////////////////////////////////////////
// CFuncDet.cs - Detects functions, their size and cyclomatic complexity //
///////////////////////////////////////////////////////////////////////////

using CSSemi;
using CSGrammar;

namespace CSDetector
{
    /// <summary>
    /// Follows a function from its header semi to its closing "}" across several semis. After a
    /// function closes, name, size, cc and displayStr describe it until the next one closes.
    /// </summary>
    class CFuncDet : IDetector
    {
        private static string[] decisions = {
            "if", "for", "foreach", "while", "case", "catch", "&&", "||", "?"
        };

        private int depth_ = 0;             // scope depth inside the open function, 0 outside;
        private string openName_ = "";      // name of the open function;
        private string openHeader_ = "";    // header text of the open function;
        private int openLine_ = 0;          // line of the open function's header;
        private int openCC_ = 0;            // complexity counted so far in the open function;
        private string name_ = "";          // name of the last closed function;
        private string header_ = "";        // header text of the last closed function;
        private int size_ = 0;              // size of the last closed function;
        private int cc_ = 0;                // complexity of the last closed function;

        /// <summary>
        /// Name of the last closed function;
        /// </summary>
        public string name
        {
            get { return name_; }
        }

        /// <summary>
        /// Lines from the last closed function's header to its closing "}";
        /// </summary>
        public int size
        {
            get { return size_; }
        }

        /// <summary>
        /// Cyclomatic complexity of the last closed function;
        /// </summary>
        public int cc
        {
            get { return cc_; }
        }

        /// <summary>
        /// True for a semi ending in "{" whose first "(" follows a name that is not a keyword,
        /// with no "=", "=>" or "new" before that "(";
        /// </summary>
        /// <param name="se"></param>
        /// <param name="grammar"></param>
        /// <returns></returns>
        private bool isHeader(CSemiExp se, CGrammar grammar)
        {
            int paren = grammar.find("(");
            if (se[se.count - 1] != "{" || paren == 0 || paren >= se.count)
                return false;
            string name = se[paren - 1];
            return CIdentDet.isIdentifier(name)
                && grammar.find("=") > paren && grammar.find("=>") > paren && grammar.find("new") > paren;
        }

        /// <summary>
        /// Follow one semi; true when it closes a function;
        /// </summary>
        /// <param name="se"></param>
        /// <returns></returns>
        public bool match(CSemiExp se)
        {
            CGrammar grammar = new CGrammar(se);
            if (depth_ == 0)
            {
                if (!isHeader(se, grammar))
                    return false;
                int first = 0;
                while (se.isComment(se[first]))
                    first++;
                openName_ = se[grammar.find("(") - 1];
                openHeader_ = se.displayStr();
                openLine_ = se.line(first);
                openCC_ = 1;
            }
            foreach (string tok in decisions)
                openCC_ += grammar.count(tok);
            string last = se[se.count - 1];
            if (last == "{")
                depth_++;
            else if (last == "}" && --depth_ == 0)
            {
                name_ = openName_;
                header_ = openHeader_;
                size_ = se.line(se.count - 1) - openLine_ + 1;
                cc_ = openCC_;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Header text of the last closed function;
        /// </summary>
        /// <returns></returns>
        public string displayStr()
        {
            return header_;
        }
    }
}
