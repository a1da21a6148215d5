/// File: COutput.cs
/// 
/// Description:
/// ============
/// This class acts as a database for processed results, which is defined
/// as a statistic class, including file name, path, prologue, comment statistics,
/// function statistics, identifier statistics, expression statistics and 
/// lexscope statistics. It manages a series array lists storing desired results
/// and distribute the result to the output instance. 
/// 
using System.Collections;
using System.IO;
using System.Xml;
using CSXmlHandler;

/// <summary>
/// The COutput class defines functions to collect and preprocess the desired results and 
/// store the complete data in a database seperted sorted by source code file.
/// All data in each FileStat instance disscused by CXmlHandler class ;
/// </summary>
namespace CSOutput
{
    /// <summary>
    /// Holds one CFileStat per analyzed file, in the order added, and writes them all to a single
    /// XML file.
    /// </summary>
    public class COutput
    {
        private ArrayList fileStatList;     // Simple container for storaging file-sorted analysis results;
        private string srcDirPath;          // source root directory path;
        private string dstFilePath;         // target .xml file path;

        /// <summary>
        /// Default constructor;
        /// </summary>
        public COutput()
        {
            dstFilePath = Directory.GetCurrentDirectory() + "\\Analyzing_result.xml";
            srcDirPath = "";
            fileStatList = new ArrayList();
        }

        /// <summary>
        /// Constructor for user defined output file path;
        /// </summary>
        /// <param name="dstPath"></param>
        public COutput(string dstPath)
        {
            dstFilePath = dstPath;
            srcDirPath = "";
            fileStatList = new ArrayList();
        }

        /// <summary>
        /// Setter and getter for source root directory path;
        /// </summary>
        public string srcPath
        {
            get { return srcDirPath; }
            set { srcDirPath = value; }
        }

        /// <summary>
        /// Setter and getter for target xml file path;
        /// </summary>
        public string dstPath
        {
            get { return dstFilePath; }
            set { dstFilePath = value; }
        }

        /// <summary>
        /// Add one processed FileStat instance into the bottom of the array list;
        /// </summary>
        /// <param name="fileStat"></param>
        /// <returns></returns>
        public int Add(CFileStat fileStat)
        {
            // Returns the index of the new entry. Order of addition is the order written.
            return fileStatList.Add(fileStat);
        }

        /// <summary>
        /// Bool judgement on whether the array list is empty or not;
        /// </summary>
        /// <returns></returns>
        public bool isEmpty()
        {
            // Callers use this to refuse saving when no file has been analyzed.
            return fileStatList.Count == 0;
        }

        /// <summary>
        /// Write desired data from memory into target xml file and store on hard disk;
        /// </summary>
        public void writeFile()
        {
            // With a null encoding, XmlTextWriter writes UTF-8 and replaces any existing file at
            // dstFilePath.
            XmlTextWriter xmlWriter = new XmlTextWriter(dstFilePath, null);
            CXmlHandler xmlHandler = new CXmlHandler(xmlWriter, fileStatList);
            // srcPath has to be set before writeFile, or the handler gets the empty default.
            xmlHandler.srcDirPath = srcDirPath;
            xmlHandler.Write();
            xmlWriter.Close();
        }
    }

    /// <summary>
    /// The CFuncStat class collect function statistics for a file including;
    /// function whole script, size, cyclomatic complexity
    /// </summary>
    public class CFuncStat : CStat
    {
        private string name_;       // function name;
        private int size_;          // function size;
        private int cc_;            // cyclomatic complexity;
        private string semiStr_;    // function semi-script;

        /// <summary>
        /// Constructor for single use;
        /// </summary>
        /// <param name="funcName"></param>
        public CFuncStat(string funcName) 
        {
            name_ = funcName;
            // Size and complexity start at zero. funcCheck sets them from the detector right after
            // construction.
            size_ = 0;
            cc_ = 0;
            semiStr_ = "";
        }

        // Getters and setters of fields
        public string name
        {
            get { return name_; }
            set { name_ = value; }
        }
        public int size
        {
            get { return size_; }
            set { size_ = value; }
        }
        public int cc
        {
            get { return cc_; }
            set { cc_ = value; }
        }
        public string semiStr
        {
            get { return semiStr_; }
            set { semiStr_ = value; }
        }

        /// <summary>
        /// Display and get script;
        /// </summary>
        /// <returns></returns>
        public string dispStr()
        {
            return semiStr_;
        }
    }

    /// <summary>
    /// CCommStat class stores comment semi-scripts;
    /// </summary>
    class CCommStat: CStat
    {
        private string commStr;         // comment semi-script;

        /// <summary>
        /// Constructor for single use;
        /// </summary>
        /// <param name="semiStr"></param>
        public CCommStat(string semiStr)
        {
            // Holds one comment as the detector reported it.
            commStr = semiStr;
        }

        /// <summary>
        /// Display and get script;
        /// </summary>
        /// <returns></returns>
        public string dispStr()
        {
            return commStr;
        }
    }

    /// <summary>
    /// CExprStat class stores expression semi-scripts;
    /// </summary>
    class CExprStat: CStat
    {
        private string exprStr;         // expression semi-script;

        /// <summary>
        /// Constructor for single use;
        /// </summary>
        /// <param name="semiStr"></param>
        public CExprStat(string semiStr)
        {
            exprStr = semiStr;
        }

        /// <summary>
        /// Display and get script;
        /// </summary>
        /// <returns></returns>
        public string dispStr()
        {
            return exprStr;
        }
    }

    /// <summary>
    /// CIdStat class stores identifier information including;
    /// identifier's value, count 
    /// </summary>
    class CIdStat: CStat
    {
        private string value_;              // identifier's value;
        private int count_ = 0;             // counts of the identifier appearing in source code file;

        /// <summary>
        /// Constructor for single use;
        /// </summary>
        /// <param name="idStr"></param>
        public CIdStat(string idStr)
        {
            value_ = idStr;
            // Created on the first sighting of an identifier, so the count starts at 1, not at the
            // field's initial 0.
            count_ = 1;
        }

        // Getters and setters of fields;
        public string value
        {
            get { return value_; }
            set { value_ = value; }
        }
        public int count
        {
            get { return count_; }
            set { count_ = value; }
        }

        /// <summary>
        /// Display and get script;
        /// </summary>
        /// <returns></returns>
        public string dispStr()
        {
            // For example, identifier foo seen three times gives "foo  x  3".
            return value_ + "  x  " + count_.ToString();
        }
    }

    /// <summary>
    /// CLexStat class stores lexical scope information including;
    /// header string, size, indent fail list and outdent fail list.
    /// </summary>
    class CLexStat: CStat
    {
        /// <summary>
        /// Filled from the detector's display string when the scope closes.
        /// </summary>
        private string headerStr_;              // header string before any indent or outdent count;
        private int size_ = 0;                  // size of current lexical scope;
        private ArrayList indentFailList_;      // unmatch list for indent;
        private ArrayList outdentFailList_;     // unmatch list for outdent;

        /// <summary>
        /// Constructor for single use;
        /// </summary>
        /// <param name="lexStr"></param>
        public CLexStat(string lexStr)
        {
            // ldCheck passes an empty header and feedLexStat sets the real one afterwards.
            headerStr_ = lexStr;
            size_ = 0;
            indentFailList_ = new ArrayList();
            outdentFailList_ = new ArrayList();
        }

        // Getters and setters of fields
        public string headerStr
        {
            get { return headerStr_; }
            set { headerStr_ = value; }
        }
        public int size
        {
            get { return size_; }
            set { size_ = value; }
        }
        public ArrayList indentFailList
        {
            get { return indentFailList_; }
            set { indentFailList_ = value; }
        }
        public ArrayList outdentFailList
        {
            get { return outdentFailList_; }
            set { outdentFailList_ = value; }
        }

        /// <summary>
        /// Display and get script;
        /// </summary>
        /// <returns></returns>
        public string dispStr()
        {
            // Appends a closing brace to the recorded header. For example, "class A {" gives
            // "class A { }". An empty header gives an empty string.
            return (headerStr_ != "") ? (headerStr_ + " }") : "";
        }
    }
}
