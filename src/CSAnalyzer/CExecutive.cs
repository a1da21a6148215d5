using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using CSDetector;
using CSToker;
using CSSemi;
using CSInput;
using CSOutput;
using CSXmlHandler;
using CSDisplay;

namespace CSAnalyzer
{
    public partial class CExecutive : Form
    {
        private CInput input = null;
        private COutput output = null;
        
        /// <summary>
        /// default constructor
        /// </summary>
        public CExecutive()
        {
            InitializeComponent();
            // By default both the source folder and the XML output file are in the working
            // directory.
            SourcePathBox.Text = Directory.GetCurrentDirectory();
            DstPathBox.Text = Directory.GetCurrentDirectory() + "\\Analyzing_result.xml";
        }

        /// <summary>
        /// Check lex statistics data and fill into lex status instance;
        /// </summary>
        /// <param name="lexStat"></param>
        /// <param name="lexDet"></param>
        /// <returns></returns>
        bool feedLexStat(ref CLexStat lexStat, CLexDet lexDet)
        {
            // Copies the header, size and every indent and outdent failure entry from the detector
            // into the stat.
            lexStat.headerStr = lexDet.displayStr();
            lexStat.size = lexDet.size;
            for (int i = 0; i < lexDet.indentFailCount; i++)
                lexStat.indentFailList.Add(lexDet.indentFail(i));
            for (int i = 0; i < lexDet.outdentFailCount; i++)
                lexStat.outdentFailList.Add(lexDet.outdentFail(i));
            return true;
        }

        /// <summary>
        /// Check file prologues against given criteria;
        /// </summary>
        /// <param name="semi"></param>
        /// <param name="fileStat"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        bool prologCheck(ref CSemiExp semi, ref CFileStat fileStat, string filePath)
        {
            string token;
            CToker toker = new CToker();
            if (!toker.openFile(filePath))
            {
                Console.Write("\n  toker can't open file {0}\n\n", filePath);
                MessageBox.Show(String.Format("\n  toker can't open file {0}\n\n", filePath), "CSAnalyzer");
                return false;
            }
            // Leading blank lines are skipped, so the prologue is judged by the first token that
            // isn't a newline.
            do
            {
                token = toker.getTok();
            } while (token == "\n");

            // A file counts as having a prologue only when that first token is a comment.
            fileStat.hasPrologue = semi.isComment(token);

            return true;
        }

        /// <summary>
        /// Check comments in source code;
        /// </summary>
        /// <param name="semi"></param>
        /// <param name="fileStat"></param>
        /// <param name="cd"></param>
        void commCheck(ref CSemiExp semi, ref CFileStat fileStat, ref CCommDet cd)
        {
            // One matching semi can hold several comments, and each becomes its own CCommStat.
            if (cd.match(semi))
                for (int i = 0; i < cd.count; i++)
                {
                    CCommStat ccs = new CCommStat(cd[i]);
                    fileStat.commList.Add(ccs);
                }
        }

        /// <summary>
        /// Check functions in source code;
        /// </summary>
        /// <param name="semi"></param>
        /// <param name="fileStat"></param>
        /// <param name="fd"></param>
        void funcCheck(ref CSemiExp semi, ref CFileStat fileStat, ref CFuncDet fd)
        {
            if (fd.match(semi))
            {
                CFuncStat cfs = new CFuncStat(fd.name);
                cfs.size = fd.size;
                cfs.cc = fd.cc;
                cfs.semiStr = fd.displayStr();
                fileStat.funcList.Add(cfs);
            }
        }

        /// <summary>
        /// Check expressions in source code;
        /// </summary>
        /// <param name="semi"></param>
        /// <param name="fileStat"></param>
        /// <param name="ed"></param>
        void exprCheck(ref CSemiExp semi, ref CFileStat fileStat, ref CExprDet ed)
        {
            if (ed.match(semi))
            {
                // Stores the text of the whole semi-expression, not a string taken from the
                // detector.
                CExprStat ces = new CExprStat(semi.displayStr());
                fileStat.exprList.Add(ces);
            }
        }

        /// <summary>
        /// Check identifiers in source code;
        /// </summary>
        /// <param name="semi"></param>
        /// <param name="fileStat"></param>
        /// <param name="id"></param>
        void idCheck(ref CSemiExp semi, ref CFileStat fileStat, ref CIdentDet id)
        {
            if (id.match(semi))
                for (int i = 0; i < id.Count; i++)
                {
                    // idList keeps one entry per distinct identifier, so at most one entry can
                    // match. For example, identifiers x, y, x give "x  x  2" and "y  x  1".
                    bool isNew = true;
                    // Check if this is a new identifier;
                    foreach (Object obj in fileStat.idList)
                    {
                        CIdStat cis = (CIdStat)obj;
                        if (id.identifier(i) == cis.value)
                        {
                            cis.count++;
                            isNew = false;
                        }
                    }
                    if (isNew)
                    {
                        CIdStat ids = new CIdStat(id.identifier(i));
                        fileStat.idList.Add(ids);
                    }
                }
        }

        /// <summary>
        /// Check lexical scopes in source code;
        /// </summary>
        /// <param name="semi"></param>
        /// <param name="fileStat"></param>
        /// <param name="ld"></param>
        /// <param name="lexStack"></param>
        void ldCheck(ref CSemiExp semi, ref CFileStat fileStat, ref CLexDet ld, ref Stack lexStack)
        {
            // The stack holds one CLexDet per open scope, with the file-level detector pushed by
            // analyze at the bottom; ld is always the detector for the innermost open scope.
            if (ld.match(semi))
            {
                if (ld.isNewInnerScope) // is a new lex scope instance;
                {
                    // A new inner scope gets a fresh detector, pushed so that it becomes the
                    // current one until its closing semi arrives.
                    ld = new CLexDet();
                    // The fresh detector is fed the semi that opened the scope, so its header and
                    // counts start from that opening line.
                    ld.match(semi);
                    lexStack.Push(ld);
                }
                else
                {
                    // A closed scope is popped and turned into a CLexStat; the header starts empty
                    // and feedLexStat fills it in.
                    CLexStat cls = new CLexStat("");
                    if (feedLexStat(ref cls, (CLexDet)lexStack.Pop()))
                        fileStat.lexList.Add(cls);
                    else
                        throw new Exception("Initializing CLexStat object failed!");

                    // Assigning the current lex scope instance in the stack to ld. 
                    // If stack is empty, assign ld itself;
                    ld = (lexStack.Count > 0) ? (CLexDet)lexStack.Peek() : ld;
                }
            }
        }

        /// <summary>
        /// Analyze each file in source directory;
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public CFileStat analyze(string filePath)
        {
            // Returns null when either the token reader or the semi reader can't open the file;
            // the message has already been shown.
            CSemiExp semi = new CSemiExp();
            CFileStat fileStat = new CFileStat(filePath);
            // Prologue check;
            if (!prologCheck(ref semi, ref fileStat, filePath))
                return null;
            if (!semi.open(filePath))
            {
                MessageBox.Show(String.Format("\n  semi can't open file {0}\n\n", filePath), "CSAnalyzer");
                return null;
            }
            CCommDet commDet = new CCommDet();
            CFuncDet funcDet = new CFuncDet();
            CExprDet exprDet = new CExprDet();
            CIdentDet idDet = new CIdentDet();
            CLexDet lexDet = new CLexDet();
            Stack lexStack = new Stack();
            lexStack.Push(lexDet);
            // Each semi goes to all five checks in this order. The detectors are created once per
            // file because they keep state across semis.
            while (semi.getSemi())
            {
                commCheck(ref semi, ref fileStat, ref commDet);
                funcCheck(ref semi, ref fileStat, ref funcDet);
                exprCheck(ref semi, ref fileStat, ref exprDet);
                idCheck(ref semi, ref fileStat, ref idDet);
                ldCheck(ref semi, ref fileStat, ref lexDet, ref lexStack);
            }
            // More than one entry left means an inner scope never closed. This only warns; the
            // file's results are still returned.
            if (lexStack.Count > 1)
                MessageBox.Show(String.Format("Incompleted lex scope left with \n   {0}!", filePath), "CSAnalyzer");
            lexStack.Clear();
            semi.close();
            // Identify most complicated function in a file;
            foreach (CFuncStat elem in fileStat.funcList)
            {
                // The comparison is strictly greater, so on a tie the function found first is
                // kept. For example, sizes 10, 25, 25 keep the first 25.
                fileStat.largestFunc = (elem.size > fileStat.largestFunc.size) ? elem : fileStat.largestFunc;
                fileStat.topCCFunc = (elem.cc > fileStat.topCCFunc.cc) ? elem : fileStat.topCCFunc;
            }
            return fileStat;
        }

        /// <summary>
        /// Processes open button to load file list into GUI;
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenButton_Click(object sender, EventArgs e)
        {
            // Specify waht directory can be open;
            FolderBrowserDialog browser = new FolderBrowserDialog();
            browser.ShowNewFolderButton = false;
            browser.Description = "Select your source diretory for code files:";
            browser.SelectedPath = Directory.GetCurrentDirectory();
            if (browser.ShowDialog() == DialogResult.OK)
            {
                string srcPath = browser.SelectedPath;
                SourcePathBox.Text = srcPath;
                // Load target .cs files into input and show in GUI
                try
                {
                    // If building the list throws, input and the list box keep their previous
                    // contents.
                    input = new CInput(srcPath);
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message, "CSAnalyzer");
                    return;
                }
                FileListBox.Items.Clear();
                foreach (string filePath in input.getSrcFileList())
                {
                    // Shows paths relative to the source folder. For example, C:\src with
                    // C:\src\a\b.cs shows "~\a\b.cs".
                    string showPath = "~" + filePath.Replace(srcPath, "");
                    FileListBox.Items.Add(showPath);
                }
            }
        }

        /// <summary>
        /// Processes start button to analyze and fill all needed results and display into GUI;
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StartButton_Click(object sender, EventArgs e)
        {
            CDisplay disp = new CDisplay(this);
            // Load target source path into input and output instance;
            try
            {
                // The list is rebuilt from the text box, so a typed path takes effect without
                // using Open.
                input = new CInput(SourcePathBox.Text);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "CSAnalyzer");
                return;
            }
            if (input.getSrcFileList().Count <= 0)
            {
                MessageBox.Show("Empty file list, try again!", "CSAnalyzer");
                return;
            }
            FileListBox.Items.Clear();
            foreach (string filePath in input.getSrcFileList())
            {
                string showPath = "~" + filePath.Replace(SourcePathBox.Text, "");
                FileListBox.Items.Add(showPath);
            }
            // A new COutput on each run drops the results of earlier runs, so Save and Quit write
            // only the latest run.
            output = new COutput(DstPathBox.Text);
            output.srcPath = input.srcPath;
            // Fill target disply object with source content;
            disp.srcPath = input.srcPath;
            // Analyze all .cs file and store the statistics (in CFileStatic class);
            foreach (string filePath in input.getSrcFileList())
            {
                // One failing file stops the run and leaves the tabs unrefreshed. Files added
                // before the failure stay in output and can still be saved.
                try
                {
                    CFileStat fileStat = analyze(filePath);
                    disp.Add(fileStat);
                    output.Add(fileStat);
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message, "CSAnalyzer");
                    return;
                }
            }
            // Fill in GUI tabs;
            disp.showSum();
            disp.showTree();
            disp.showXml();
        }

        /// <summary>
        /// Processes Save button to write current content in output to XML file;
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            if (output == null)
            {
                MessageBox.Show("Please start analyzing first!", "CSAnalyzer");
                return;
            }
            if (output.isEmpty())
            {
                MessageBox.Show("Nothing to output!", "CSAnalyzer");
                return;
            }
            // Specify path for dstination XML file;
            output.dstPath = DstPathBox.Text;
            // The comparison is case-sensitive, so a name ending in ".XML" is refused.
            if (Path.GetExtension(output.dstPath) != ".xml")
            {
                MessageBox.Show("Must output to xml file!", "CSAnalyzer");
                return;
            }
            // Write into XML file and store in dstination file path;
            try
            {
                output.writeFile();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "CSAnalyzer");
                return;
            }
            MessageBox.Show("Results saved in " + output.dstPath, "CSAnalyzer");
        }

        /// <summary>
        /// Processes Save as button to write result content into a new target XML file;
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveAsButton_Click(object sender, EventArgs e)
        {
            if (output == null)
            {
                MessageBox.Show("Please start analyzing first!", "CSAnalyzer");
                return;
            }
            if (output.isEmpty())
            {
                MessageBox.Show("Nothing to output!", "CSAnalyzer");
                return;
            }
            // Open a new saveas file dialog;
            SaveFileDialog savedialog = new SaveFileDialog();
            savedialog.DefaultExt = "xml";
            savedialog.CreatePrompt = false;
            savedialog.OverwritePrompt = true;
            savedialog.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
            savedialog.Title = "Save the analyzing result into a XML file.";
            savedialog.RestoreDirectory = false;
            savedialog.InitialDirectory = Directory.GetCurrentDirectory();
            if (savedialog.ShowDialog() == DialogResult.OK)
            {
                // The box is updated only after the write succeeds.
                output.dstPath = savedialog.FileName;
                // Write into a new XML file;
                try
                {
                    output.writeFile();
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message, "CSAnalyzer");
                    return;
                }
                DstPathBox.Text = output.dstPath;
            }
        }

        /// <summary>
        /// Processes Quit button to close the window;
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QuitButton_Click(object sender, EventArgs e)
        {
            // Quitting writes the current results to dstPath. Write errors are ignored and the
            // window closes anyway.
            if (output != null && !output.isEmpty())
            {
                try
                {
                    output.writeFile();
                }
                catch (Exception)
                {
                    Close();
                }
            }
            Close();
        }

        /// <summary>
        /// Windows Forms dialogs such as FolderBrowserDialog need a single-threaded apartment.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Console.Write(Directory.GetCurrentDirectory());
            #region executing
            Application.EnableVisualStyles();
            // Must run before the first window is created.
            Application.SetCompatibleTextRenderingDefault(false);
            ArrayList test = new ArrayList();
            Console.Write("\n{0}\n", test.Count);
            Application.Run(new CExecutive());
            #endregion
        }
    }
}
