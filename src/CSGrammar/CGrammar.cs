//////////////////////////////////////////////////////////////////////
// CGrammar.cs - codifies semi-expression grammar                   //
// ver 1.1                                                          //
// Language:    C#                                                  //
// Platform:    Dell Inspiron 1550, Vista Home Premium              //
// Application: Demo for Programming Languages                      //
//////////////////////////////////////////////////////////////////////
/*
 * Package Operations:
 * -------------------
 * Contains the codification of the semi-expression grammar.  Uses
 * to the CSemiExp container class to hold the association between
 * tokens and grammar.  This package supports CCppTokenizer nicely.
 *
 * Required Files:
 * ---------------
 * Grammar.cs, Semi.cs, Tokenizer.cs
 *
 * Maintenance History:
 * --------------------
 * ver 1.1 - Jul 27 2009
 *  -complement() now throws exception if character is bad
 *  -added reverseClosure for counting of control elements
 * ver 1.0 - Jul 25 2009
 */
using CSSemi;
using System;

namespace CSGrammar
{
  class CGrammar
  {
    /////////////////////////////////////
    //
    // semi-expression constructor

    public CGrammar(CSemiExp se)
    {
      semi = se;
    }

    // swap out curr semi-expression and replace it with another

    public CSemiExp newSemi(CSemiExp se)
    {
      CSemiExp temp = semi;
      semi = se;
      return temp;
    }

    // return location of first occurance of tok

    public int find(string tok)
    {
      // When tok is absent this returns semi.count, not -1, so callers must compare against count.
      for (int i = 0; i < semi.count; ++i)
      {
        if (semi[i] == tok)
          return i;
      }
      return semi.count;
    }

    // preforms a full count

    public int count(string tok)
    {
      int count = 0;
      for (int i = 0; i < semi.count; ++i)
      {
        if (semi[i] == tok)
          ++count;
      }
      return count;
    }

    // return location of Last occurance of tok

    public int findLast(string tok)
    {
      // Uses the same not-found value as find: semi.count.
      for (int i = semi.count - 1; i > -1; --i)
      {
        if (semi[i] == tok)
          return i;
      }
      return semi.count;
    }

    // return the complement of ch

    public char complement(char ch)
    {
      switch (ch)
      {
        case '[':
          return ']';
        case '(':
          return ')';
        case '{':
          return '}';
        case ']':
          return '[';
        case ')':
          return '(';
        case '}':
          return '{';
      }

      // Any non-bracket character throws; the closure methods check the delimiter before calling,
      // so they never get here.
      throw new System.Exception("bad character in commplement");
    }

    // forward closure search for opening delims

    public int forwardClosure(int pos)
    {
      // A match needs at least one token after pos, which is why the last index is rejected too.
      if (pos < 0 || pos >= semi.count-1)
        return semi.count;

      // Only the first character of each token is compared.
      char opendelim = semi[pos][0];

      if (opendelim != '[' && opendelim != '(' && opendelim != '{')
        return semi.count;

      char closedelim = this.complement(opendelim);

      // Counts nesting of this bracket type only; other kinds are ignored. For tokens ( a ( b ) ),
      // forwardClosure(0) sees depth 1, 2, 1, 0 and returns 5. If the brackets are unbalanced it
      // returns semi.count.
      int closed = 1;

      while (pos < semi.count && closed > 0)
      {
        ++pos;
        if (pos < semi.count && semi[pos][0] == opendelim)
          ++closed;

        if (pos < semi.count && semi[pos][0] == closedelim)
          --closed;

        if (closed == 0)
          return pos;
      }

      return semi.count;
    }
    // reverse closure search for closing delims

    public int reverseClosure(int pos)
    {
      // Index 0 is rejected because no opening token can precede it.
      if (pos < 1 || pos >= semi.count)
        return semi.count;

      char closedelim = semi[pos][0];

      if (closedelim != ']' && closedelim != ')' && closedelim != '}')
        return semi.count;

      char opendelim = this.complement(closedelim);

      // Mirror of forwardClosure: for ( a ( b ) ), reverseClosure(5) returns 0.
      int open = 1;

      while (pos > 0 && open > 0)
      {
        --pos;
        if (pos < semi.count && semi[pos][0] == closedelim)
          ++open;

        if (pos < semi.count && semi[pos][0] == opendelim)
          --open;

        if (open == 0)
          return pos;
      }

      return semi.count;
    }

    // semi-expression we're working on

    CSemiExp semi;
  }
}
