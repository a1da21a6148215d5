///////////////////////////////////////////////////////////////////////////
// CLexDet.cs - Detects one lexical scope, its size and indentation      //
///////////////////////////////////////////////////////////////////////////

using System.Collections;
using CSSemi;

namespace CSDetector
{
    /// <summary>
    /// Follows one lexical scope from its opening semi to its closing "}". A semi ending in "{"
    /// after the opening marks a new inner scope, which the caller hands to a fresh detector.
    /// Lines of the body must be indented deeper than the header, and the closing "}" as deep.
    /// </summary>
    class CLexDet : IDetector
    {
        private bool seenSemi_ = false;                 // true once any semi has been seen;
        private bool hasHeader_ = false;                // true once the opening semi is taken;
        private string header_ = "";                    // header text of the scope;
        private int headerLine_ = 0;                    // line of the header;
        private int headerIndent_ = 0;                  // indentation of the header's line;
        private bool isNewInnerScope_ = false;          // last match opened an inner scope;
        private int size_ = 0;                          // lines from header to closing "}";
        private ArrayList indentFails_ = new ArrayList();
        private ArrayList outdentFails_ = new ArrayList();

        /// <summary>
        /// True when the last match opened an inner scope, false when it closed this one;
        /// </summary>
        public bool isNewInnerScope
        {
            get { return isNewInnerScope_; }
        }

        /// <summary>
        /// Lines from the header to the closing "}";
        /// </summary>
        public int size
        {
            get { return size_; }
        }

        /// <summary>
        /// Number of body lines indented no deeper than the header;
        /// </summary>
        public int indentFailCount
        {
            get { return indentFails_.Count; }
        }

        /// <summary>
        /// Indent failure i, as "line N: " and the semi's text;
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public string indentFail(int i)
        {
            return (string)indentFails_[i];
        }

        /// <summary>
        /// Number of closing braces indented unlike the header;
        /// </summary>
        public int outdentFailCount
        {
            get { return outdentFails_.Count; }
        }

        /// <summary>
        /// Outdent failure i, as "line N: " and the semi's text;
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public string outdentFail(int i)
        {
            return (string)outdentFails_[i];
        }

        /// <summary>
        /// Follow one semi; true when it opens an inner scope or closes this one;
        /// </summary>
        /// <param name="se"></param>
        /// <returns></returns>
        public bool match(CSemiExp se)
        {
            int first = 0;
            while (first < se.count && se.isComment(se[first]))
                first++;
            string last = se[se.count - 1];
            if (!seenSemi_ && last == "{")
            {
                seenSemi_ = true;
                hasHeader_ = true;
                header_ = se.displayStr();
                headerLine_ = se.line(first);
                headerIndent_ = se.indent(first);
                return false;
            }
            seenSemi_ = true;
            if (hasHeader_ && first < se.count && se.line(first) > headerLine_)
            {
                string failure = "line " + se.line(first) + ": " + se.displayStr();
                if (se[first] != "}" && se.indent(first) <= headerIndent_)
                    indentFails_.Add(failure);
                else if (se[first] == "}" && se.indent(first) != headerIndent_)
                    outdentFails_.Add(failure);
            }
            if (last == "{")
            {
                isNewInnerScope_ = true;
                return true;
            }
            if (last == "}")
            {
                isNewInnerScope_ = false;
                size_ = se.line(se.count - 1) - headerLine_ + 1;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Header text of the scope, "" for the file level;
        /// </summary>
        /// <returns></returns>
        public string displayStr()
        {
            return header_;
        }
    }
}
