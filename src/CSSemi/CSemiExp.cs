///////////////////////////////////////////////////////////////////////////
// CSemiExp.cs - Groups the tokens of a file into semi-expressions       //
///////////////////////////////////////////////////////////////////////////

using System.Collections;
using CSToker;

namespace CSSemi
{
    /// <summary>
    /// Holds one semi-expression at a time: the tokens up to and including a terminator, which is
    /// ";" outside parentheses, "{", "}", or the end of a line starting with "#". Line ends are
    /// dropped and comments are kept.
    /// </summary>
    class CSemiExp
    {
        private CToker toker_ = new CToker();
        private ArrayList toks_ = new ArrayList();      // tokens of the current semi;
        private ArrayList lines_ = new ArrayList();     // line of each token;
        private ArrayList indents_ = new ArrayList();   // indentation of each token's line;

        /// <summary>
        /// Open a source file for reading semis;
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public bool open(string path)
        {
            return toker_.openFile(path);
        }

        /// <summary>
        /// Close the source file;
        /// </summary>
        public void close()
        {
            toker_.close();
        }

        /// <summary>
        /// Number of tokens in the current semi;
        /// </summary>
        public int count
        {
            get { return toks_.Count; }
        }

        /// <summary>
        /// Token i of the current semi;
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public string this[int i]
        {
            get { return (string)toks_[i]; }
        }

        /// <summary>
        /// Line of token i;
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public int line(int i)
        {
            return (int)lines_[i];
        }

        /// <summary>
        /// Indentation of the line of token i;
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public int indent(int i)
        {
            return (int)indents_[i];
        }

        /// <summary>
        /// True for a line or block comment token;
        /// </summary>
        /// <param name="tok"></param>
        /// <returns></returns>
        public bool isComment(string tok)
        {
            return tok.StartsWith("//") || tok.StartsWith("/*");
        }

        /// <summary>
        /// Read the next semi; false only when the file is done and nothing was read;
        /// </summary>
        /// <returns></returns>
        public bool getSemi()
        {
            toks_.Clear();
            lines_.Clear();
            indents_.Clear();
            int parens = 0;
            bool directive = false;
            string tok = toker_.getTok();
            while (tok != "")
            {
                if (tok == "\n")
                {
                    if (directive)
                        return true;
                    tok = toker_.getTok();
                    continue;
                }
                toks_.Add(tok);
                lines_.Add(toker_.lineNumber);
                indents_.Add(toker_.lineIndent);
                if (tok == "#")
                    directive = true;
                else if (tok == "(")
                    parens++;
                else if (tok == ")")
                    parens--;
                else if (tok == "{" || tok == "}" || (tok == ";" && parens <= 0))
                    return true;
                tok = toker_.getTok();
            }
            return toks_.Count > 0;
        }

        /// <summary>
        /// The tokens but the comments, joined by one space;
        /// </summary>
        /// <returns></returns>
        public string displayStr()
        {
            string str = "";
            foreach (string tok in toks_)
                if (!isComment(tok))
                    str += (str == "" ? "" : " ") + tok;
            return str;
        }
    }
}
