/*
 * Drives the analyzer form without showing it. The constructor writes a small source tree and
 * points the source path box at it. Tests then invoke private click handlers and read private
 * controls through reflection. They cover the file list, summary, tree and XML output after Start,
 * the report written on Quit, and CInput's file discovery. Dispose returns to the saved working
 * directory and disposes the form.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CSInput;
using Xunit;

namespace CSAnalyzer.Tests
{
    public class CExecutiveTests : IDisposable
    {
        private string home = Directory.GetCurrentDirectory();
        private string dir = SourceFiles.folder();
        private CExecutive form = new CExecutive();

        public CExecutiveTests()
        {
            File.WriteAllText(Path.Combine(dir, "A.cs"),
                "// prologue\nclass A\n{\n    int F(int x)\n    {\n        x = x + 1;\n        return x;\n    }\n}\n");
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            File.WriteAllText(Path.Combine(dir, "sub", "B.cs"), "using System;\nclass B\n{\n}\n");
            // notes.txt holds class-like text but is not a .cs file, so the file list must still
            // hold only two entries.
            File.WriteAllText(Path.Combine(dir, "notes.txt"), "class C { }\n");
            control<TextBox>("SourcePathBox").Text = dir;
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(home);
            form.Dispose();
        }

        /// <summary>
        /// Reads a private instance field of the form by name; GetField returns null for an unknown
        /// name, so GetValue then throws NullReferenceException.
        /// </summary>
        private T control<T>(string name)
        {
            return (T)typeof(CExecutive).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Invokes a private handler with the form as sender and empty event args, as a button
        /// click would.
        /// </summary>
        private void click(string handler)
        {
            typeof(CExecutive).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { form, EventArgs.Empty });
        }

        [Fact]
        public void StartFillsFileListAndAllThreeTabs()
        {
            click("StartButton_Click");
            ListBox.ObjectCollection files = control<ListBox>("FileListBox").Items;
            // Entries are listed relative to the source folder, with a ~/ prefix and forward
            // slashes, and notes.txt is left out.
            Assert.Equal(2, files.Count);
            Assert.True(files.Contains("~/A.cs"));
            Assert.True(files.Contains("~/sub/B.cs"));
            string summary = form.SummaryBox.Text;
            Assert.Contains("File:  A.cs", summary);
            Assert.Contains("File:  B.cs", summary);
            Assert.Contains("1     Expressions", summary);
            Assert.Contains("\"int F ( int x ) {\"", summary);
            Assert.Equal(2, form.DetailTreeView.Nodes[0].Nodes.Count);
            string xml = form.XMLBox.Text;
            Assert.Contains("name=\"A.cs\"", xml);
            Assert.Contains("name=\"B.cs\"", xml);
            Assert.Contains("<Prologue>true</Prologue>", xml);
            Assert.Contains("<Prologue>false</Prologue>", xml);
            // x occurs four times in F: the parameter, twice in x = x + 1, and once in return x.
            Assert.Contains("<Id number=\"3\" identifier=\"x\" count=\"4\" />", xml);
        }

        [Fact]
        public void QuitAfterStartWritesTheReport()
        {
            string report = Path.Combine(dir, "report.xml");
            control<TextBox>("DstPathBox").Text = report;
            click("StartButton_Click");
            click("QuitButton_Click");
            string xml = File.ReadAllText(report);
            Assert.Contains("name=\"A.cs\"", xml);
            Assert.Contains("name=\"B.cs\"", xml);
        }

        [Fact]
        public void OpenListsSourceFilesOfSubfoldersOrFailsForMissingFolder()
        {
            ArrayList list = new CInput(dir).getSrcFileList();
            list.Sort();
            Assert.Equal(new object[] { Path.Combine(dir, "A.cs"), Path.Combine(dir, "sub", "B.cs") }, list.ToArray());
            string missing = Path.Combine(dir, "missing");
            Exception err = Assert.Throws<DirectoryNotFoundException>(delegate { new CInput(missing); });
            Assert.Contains(missing, err.Message);
        }
    }
}
