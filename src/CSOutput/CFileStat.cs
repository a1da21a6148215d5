/*
 * Holds the analysis results for one source file: its path, name and creation date, a prologue
 * flag, untyped lists of function, comment, expression, identifier and lexical-scope results, and
 * the largest and highest-complexity functions. The constructor reads the path data from the file
 * system and starts every list empty. Analysis code then fills the object, and the XML writer
 * reads it back.
 */
using System.Collections;
using System.IO;

namespace CSOutput
{
  /////////////////////////////////////////////////////////////////////
  // CFileStat
  /////////////////////////////////////////////////////////////////////
  // Stores all the results for a file

  public class CFileStat
  {
    public CFileStat(string path)
    {
      // GetFullPath resolves a relative path against the current directory, while GetFileName
      // keeps only the last segment, so "src/a.cs" gives the name "a.cs".
      filePath_ = Path.GetFullPath(path);
      fileName_ = Path.GetFileName(path);
      // The creation time is stored as text formatted by the current culture.
      fileDate_ = ((File.GetCreationTime(path)).ToString());
      hasPrologue_ = false;
      // A function stat with an empty name stands in until one is assigned; if it is never
      // replaced, the XML output shows its name as "()".
      largestFunc_ = new CFuncStat("");
      topCCFunc_ = new CFuncStat("");
      funcList_ = new ArrayList();
      commList_ = new ArrayList();
      exprList_ = new ArrayList();
      idList_ = new ArrayList();
      lexList_ = new ArrayList();
    }
    public string filePath
    {
      get { return filePath_; }
      set { filePath_ = value; }
    }
    public string fileName
    {
      get { return fileName_; }
      set { fileName_ = value; }
    }
    public string fileDate
    {
      get { return fileDate_; }
      set { fileDate_ = value; }
    }
    public bool hasPrologue
    {
      get { return hasPrologue_; }
      set { hasPrologue_ = value; }
    }
    /// <summary>
    /// ArrayList is untyped, so callers must add the element types that readers cast to, such as
    /// CFuncStat here.
    /// </summary>
    public ArrayList funcList
    {
      get { return funcList_; }
      set { funcList_ = value; }
    }
    public ArrayList commList
    {
      get { return commList_; }
      set { commList_ = value; }
    }
    public ArrayList exprList
    {
      get { return exprList_; }
      set { exprList_ = value; }
    }
    public ArrayList idList
    {
      get { return idList_; }
      set { idList_ = value; }
    }
    public ArrayList lexList
    {
      get { return lexList_; }
      set { lexList_ = value; }
    }
    public CFuncStat largestFunc
    {
      get { return largestFunc_; }
      set { largestFunc_ = value; }
    }
    public CFuncStat topCCFunc
    {
      get { return topCCFunc_; }
      set { topCCFunc_ = value; }
    }

    private string filePath_;
    private string fileName_;
    private string fileDate_;
    private bool hasPrologue_;
    private ArrayList funcList_;
    private CFuncStat largestFunc_;
    private CFuncStat topCCFunc_;
    private ArrayList commList_;
    private ArrayList exprList_;
    private ArrayList idList_;
    private ArrayList lexList_;
  }
}
