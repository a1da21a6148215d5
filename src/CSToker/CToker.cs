///////////////////////////////////////////////////////////////////////////
// CToker.cs - Reads one C# source file as a sequence of tokens          //
///////////////////////////////////////////////////////////////////////////

using System;
using System.IO;

namespace CSToker
{
    /// <summary>
    /// Splits a source file into tokens: line ends, comments, string and char literals, names,
    /// two-character operators and single characters. Spaces and tabs are skipped.
    /// </summary>
    class CToker
    {
        private static string[] twoCharOps = {
            "&&", "||", "==", "!=", "<=", ">=", "++", "--", "+=", "-=",
            "*=", "/=", "%=", "&=", "|=", "^=", "=>"
        };

        private string text_ = "";      // whole file with "\r" removed;
        private int pos_ = 0;           // position of the next character to read;
        private int line_ = 1;          // line of the next character to read;
        private int indent_ = 0;        // indentation of that line;
        private int tokLine_ = 0;       // line on which the last token begins;
        private int tokIndent_ = 0;     // indentation of that line;

        /// <summary>
        /// Line on which the last token returned begins, counted from 1;
        /// </summary>
        public int lineNumber
        {
            get { return tokLine_; }
        }

        /// <summary>
        /// Indentation of the line on which the last token begins, a tab counting 4;
        /// </summary>
        public int lineIndent
        {
            get { return tokIndent_; }
        }

        /// <summary>
        /// Open a source file; false when it can't be read;
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public bool openFile(string path)
        {
            try
            {
                text_ = File.ReadAllText(path).Replace("\r", "");
            }
            catch (Exception)
            {
                return false;
            }
            pos_ = 0;
            line_ = 1;
            indent_ = measureIndent();
            return true;
        }

        /// <summary>
        /// Release the file's text;
        /// </summary>
        public void close()
        {
            text_ = "";
            pos_ = 0;
        }

        /// <summary>
        /// Width of the leading white space of the line starting at the read position;
        /// </summary>
        /// <returns></returns>
        private int measureIndent()
        {
            int width = 0;
            for (int i = pos_; i < text_.Length && (text_[i] == ' ' || text_[i] == '\t'); i++)
                width += (text_[i] == '\t') ? 4 : 1;
            return width;
        }

        /// <summary>
        /// Move past one character, keeping line and indentation up to date;
        /// </summary>
        private void advance()
        {
            if (text_[pos_++] == '\n')
            {
                line_++;
                indent_ = measureIndent();
            }
        }

        /// <summary>
        /// Read up to and including the closing quote; a backslash escapes the next character
        /// unless the literal is verbatim, where a doubled quote stands for one quote;
        /// </summary>
        /// <param name="quote"></param>
        /// <param name="verbatim"></param>
        private void readQuoted(char quote, bool verbatim)
        {
            while (pos_ < text_.Length)
            {
                char ch = text_[pos_];
                if (!verbatim && ch == '\n')
                    return;
                advance();
                if (!verbatim && ch == '\\' && pos_ < text_.Length)
                    advance();
                else if (ch == quote)
                {
                    if (!verbatim || pos_ >= text_.Length || text_[pos_] != quote)
                        return;
                    advance();
                }
            }
        }

        /// <summary>
        /// Get the next token; "" at the end of the file;
        /// </summary>
        /// <returns></returns>
        public string getTok()
        {
            while (pos_ < text_.Length && text_[pos_] != '\n' && Char.IsWhiteSpace(text_[pos_]))
                pos_++;
            if (pos_ >= text_.Length)
                return "";
            tokLine_ = line_;
            tokIndent_ = indent_;
            int start = pos_;
            char ch = text_[pos_];
            char next = (pos_ + 1 < text_.Length) ? text_[pos_ + 1] : '\0';
            if (ch == '/' && next == '/')
            {
                while (pos_ < text_.Length && text_[pos_] != '\n')
                    advance();
            }
            else if (ch == '/' && next == '*')
            {
                advance();
                advance();
                while (pos_ < text_.Length && !(pos_ > start + 2 && text_[pos_ - 1] == '*' && text_[pos_] == '/'))
                    advance();
                if (pos_ < text_.Length)
                    advance();
            }
            else if (ch == '"' || ch == '\'')
            {
                advance();
                readQuoted(ch, false);
            }
            else if (ch == '@' && next == '"')
            {
                advance();
                advance();
                readQuoted('"', true);
            }
            else if (Char.IsLetterOrDigit(ch) || ch == '_')
            {
                while (pos_ < text_.Length && (Char.IsLetterOrDigit(text_[pos_]) || text_[pos_] == '_'))
                    advance();
            }
            else if (Array.IndexOf(twoCharOps, "" + ch + next) >= 0)
            {
                advance();
                advance();
            }
            else
                advance();
            return text_.Substring(start, pos_ - start);
        }
    }
}
