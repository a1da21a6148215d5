using System.Collections;
using System.IO;

namespace CSDirScanner
{
  class CDirScanner
  {
    // constructor
    public CDirScanner(string scanPath, string scanPattern)
    {
      path = scanPath;
      pattern = scanPattern;
      list = new ArrayList();
    }

    // collect list of all files with the specified pattern
    private void scan()
    {
      // Changes the working directory for the whole process, which affects every later relative
      // path.
      Directory.SetCurrentDirectory(path);
      // Each scan starts from an empty list, so a second call doesn't list the files twice.
      list.Clear();
      // Searches all subdirectories, not just the top folder.
      string[] files = Directory.GetFiles(path, pattern, SearchOption.AllDirectories);

      foreach (string s in files)
        list.Add(s);
    }
    public ArrayList getList()
    {
      scan();
      return list;
    }
    // path and member that holds list of filenames
    string path;
    string pattern;
    ArrayList list;
  }
}
