using System.Collections;
using System.IO;
using System.Linq;
using CSDirScanner;

namespace CSInput
{
    /// <summary>
    /// The file list is built once, at construction, from the .cs files that CDirScanner finds
    /// under the source path.
    /// </summary>
    class CInput
    {
        private string srcDirPath;                  // path to source direcory;
        private ArrayList srcFileList;              // a list of path to targe source files;

        /// <summary>
        /// Constructor for using default source directory;
        /// </summary>
        public CInput() // using default parameters
        {
            srcDirPath = Directory.GetCurrentDirectory();
            srcFileList = new ArrayList();
            // Only files matching "*.cs" are listed.
            CDirScanner srcFiles = new CDirScanner(srcDirPath, "*.cs");
            srcFileList = srcFiles.getList();
        }

        /// <summary>
        /// Constructor for using user defined source directory;
        /// </summary>
        /// <param name="srcPath"></param>
        public CInput(string srcPath)   // using user defined paths
        {
            srcDirPath = srcPath;
            srcFileList = new ArrayList();
            CDirScanner srcFiles = new CDirScanner(srcDirPath, "*.cs");
            srcFileList = srcFiles.getList();
        }

        /// <summary>
        /// Setter and getter for source directory path;
        /// </summary>
        public string srcPath
        {
            get { return srcDirPath; }
            // Setting the path doesn't rescan the folder, so the file list still reflects the
            // folder given at construction.
            set { srcDirPath = value; }
        }

        /// <summary>
        /// Get the file list from files in source directory;
        /// </summary>
        /// <returns></returns>
        public ArrayList getSrcFileList()
        {
            return srcFileList;
        }
    }
}
