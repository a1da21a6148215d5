///////////////////////////////////////////////////////////////////////
// CXmlHandler.cs - handles Xml writing for                          //
// Code Style Analyzer Project                                       //
// ver 1.1                                                           //
// Language:    C#                                                   //
// Platform:    Dell Inspiron 1550, Vista Home Premium                //
// Application: Demo for Programming Languages                       //
///////////////////////////////////////////////////////////////////////
/*
 * Required Files:
 * ---------------
 * CFileStat.cs       - for easy access to statistics
 * CScopeStat.cs      - contains results for a scope
 * CFuncStat.cs       - holds cyclomatic complexity for a function
 * CExprStat.cs       - holds an outlying operation and corrective substitution
 * CIdStat.cs         - holds used identifiers and uses count
 * CLexStat.cs        - holds lexical scopes and keeps indent/outdent stats
 * CommentHandler.cs  - determines expressions
 * IdHandler.cs       - determines id counts
 * FuncHandler.cs     - determines ComPlexity(CC) and SLOC
 * LexHandler.cs      - determines indent/outdents and lexical scopes
 *
 * Maintenance History:
 * --------------------
 * ver 1.2 : 03/22/2010
 *  -adds writeDirInfo to compensate for new XML requirements
 *  -adjusts constructor to add an optional ArrayList
 * ver 1.1 : 03/12/2010
 *  -XML handling for tests of .cs files
 * ver 1.0 : 02/15/2010
 * - first release
 *
 */
using System;
using System.IO;
using System.Collections;
using System.Xml;
using CSOutput;

namespace CSXmlHandler
{
  ///////////////////////////////////////////////////////////////////
  // class XmlHandler
  // - uses XmlTextWriter
  class CXmlHandler
  {
    /// <summary>
    /// Every element goes to this writer; Write() flushes it but never closes it, so the caller
    /// owns its lifetime.
    /// </summary>
    private XmlTextWriter writer;
    private ArrayList fileStatList;
    private string DirPath;

    public CXmlHandler(XmlTextWriter XmlWriter)
    {
      writer = XmlWriter;
      fileStatList = new ArrayList();
    }
    /// <summary>
    /// Keeps a reference to the caller's list, not a copy, so Adds made through either side end up
    /// in the report.
    /// </summary>
    public CXmlHandler(XmlTextWriter XmlWriter, ArrayList statList)
    {
      writer = XmlWriter;
      fileStatList = statList;
    }


    /// <summary>
    /// Returns the zero-based ArrayList index, while the report numbers files from 1. Items must be
    /// CFileStat, or the casts in the write methods throw.
    /// </summary>
    public int Add(object statItem)
    {
      return fileStatList.Add(statItem);
    }

    public string srcDirPath
    {
      get { return DirPath; }
      set { DirPath = value; }
    }

    /// <summary>
    /// Leaves Directory open so FileList nests inside it; Write() closes it afterwards. The number
    /// is always 1, meaning one directory per report.
    /// </summary>
    private void writeDirInfo()
    {
      writer.WriteStartElement("Directory");
      writer.WriteAttributeString("number", "1");
      writer.WriteStartElement("DirPath");
      writer.WriteString(DirPath);
      writer.WriteEndElement();
    }
    /// <summary>
    /// Must run right after the File start tag and before any child element, since attributes
    /// cannot follow element content.
    /// </summary>
    private void writeFileInfo(int i)
    {
      writer.WriteAttributeString(
        "number", String.Format("{0}", i + 1)
      );
      writer.WriteAttributeString(
        "name", ((CFileStat)fileStatList[i]).fileName
      );
      writer.WriteAttributeString(
        "date", ((CFileStat)fileStatList[i]).fileDate
      );
    }
    private void writePrologInfo(int i)
    {
      writer.WriteStartElement("Prologue");
      // WriteValue on a bool writes the XML form "true" or "false".
      writer.WriteValue(((CFileStat)fileStatList[i]).hasPrologue);
      writer.WriteEndElement();
    }
    private void writeCommInfo(int i)
    {
      writer.WriteStartElement("NumComms");
      writer.WriteValue(((CFileStat)fileStatList[i]).commList.Count);
      writer.WriteEndElement();
    }
    private void writeExprInfo(int i)
    {
      // write number of expressions
      writer.WriteStartElement("NumExprs");
      writer.WriteValue(((CFileStat)fileStatList[i]).exprList.Count);
      writer.WriteEndElement();
      // write each expression
      writer.WriteStartElement("ExprList");
      // Per-item number attributes are 1-based, so j = 0 is written as number 1.
      for (int j = 0; j < ((CFileStat)fileStatList[i]).exprList.Count; j++)
      {
        writer.WriteStartElement("Expr");
        writer.WriteAttributeString(
          "number", String.Format("{0}", j + 1)
        );
        writer.WriteAttributeString(
          "expression", ((CExprStat)((CFileStat)fileStatList[i]).exprList[j]).dispStr()
        );
        writer.WriteEndElement();
      }
      writer.WriteEndElement();
    }
    private void writeIdInfo(int i)
    {
      // write number of Ids
      writer.WriteStartElement("NumIds");
      writer.WriteValue(((CFileStat)fileStatList[i]).idList.Count);
      writer.WriteEndElement();
      // write each id and count
      writer.WriteStartElement("IdList");
      for (int j = 0; j < ((CFileStat)fileStatList[i]).idList.Count; j++)
      {
        writer.WriteStartElement("Id");
        writer.WriteAttributeString(
          "number", String.Format("{0}", j + 1)
        );
        writer.WriteAttributeString(
          "identifier", ((CIdStat)((CFileStat)fileStatList[i]).idList[j]).value
        );
        writer.WriteAttributeString(
          "count", String.Format("{0}", ((CIdStat)((CFileStat)fileStatList[i]).idList[j]).count)
        );
        writer.WriteEndElement();
      }
      writer.WriteEndElement();
    }
    private void writeLexInfo(int i)
    {
      // write number of lexical scopes
      writer.WriteStartElement("NumLexScopes");
      writer.WriteValue(((CFileStat)fileStatList[i]).lexList.Count);
      writer.WriteEndElement();
      // write each lexical scope
      writer.WriteStartElement("LexScopeList");
      for (int j = 0; j < ((CFileStat)fileStatList[i]).lexList.Count; j++)
      {
        writer.WriteStartElement("Scope");
        writer.WriteAttributeString(
          "number", String.Format("{0}", j + 1)
        );
        writer.WriteAttributeString(
          "header", ((CLexStat)((CFileStat)fileStatList[i]).lexList[j]).dispStr()
        );
        writer.WriteAttributeString(
          "size", String.Format("{0}", ((CLexStat)((CFileStat)fileStatList[i]).lexList[j]).size)
        );
        writer.WriteAttributeString(
          "indentfail", String.Format("{0}", ((CLexStat)((CFileStat)fileStatList[i]).lexList[j]).indentFailList.Count)
        );
        writer.WriteAttributeString(
          "outdentfail", String.Format("{0}", ((CLexStat)((CFileStat)fileStatList[i]).lexList[j]).outdentFailList.Count)
        );
        writer.WriteEndElement();
      }
      writer.WriteEndElement();
    }
    private void writeFuncInfo(int i)
    {
      // write number of functions
      writer.WriteStartElement("NumFuncs");
      writer.WriteValue(((CFileStat)fileStatList[i]).funcList.Count);
      writer.WriteEndElement();

      // write each function and statistics
      writer.WriteStartElement("FuncList");
      for (int j = 0; j < ((CFileStat)fileStatList[i]).funcList.Count; j++)
      {
        writer.WriteStartElement("Func");
        writer.WriteAttributeString(
          "number", String.Format("{0}", j + 1)
        );
        // "()" is appended to every name, so the empty-named placeholder functions appear as just
        // "()".
        writer.WriteAttributeString(
          "name", ((CFuncStat)((CFileStat)fileStatList[i]).funcList[j]).name + "()"
        );
        writer.WriteAttributeString(
          "CC", String.Format("{0}", ((CFuncStat)((CFileStat)fileStatList[i]).funcList[j]).cc)
        );
        writer.WriteAttributeString(
          "size", String.Format("{0}", ((CFuncStat)((CFileStat)fileStatList[i]).funcList[j]).size)
        );
        writer.WriteEndElement();
      }
      writer.WriteEndElement();

      // write largest function and size
      writer.WriteStartElement("LargestFunc");
      writer.WriteAttributeString(
        "name", ((CFileStat)fileStatList[i]).largestFunc.name + "()"
      );
      writer.WriteAttributeString(
        "size", String.Format("{0}", ((CFileStat)fileStatList[i]).largestFunc.size)
      );
      writer.WriteEndElement();
      // write top CC function and CC
      writer.WriteStartElement("TopCCFunc");
      writer.WriteAttributeString(
        "name", ((CFileStat)fileStatList[i]).topCCFunc.name + "()"
      );
      writer.WriteAttributeString(
        "CC", String.Format("{0}", ((CFileStat)fileStatList[i]).topCCFunc.cc)
      );
      writer.WriteEndElement();
    }
    public void Write()
    {
      // Formatting is set before the first write so it applies to the whole document.
      writer.Formatting = Formatting.Indented;
      writer.WriteStartDocument();
      writer.WriteStartElement("CodeStyleAnalyzerDatabase");
      writeDirInfo();
      writer.WriteStartElement("FileList");
      for (int i = 0; i < fileStatList.Count; i++)
      {
        writer.WriteStartElement("File");
        writeFileInfo(i);
        writePrologInfo(i);
        writeCommInfo(i);
        writeExprInfo(i);
        writeIdInfo(i);
        writeFuncInfo(i);
        writeLexInfo(i);
        writer.WriteEndElement();
      }
      // These three calls close FileList, Directory (opened in writeDirInfo) and the root element,
      // in that order.
      writer.WriteEndElement();
      writer.WriteEndElement();
      writer.WriteEndElement();
      writer.WriteEndDocument();
      writer.Flush();
    }
  }
}
