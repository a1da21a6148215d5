///////////////////////////////////////////////////////////////////////////
// CSDisplay.cs - Implementation of core display functions.              //
///////////////////////////////////////////////////////////////////////////

using CSAnalyzer;
using CSOutput;
using CSXmlHandler;
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Collections;

namespace CSDisplay
{
    /// <summary>
    /// Collects CFileStat records through Add and renders them three ways into controls on the
    /// CExecutive form: a TreeView, an XML text box and a plain-text summary box. showTree builds a
    /// root node with one node per file, and under each file six group nodes in a fixed order. Each
    /// group comes from a private add helper that appends a group node and then fills its children.
    /// srcPath should be assigned before any show call, since the tree tooltip, the XML handler and
    /// the summary header all read it. Each show method clears its control first, so calling it
    /// again redraws the output instead of appending to it.
    /// </summary>
    class CDisplay
    {
        /// <summary>
        /// Form that receives all output through its DetailTreeView, XMLBox and SummaryBox
        /// controls; it is set once, in the constructor.
        /// </summary>
        CExecutive mainForm;
        /// <summary>
        /// Holds CFileStat entries in the order they were added. Every show method walks this list,
        /// so that order is the display order.
        /// </summary>
        ArrayList fileStatList;
        /// <summary>
        /// Stays null until srcPath is assigned; the show methods pass it along as it is.
        /// </summary>
        string srcDirPath;

        public CDisplay(CExecutive form) { 
            mainForm = form;
            fileStatList = new ArrayList();
        }

        public string srcPath
        {
            set { srcDirPath = value; }
            get { return srcDirPath; }
        }

        /// <summary>
        /// Returns the ArrayList index of the new entry. Duplicates are not checked, so adding the
        /// same stat twice lists that file twice.
        /// </summary>
        public int Add(CFileStat fileStat)
        {
            return fileStatList.Add(fileStat);
        }

        private void addPrologNode(ref TreeNodeCollection fileNodeCollectionPro, CFileStat fileStat)
        {
            TreeNode node = new TreeNode(
            String.Format("Prologue --- {0}", fileStat.hasPrologue),
                6, 6
           );
            // Uses the first commList entry as the prologue text. If hasPrologue is true but
            // commList is empty, the tooltip is an empty string rather than "No prologue".
            node.ToolTipText = fileStat.hasPrologue ? (fileStat.commList.Count == 0 ? "" : ((CCommStat)(fileStat.commList[0])).dispStr()) : "No prologue";
            fileNodeCollectionPro.Add(node);
        }

        private void addCommNode(ref TreeNodeCollection fileNodeCollectionPro, CFileStat fileStat)
        {
            // Group nodes use image index 6 and their leaf items use 5, the same as in the other
            // group helpers.
            TreeNode node = new TreeNode(
               String.Format("Comment  x  {0}", fileStat.commList.Count),
                6, 6
            );
            // An empty list gives "No comments" and three entries give "3 comments"; the
            // expression, identifier, function and scope groups follow the same pattern.
            node.ToolTipText = (fileStat.commList.Count == 0 ? "No" : fileStat.commList.Count.ToString()) + " comments";
            fileNodeCollectionPro.Add(node);
            TreeNodeCollection tnc = node.Nodes;
            // Each comment becomes one leaf labelled with its dispStr, in list order.
            foreach (CCommStat commStat in fileStat.commList) {
                TreeNode tempNode = new TreeNode(commStat.dispStr(), 5, 5);
                tnc.Add(tempNode);
            }
        }

        private void addExprNode(ref TreeNodeCollection fileNodeCollectionPro, CFileStat fileStat)
        {
            TreeNode node = new TreeNode(
               String.Format("Expression  x  {0}", fileStat.exprList.Count),
                6, 6
            );
            node.ToolTipText = (fileStat.exprList.Count == 0 ? "No" : fileStat.exprList.Count.ToString()) + " expressions";
            fileNodeCollectionPro.Add(node);
            TreeNodeCollection tnc = node.Nodes;
            foreach (CExprStat exprStat in fileStat.exprList)
            {
                TreeNode tempNode = new TreeNode(exprStat.dispStr(), 5, 5);
                tnc.Add(tempNode);
            }
        }

        private void addIdNode(ref TreeNodeCollection fileNodeCollectionPro, CFileStat fileStat)
        {
            TreeNode node = new TreeNode(
               String.Format("Identifier  x  {0}", fileStat.idList.Count),
                6, 6
            );
            node.ToolTipText = (fileStat.idList.Count == 0 ? "No" : fileStat.idList.Count.ToString()) + " identifiers";
            fileNodeCollectionPro.Add(node);
            TreeNodeCollection tnc = node.Nodes;
            foreach (CIdStat idStat in fileStat.idList)
            {
                TreeNode tempNode = new TreeNode(idStat.dispStr(), 5, 5);
                tnc.Add(tempNode);
            }
        }

        /// <summary>
        /// Tags the function by comparing both name and size, or both name and cc, with the file's
        /// recorded extremes. For example, if largestFunc is "Run" with 40 lines, a function "Run"
        /// of 40 lines is shown as "Run()  ---  largest one". A single function can carry both
        /// suffixes, and two same-named functions with equal size would both be tagged.
        /// </summary>
        private void addFuncTree(ref TreeNodeCollection funcNodeCollectionPro, CFuncStat funcStat, CFileStat fileStat)
        {
            String displayStr = funcStat.name +  "()";
            displayStr += (funcStat.name == fileStat.largestFunc.name && funcStat.size == fileStat.largestFunc.size) ? "  ---  largest one" : "";
            displayStr += (funcStat.name == fileStat.topCCFunc.name && funcStat.cc == fileStat.topCCFunc.cc) ? "  ---  most complex one" : "";
            TreeNode node = new TreeNode(displayStr, 5, 5);
            // The tooltip has three lines: the function's dispStr, then its line count, then "CC =
            // " followed by its complexity.
            node.ToolTipText = funcStat.dispStr();
            node.ToolTipText = node.ToolTipText + "\n    " + funcStat.size.ToString() + " lines";
            node.ToolTipText = node.ToolTipText + "\n    CC = " + funcStat.cc.ToString();
            funcNodeCollectionPro.Add(node);
        }

        private void addFuncNode(ref TreeNodeCollection fileNodeCollectionPro, CFileStat fileStat)
        {
            TreeNode node = new TreeNode(
               String.Format("Function  x  {0}", fileStat.funcList.Count),
                6, 6
            );
            node.ToolTipText = (fileStat.funcList.Count == 0 ? "No" : fileStat.funcList.Count.ToString()) + " functions";
            // Reads largestFunc and topCCFunc even when funcList is empty, so every CFileStat must
            // supply both objects before showTree runs.
            node.ToolTipText = node.ToolTipText + "\n    Largest:              " + fileStat.largestFunc.dispStr();
            node.ToolTipText = node.ToolTipText + ",    " + fileStat.largestFunc.size.ToString() + " lines";
            node.ToolTipText = node.ToolTipText + "\n    Most complex:    " + fileStat.topCCFunc.dispStr();
            node.ToolTipText = node.ToolTipText + ",    CC = " + fileStat.topCCFunc.cc.ToString();
            fileNodeCollectionPro.Add(node);
            TreeNodeCollection tnc = node.Nodes;
            foreach (CFuncStat funcStat in fileStat.funcList)
			{
                // Each function node is built by addFuncTree, which needs the file stat to decide
                // the largest and most complex tags.
                addFuncTree(ref tnc, funcStat, fileStat);
            }
        }

        /// <summary>
        /// Adds one scope node with exactly two children, the indent-failure group first and the
        /// outdent-failure group second. Both groups are added even when their lists are empty.
        /// </summary>
        private void addLexTree(ref TreeNodeCollection lexNodeCollectionPro, CLexStat lexStat)
        {
            TreeNode tNode = new TreeNode(lexStat.dispStr(), 5, 5);
            // The scope tooltip spans three lines: line count, indent failures, then outdent
            // failures.
            tNode.ToolTipText  = lexStat.size.ToString() + " lines\n";
            tNode.ToolTipText += (lexStat.indentFailList.Count == 0 ? "No" : lexStat.indentFailList.Count.ToString()) + " indent failures\n";
            tNode.ToolTipText += (lexStat.outdentFailList.Count == 0 ? "No" : lexStat.outdentFailList.Count.ToString()) + " outdent failures";
            lexNodeCollectionPro.Add(tNode);
            TreeNodeCollection scopeNodes = tNode.Nodes;
            TreeNode fNode = new TreeNode(
                   String.Format("Indent Failure  x  {0}", lexStat.indentFailList.Count),
                       3, 3
                    );
            fNode.ToolTipText = (lexStat.indentFailList.Count == 0 ? "No" : lexStat.indentFailList.Count.ToString()) + " indent failures";
            scopeNodes.Add(fNode);
            TreeNodeCollection indentNodes = fNode.Nodes;
            // Entries of indentFailList are cast to String, so anything else in that list would
            // throw here.
            foreach (String indentFail in lexStat.indentFailList)
            {
                TreeNode ifNode = new TreeNode(indentFail, 2, 2);
                indentNodes.Add(ifNode);
            }
            TreeNode ofNode = new TreeNode(
                   String.Format("Outdent Failure  x  {0}", lexStat.outdentFailList.Count),
                       3, 3
                    );
            ofNode.ToolTipText = (lexStat.outdentFailList.Count == 0 ? "No" : lexStat.outdentFailList.Count.ToString()) + " outdent failures";
            // The outdent group is a sibling placed after the indent group.
            scopeNodes.Add(ofNode);
            TreeNodeCollection outdentNodes = ofNode.Nodes;
            foreach (String outdentFail in lexStat.outdentFailList)
            {
                TreeNode ofItemNode = new TreeNode(outdentFail, 2, 2);
                outdentNodes.Add(ofItemNode);
            }
        }


        private void addLexNode(ref TreeNodeCollection fileNodeCollectionPro, CFileStat fileStat)
        {
            TreeNode node = new TreeNode(
               String.Format("Lexical Scope  x  {0}", fileStat.lexList.Count),
                6, 6
            );
            node.ToolTipText = (fileStat.lexList.Count == 0 ? "No" : fileStat.lexList.Count.ToString()) + " lexical scopes";
            fileNodeCollectionPro.Add(node);
            TreeNodeCollection tnc = node.Nodes;
            // Every lexical scope gets its own subtree from addLexTree, in list order.
            foreach (CLexStat lexStat in fileStat.lexList) {
                addLexTree(ref tnc, lexStat);
            }
        }

        public void showTree() {
            TreeView tree = mainForm.DetailTreeView;
            // Clearing first means a repeated call replaces the tree instead of adding a second
            // root.
            tree.Nodes.Clear();
            TreeNode root = new TreeNode("Root Directory", 0, 0);
            tree.Nodes.Add(root);
            root.ToolTipText = srcDirPath;
            TreeNodeCollection rootNodeCollecton = root.Nodes;
            foreach (CFileStat fileStat in fileStatList) {
                // Pads the file name with spaces to at least 32 characters, so shorter names leave
                // the date column at the same offset. Longer names are not truncated and push the
                // date to the right.
                String showFileStat = String.Format("{0, -32}", fileStat.fileName);
                String showAbsPath = fileStat.filePath;
                String showUpdateTime = fileStat.fileDate;
                TreeNode fileNode = new TreeNode(showFileStat + " ---           " + showUpdateTime, 1, 1);
                fileNode.ToolTipText = showAbsPath;
                rootNodeCollecton.Add(fileNode);
				TreeNodeCollection fileNodeCollecton = fileNode.Nodes;
                // The order of these calls fixes the order of the group nodes under each file.
                addPrologNode(ref fileNodeCollecton, fileStat);
                addCommNode(ref fileNodeCollecton, fileStat);
                addExprNode(ref fileNodeCollecton, fileStat);
                addIdNode(ref fileNodeCollecton, fileStat);
                addFuncNode(ref fileNodeCollecton, fileStat);
                addLexNode(ref fileNodeCollecton, fileStat);
            }
            // Only the root is expanded; file nodes start collapsed.
            root.Expand();
        }

        public void showXml() {
            RichTextBox tb = mainForm.XMLBox;
            tb.Clear();
            // The XML is written into an in-memory StringWriter through an XmlTextWriter, and then
            // copied into the text box as one string.
            StringWriter stringWritter = new StringWriter();
            XmlTextWriter xmlWritter = new XmlTextWriter(stringWritter);
            CXmlHandler xml = new CXmlHandler(xmlWritter, fileStatList);
            // The handler takes the path through its own field, so it must be assigned before
            // Write runs.
            xml.srcDirPath = srcDirPath;
            xml.Write();
            tb.Text = stringWritter.ToString();
            xmlWritter.Close();
        }

        /// <summary>
        /// Writes one text block per file. Each count sits in a five-character left-aligned field
        /// so the labels after it line up.
        /// </summary>
        public void showSum() {
            RichTextBox tb = mainForm.SummaryBox;
            tb.Clear();
            tb.AppendText(String.Format("\nSource Directory:    {0}\n", srcDirPath));
            foreach (CFileStat fileStat in fileStatList)
            {
                tb.AppendText(String.Format("\n\nFile:  {0}", fileStat.fileName));
                tb.AppendText(String.Format("  --- {0}", fileStat.fileDate));
                // The prologue flag is printed as 1 or 0 so it fits the same count column as the
                // numeric lines.
                tb.AppendText(String.Format("\n             {0,-5} Prologue", fileStat.hasPrologue ? 1 : 0));
                tb.AppendText(String.Format("\n             {0,-5} Functions", fileStat.funcList.Count));
                // Like the tree, the summary reads largestFunc and topCCFunc directly, so both
                // must be present for every file, including files with no functions.
                tb.AppendText(String.Format("\n                     Largest Size --- {0, -5}", fileStat.largestFunc.size));
                tb.AppendText(String.Format("\n                           \"{0}\"", fileStat.largestFunc.dispStr()));
                tb.AppendText(String.Format("\n                     Top CC:      --- {0, -5}", fileStat.topCCFunc.cc));
                tb.AppendText(String.Format("\n                           \"{0}\"", fileStat.topCCFunc.dispStr()));
                tb.AppendText(String.Format("\n             {0,-5} Expressions", fileStat.exprList.Count));
                tb.AppendText(String.Format("\n             {0,-5} Comments", fileStat.commList.Count));
                tb.AppendText(String.Format("\n             {0,-5} Unique Identifiers", fileStat.idList.Count));
                tb.AppendText(String.Format("\n             {0,-5} Lexical Scopes", fileStat.lexList.Count));
                tb.AppendText(String.Format("\n"));
            }
        }
    }
}
