///////////////////////////////////////////////////////////////////////////
// CCommDet.cs - Detects the comments in a semi-expression               //
///////////////////////////////////////////////////////////////////////////

using System.Collections;
using CSSemi;

namespace CSDetector
{
    /// <summary>
    /// Collects the comment tokens of the last semi matched, in order.
    /// </summary>
    class CCommDet : IDetector
    {
        private ArrayList comments_ = new ArrayList();     // comments of the last semi matched;

        /// <summary>
        /// Collect the semi's comments; true when there is one or more;
        /// </summary>
        /// <param name="se"></param>
        /// <returns></returns>
        public bool match(CSemiExp se)
        {
            comments_.Clear();
            for (int i = 0; i < se.count; i++)
                if (se.isComment(se[i]))
                    comments_.Add(se[i]);
            return comments_.Count > 0;
        }

        /// <summary>
        /// Number of comments found by the last match;
        /// </summary>
        public int count
        {
            get { return comments_.Count; }
        }

        /// <summary>
        /// Comment i of the last match;
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public string this[int i]
        {
            get { return (string)comments_[i]; }
        }

        /// <summary>
        /// The comments of the last match, one a line;
        /// </summary>
        /// <returns></returns>
        public string displayStr()
        {
            return string.Join("\n", (string[])comments_.ToArray(typeof(string)));
        }
    }
}
