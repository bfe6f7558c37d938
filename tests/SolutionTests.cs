/*
 * Checks that project and preference files survive a trip through disk: Open must give back what
 * CreateSolution, UpdateSolution, Save or IDEPreferences.Save wrote, all inside the temporary
 * current folder. A failed CreateSolution returns false and appends to NasmDevelopIDE.log, and
 * ExceptionPrinter adds further entries each headed "Error On".
 */
using System.IO;
using Xunit;

namespace NASM_Develop_IDE.Tests
{
    public class SolutionTests
    {
        [Fact]
        public void OpenGivesBackWhatCreateSolutionWrote()
        {
            using (TestFolder folder = new TestFolder())
            {
                Solution created = folder.Project("a.asm", "", "b.asm", "");
                created.NameOfOutputBinary = "prog.exe";
                // UpdateSolution rewrites the existing project file after the name change.
                created.UpdateSolution();

                Solution opened = Solution.Open(Path.Combine(folder.Path, "Demo.nasmproj"));
                Assert.Equal(created.AbsolutePathOfSources, opened.AbsolutePathOfSources);
                Assert.Equal(created.AbsolutePathOfBinFolder, opened.AbsolutePathOfBinFolder);
                Assert.Equal("prog.exe", opened.NameOfOutputBinary);
            }
        }

        [Fact]
        public void SaveWritesEachTabToItsSourceThenTheProject()
        {
            using (TestFolder folder = new TestFolder())
            {
                Solution solution = folder.Project("a.asm", "old");
                NasmEditTabList tabs = new NasmEditTabList();
                tabs.AddTab(solution.AbsolutePathOfSources[0]);
                tabs.SelectedTab.Value.Key.Text = "new";
                solution.NameOfOutputBinary = "saved.exe";

                // Save writes each tab's text into its source file and then rewrites the project
                // file.
                solution.Save(tabs);
                Assert.Equal("new", File.ReadAllText(solution.AbsolutePathOfSources[0]));
                Assert.Equal("saved.exe", Solution.Open(Path.Combine(folder.Path, "Demo.nasmproj")).NameOfOutputBinary);
            }
        }

        [Fact]
        public void AFailedCreateSolutionIsLogged()
        {
            using (TestFolder folder = new TestFolder())
            {
                // The parent folder "none" does not exist, so creation fails and a stack trace is
                // logged.
                Assert.False(Solution.CreateSolution(Path.Combine(folder.Path, "none", "Demo.nasmproj"), new Solution()));
                Assert.Contains("Stack Trace:", File.ReadAllText("NasmDevelopIDE.log"));

                // A second entry is appended, not written over the first.
                ExceptionPrinter.Print(new NothingToWorryAboutException("second"));
                string log = File.ReadAllText("NasmDevelopIDE.log");
                Assert.Contains("second", log);
                // Splitting on the heading gives one more piece than it has occurrences, so the
                // count is 2.
                Assert.Equal(2, log.Split(new[] { "Error On" }, System.StringSplitOptions.None).Length - 1);
            }
        }

        [Fact]
        public void PreferencesOpenGivesBackWhatSaveWrote()
        {
            using (TestFolder folder = new TestFolder())
            {
                // Save writes nasmdevide.conf into the current folder, where Open finds it by bare
                // name.
                new IDEPreferences() { AllowPlugins = true, NASMTemplate = "section .text", PluginBinPath = "/plugins" }.Save();

                IDEPreferences opened = IDEPreferences.Open("nasmdevide.conf");
                Assert.True(opened.AllowPlugins);
                Assert.Equal("section .text", opened.NASMTemplate);
                Assert.Equal("/plugins", opened.PluginBinPath);
            }
        }
    }
}
