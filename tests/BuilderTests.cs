/*
 * Runs the build helpers against real assembler, linker and PowerShell processes inside a fresh
 * temporary folder that TestFolder makes the current folder, so bare file names resolve there.
 * Compile and Link report the tool's text through an out StringBuilder, and
 * ErrorLineNumbersExtracter turns that text into line numbers grouped by file name. Clean,
 * FileCountRatio and BuildFromScript are checked against files the test writes itself. Two tests
 * push more output than a pipe buffer holds and wrap the call in a timed task, so a blocked read
 * fails the test instead of hanging the run.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace NASM_Develop_IDE.Tests
{
    public class BuilderTests
    {
        /// <summary>
        /// A minimal program that defines a global main returning zero; it assembles without
        /// messages.
        /// </summary>
        internal const string Good = "global main\nsection .text\nmain:\n    xor eax, eax\n    ret\n";
        internal const string Bad = "global main\nmovx eax, 0\n";

        [Fact]
        public void CompileGivesObjectOrNasmsMessageWithItsLine()
        {
            using (TestFolder folder = new TestFolder())
            {
                File.WriteAllText("good.asm", Good);
                File.WriteAllText("bad.asm", Bad);
                StringBuilder output;

                // Compile returns true for both runs here, so its result only says the process
                // ran; success or failure is read from the output text.
                Assert.True(NASMBuilder.Compile("-f elf64 good.asm -o good.obj", out output));
                Assert.True(File.Exists("good.obj"));

                Assert.True(NASMBuilder.Compile("-f elf64 bad.asm -o bad.obj", out output));
                Assert.Contains("error", output.ToString());
                var lines = ErrorLineNumbersExtracter.GetLineNumbers(output.ToString());
                // Keys are bare file names with the folder dropped, and the value lists the
                // reported lines, here just 2.
                Assert.Equal(new[] { 2 }, lines["bad.asm"]);

                // More error text than a pipe holds.
                File.WriteAllText("many.asm", string.Concat(Enumerable.Repeat("movx eax, 0\n", 3000)));
                Assert.True(Task.Run(() => NASMBuilder.Compile("-f elf64 many.asm -o many.obj", out output)).Wait(30000), "Compile hung");
                Assert.Contains("many.asm:3000:", output.ToString());
            }
        }

        [Fact]
        public void ErrorLinesAreGroupedByFileName()
        {
            // The last line has no name:number: form and must be skipped.
            string output = string.Join(Environment.NewLine, "/p/a.asm:3: error: x", "/p/b.asm:7: warning: y", "/p/a.asm:12: error: z", "ld: done");
            var lines = ErrorLineNumbersExtracter.GetLineNumbers(output);

            // Lines keep the order they appear in: 3 before 12.
            Assert.Equal(new[] { 3, 12 }, lines["a.asm"]);
            Assert.Equal(new[] { 7 }, lines["b.asm"]);
            Assert.Equal(2, lines.Count);
            // Null input gives an empty result rather than throwing.
            Assert.Empty(ErrorLineNumbersExtracter.GetLineNumbers(null));
        }

        [Fact]
        public void LinkHandsBackGccsMessageForAMissingObject()
        {
            using (TestFolder folder = new TestFolder())
            {
                StringBuilder output;
                // Link also returns true though the object is missing; only its output tells of
                // the failure, and no binary is made.
                Assert.True(NASMBuilder.Link("missing.obj -o out", out output));
                Assert.Contains("missing.obj", output.ToString());
                Assert.False(File.Exists("out"));

                // More undefined references than a pipe holds.
                File.WriteAllText("calls.asm", "global main\nsection .text\nmain:\n" + string.Concat(Enumerable.Range(1, 3000).Select(i => "extern f" + i + "\ncall f" + i + "\n")));
                // 3000 extern calls assemble fine but leave 3000 undefined references for the
                // linker, which is more text than a pipe holds.
                Assert.True(NASMBuilder.Compile("-f elf64 calls.asm -o calls.obj", out output));
                Assert.True(Task.Run(() => NASMBuilder.Link("calls.obj -o out", out output)).Wait(30000), "Link hung");
                Assert.Contains("f3000", output.ToString());
            }
        }

        [Fact]
        public void CleanEmptiesTheBinFolderAndRefusesAMissingOne()
        {
            using (TestFolder folder = new TestFolder())
            {
                File.WriteAllText("a.obj", "");
                File.WriteAllText("default.exe", "");

                // The bin folder here is the test folder itself, and every file in it goes, the
                // binary included.
                Assert.True(NASMBuilder.Clean(folder.Path));
                Assert.Empty(Directory.GetFiles(folder.Path));
                // A folder that does not exist throws rather than returning false.
                Assert.Throws<ArgumentException>(() => NASMBuilder.Clean(Path.Combine(folder.Path, "none")));
            }
        }

        [Fact]
        public void RatioCountsObjectsButNotTheBinaryAgainstSources()
        {
            using (TestFolder folder = new TestFolder())
            {
                Solution solution = folder.Project("a.asm", "", "b.asm", "");
                string sources = Path.GetDirectoryName(solution.AbsolutePathOfSources[0]);
                File.WriteAllText(Path.Combine(solution.AbsolutePathOfBinFolder, "a.obj"), "");
                File.WriteAllText(Path.Combine(solution.AbsolutePathOfBinFolder, "default.exe"), "");
                // One .obj against two .asm gives 0.5; default.exe, named by the third argument,
                // is left out of the count.
                Assert.Equal(0.5f, FileCountRatio.GetRatioOfObjectToSourceFiles(sources, solution.AbsolutePathOfBinFolder, "default.exe"));

                File.WriteAllText(Path.Combine(solution.AbsolutePathOfBinFolder, "b.obj"), "");
                // Two objects for two sources give 1.
                Assert.Equal(1f, FileCountRatio.GetRatioOfObjectToSourceFiles(sources, solution.AbsolutePathOfBinFolder, "default.exe"));
                // A missing bin folder gives 0 instead of throwing.
                Assert.Equal(0f, FileCountRatio.GetRatioOfObjectToSourceFiles(sources, Path.Combine(folder.Path, "none"), "default.exe"));
            }
        }

        [Fact]
        public void BuildFromScriptRunsPowerShellWithSourcesObjectsAndOutput()
        {
            using (TestFolder folder = new TestFolder())
            {
                // Prints the count of the first array, the second item of the second array and the
                // third argument, and throws when the third is 'fail'.
                File.WriteAllText("echo.ps1", "echo $args[0].Count $args[1][1] $args[2]\nif ($args[2] -eq 'fail') { throw \"it's broken\" }\n");
                string script = Path.Combine(folder.Path, "echo.ps1");

                // A space in "b b.asm" and an apostrophe in "it's.obj" test the quoting: a count
                // of 2 and an intact it's.obj show neither split nor broke an argument.
                string output = NASMBuilder.BuildFromScript(script, new[] { "a.asm", "b b.asm" }, new[] { "a.obj", "it's.obj" }, "bin/out");
                // The trailing empty item means the output ends with a newline.
                Assert.Equal(string.Join(Environment.NewLine, "2", "it's.obj", "bin/out", ""), output);

                // The script's thrown message comes back in the returned text instead of as an
                // exception.
                Assert.Contains("it's broken", NASMBuilder.BuildFromScript(script, new string[0], new string[0], "fail"));
            }
        }
    }
}
