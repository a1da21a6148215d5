using System;
using System.IO;
using CSSemi;
using Xunit;

// CDirScanner changes the process's working folder, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CSAnalyzer.Tests
{
    /// <summary>
    /// Writes source text to files in a fresh temporary folder.
    /// </summary>
    static class SourceFiles
    {
        public static string folder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "csa-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static string write(string text)
        {
            string path = Path.Combine(folder(), "Sample.cs");
            File.WriteAllText(path, text);
            return path;
        }

        public static CSemiExp open(string text)
        {
            CSemiExp semi = new CSemiExp();
            Assert.True(semi.open(write(text)));
            return semi;
        }
    }
}
