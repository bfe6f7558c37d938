using System;
using System.IO;
using Xunit;

// The preferences and the error log are written to the current folder, and forms share one message loop.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NASM_Develop_IDE.Tests
{
    /// <summary>
    /// A new folder under the temp path, made the current folder until it is disposed.
    /// </summary>
    sealed class TestFolder : IDisposable
    {
        private readonly string previous = Environment.CurrentDirectory;

        public TestFolder()
        {
            Path = Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            Environment.CurrentDirectory = Path;
        }

        public string Path { get; }

        /// <summary>
        /// A project as the dialogs make it: a folder of sources with bin inside and the .nasmproj beside it.
        /// </summary>
        public Solution Project(params string[] sourcesAndTexts)
        {
            string folder = Directory.CreateDirectory(System.IO.Path.Combine(Path, "Demo")).FullName;
            Solution solution = new Solution();
            solution.AbsolutePathOfBinFolder = Directory.CreateDirectory(System.IO.Path.Combine(folder, "bin")).FullName;
            solution.NameOfOutputBinary = "default.exe";
            solution.AbsolutePathOfSources = new System.Collections.Generic.List<string>();
            for (int i = 0; i < sourcesAndTexts.Length; i += 2)
            {
                string source = System.IO.Path.Combine(folder, sourcesAndTexts[i]);
                File.WriteAllText(source, sourcesAndTexts[i + 1]);
                solution.AbsolutePathOfSources.Add(source);
            }
            Assert.True(Solution.CreateSolution(System.IO.Path.Combine(Path, "Demo.nasmproj"), solution));
            return solution;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = previous;
            Directory.Delete(Path, true);
        }
    }
}
