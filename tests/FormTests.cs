/*
 * Drives the WinForms windows and dialogs the way a user would: each test shows a form, sets
 * control text looked up by control name, clicks buttons or menu items with PerformClick, then
 * checks files in the temporary folder and the state of controls. Find, ClickMenu, ColourOfLine
 * and EditorOf are the lookups the tests share, and the error-marking checks read the colour of a
 * line's first character. Where a form reacts only to a protected event, reflection calls the On
 * method directly. Build tests reuse the sources from BuilderTests, so a good and a bad file
 * behave as they do there.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace NASM_Develop_IDE.Tests
{
    public class FormTests
    {
        private static T Find<T>(Control root, string name) where T : class
        {
            // Searches all nested controls and takes the first match; no match throws on [0], and
            // a control of another type gives null.
            return root.Controls.Find(name, true)[0] as T;
        }

        private static void ClickMenu(MainWindow window, string name)
        {
            // Every top-level item must be a ToolStripMenuItem or Cast throws; DropDownItems gives
            // null where the name is absent, and First takes the first menu that has it or throws
            // if none does.
            Find<MenuStrip>(window, "menu").Items.Cast<ToolStripMenuItem>().Select(menu => menu.DropDownItems[name]).First(item => item != null).PerformClick();
        }

        /// <summary>
        /// Line is zero-based; the first character's colour stands for the whole line.
        /// </summary>
        private static Color ColourOfLine(RichTextBox box, int line)
        {
            // SelectionColor reports the selection, so one character must be selected first.
            box.Select(box.GetFirstCharIndexFromLine(line), 1);
            return box.SelectionColor;
        }

        private static ScintillaNET.Scintilla EditorOf(NasmEditTabList tabs, string nameOfSource)
        {
            // Tabs maps each editor to the absolute path of its source; only the file name is
            // compared, and First throws if no tab matches.
            return tabs.Tabs.First(tab => Path.GetFileName(tab.Value) == nameOfSource).Key;
        }

        [Fact]
        public void OpenedProjectShowsATabPerSourceAndEnablesBuild()
        {
            using (TestFolder folder = new TestFolder())
            using (MainWindow window = new MainWindow())
            {
                Solution solution = folder.Project("a.asm", "; a", "b.asm", "; b");
                window.Show();
                // Build stays disabled until a solution is open.
                Assert.False(Find<MenuStrip>(window, "menu").Items.Find("buildMenu", false)[0].Enabled);

                // The solution is read back from disk, so the window gets what Solution.Open
                // parses.
                window.OpenSolution(Solution.Open(Path.Combine(folder.Path, "Demo.nasmproj")));
                NasmEditTabList tabs = Find<NasmEditTabList>(window, "editor");
                // One tab per source, in source order, each holding the absolute path.
                Assert.Equal(solution.AbsolutePathOfSources, tabs.Tabs.Values);
                Assert.Equal("; b", tabs.GetSourceCodeFromTab("b.asm"));
                Assert.True(Find<MenuStrip>(window, "menu").Items.Find("buildMenu", false)[0].Enabled);
            }
        }

        [Fact]
        public void BuildShowsNasmsMessageMarksTheBadLineAndLinksNothing()
        {
            using (TestFolder folder = new TestFolder())
            using (MainWindow window = new MainWindow())
            {
                // An %included file outside the project has no tab: its message is shown, its line not marked.
                string outside = Path.Combine(folder.Path, "outside.asm");
                File.WriteAllText(outside, "; outside the project\nbogus eax\n");
                // bad.asm includes outside.asm, whose second line is also rejected, so one build
                // reports two files.
                Solution solution = folder.Project("good.asm", BuilderTests.Good, "bad.asm", BuilderTests.Bad + "%include \"" + outside + "\"\n");
                window.Show();
                window.OpenSolution(solution);

                ClickMenu(window, "buildItem");
                Assert.Contains("bad.asm:2:", Find<TextBox>(window, "output").Text);
                Assert.Contains("outside.asm:2:", Find<TextBox>(window, "output").Text);
                ScintillaNET.Scintilla bad = EditorOf(Find<NasmEditTabList>(window, "editor"), "bad.asm");
                Assert.Equal(Color.Red, ColourOfLine(bad, 1));
                Assert.NotEqual(Color.Red, ColourOfLine(bad, 0));
                // good.asm is still assembled though bad.asm fails.
                Assert.True(File.Exists(Path.Combine(solution.AbsolutePathOfBinFolder, "good.obj")));
                // No link happens while any source has failed.
                Assert.False(File.Exists(Path.Combine(solution.AbsolutePathOfBinFolder, "default.exe")));
            }
        }

        [Fact]
        public void BuildSavesTheTabsFirstLinksAndCleanEmptiesBin()
        {
            using (TestFolder folder = new TestFolder())
            using (MainWindow window = new MainWindow())
            {
                // On disk main.asm still holds the bad source.
                Solution solution = folder.Project("main.asm", BuilderTests.Bad, "lib.asm", "global helper\nsection .text\nhelper:\n    ret\n");
                window.Show();
                window.OpenSolution(solution);
                // The editor text is changed without saving, so a successful link proves the build
                // saved the tabs first.
                EditorOf(Find<NasmEditTabList>(window, "editor"), "main.asm").Text = BuilderTests.Good;

                ClickMenu(window, "buildItem");
                // The output box text becomes the failure message if the binary is missing.
                Assert.True(File.Exists(Path.Combine(solution.AbsolutePathOfBinFolder, "default.exe")), Find<TextBox>(window, "output").Text);

                ClickMenu(window, "cleanItem");
                Assert.Empty(Directory.GetFiles(solution.AbsolutePathOfBinFolder));

                // A project with no sources: building it must not throw, and that is the only
                // check.
                window.OpenSolution(folder.Project());
                ClickMenu(window, "buildItem");
            }
        }

        [Fact]
        public void NewProjectDialogMakesFolderBinProjectFileAndSources()
        {
            using (TestFolder folder = new TestFolder())
            using (NewProjectDialog dialog = new NewProjectDialog())
            {
                dialog.Show();
                // A name without an extension; the expected paths below show it becomes main.asm.
                Find<TextBox>(dialog, "source").Text = "main";
                Find<Button>(dialog, "addSource").PerformClick();
                Find<TextBox>(dialog, "source").Text = "lib.asm";
                Find<Button>(dialog, "addSource").PerformClick();
                Find<TextBox>(dialog, "solutionName").Text = "Demo";
                // The path ends with a separator and the project folder Demo is made beneath it.
                Find<TextBox>(dialog, "projectPath").Text = folder.Path + Path.DirectorySeparatorChar;
                Find<Button>(dialog, "okay").PerformClick();

                string project = Path.Combine(folder.Path, "Demo");
                Assert.True(dialog.SuccessfullyClosedWithOKAY);
                Assert.True(Directory.Exists(Path.Combine(project, "bin")));
                // The project file sits beside the Demo folder, not inside it.
                Assert.True(File.Exists(Path.Combine(folder.Path, "Demo.nasmproj")));
                Assert.Equal(new[] { Path.Combine(project, "main.asm"), Path.Combine(project, "lib.asm") }, dialog.ProjectSolution.AbsolutePathOfSources);
                // Author is empty when its box is left untouched.
                Assert.Equal("", dialog.Author);
            }
        }

        [Fact]
        public void NewProjectFromExistingListsAFileDroppedTwiceOnce()
        {
            using (TestFolder folder = new TestFolder())
            using (NewProjectFromExisting dialog = new NewProjectFromExisting())
            {
                File.WriteAllText("main.asm", "");
                dialog.Show();
                // A data object carrying one file path in the FileDrop format, as a drop from a
                // file manager would.
                DragEventArgs drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { Path.Combine(folder.Path, "main.asm") }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
                // OnDragDrop is protected, so reflection raises the DragDrop event without a real
                // drag.
                MethodInfo onDragDrop = typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance);
                onDragDrop.Invoke(Find<Panel>(dialog, "sourcePanel"), new object[] { drop });
                // The same file is dropped a second time.
                onDragDrop.Invoke(Find<Panel>(dialog, "sourcePanel"), new object[] { drop });

                // Reads the private sourcesList; Single demands exactly one entry after two drops
                // of the same file.
                Assert.Single((System.Collections.Generic.List<string>)typeof(NewProjectFromExisting).GetField("sourcesList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog));
            }
        }

        [Fact]
        public void ScriptDialogBuildsThroughPowerShellAndStoresTheOutputName()
        {
            using (TestFolder folder = new TestFolder())
            {
                Solution solution = folder.Project("main.asm", BuilderTests.Good, "lib.asm", "global helper\nsection .text\nhelper:\n    ret\n");
                // An empty name is optional and builds default.exe.
                foreach (string name in new[] { "prog.exe", "" })
                using (CustomScriptDialog dialog = new CustomScriptDialog(solution))
                {
                    dialog.Show();
                    ComboBox scriptType = Find<ComboBox>(dialog, "scriptType");
                    // Picks the first script type offered.
                    scriptType.SelectedIndex = 0;
                    // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so
                    // its handler is invoked directly to load that type's script.
                    typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(scriptType, new object[] { System.EventArgs.Empty });
                    // The panel must hold exactly one Scintilla editor, the one with the script.
                    ScintillaNET.Scintilla script = Find<Panel>(dialog, "panel").Controls.OfType<ScintillaNET.Scintilla>().Single();
                    // Rewrites the loaded script to emit elf64 objects and to call Tee-Object with
                    // a -Variable parameter, so the object and binary checks below can hold here.
                    script.Text = script.Text.Replace("-fwin32", "-felf64").Replace("tee -variable", "Tee-Object -Variable");
                    Find<TextBox>(dialog, "binaryOutputName").Text = name;
                    Find<Button>(dialog, "buildButton").PerformClick();

                    // An empty name builds default.exe.
                    string binary = name == "" ? "default.exe" : name;
                    Assert.NotNull(dialog.BuildOutput);
                    Assert.True(File.Exists(Path.Combine(solution.AbsolutePathOfBinFolder, "lib.obj")), dialog.BuildOutput);
                    Assert.True(File.Exists(Path.Combine(solution.AbsolutePathOfBinFolder, binary)), dialog.BuildOutput);
                    // The name is saved to the project file on disk, checked by opening it again.
                    Assert.Equal(binary, Solution.Open(Path.Combine(folder.Path, "Demo.nasmproj")).NameOfOutputBinary);
                }
            }
        }

        [Fact]
        public void ComDialogAssemblesAFlatBinaryWithoutTheNamesQuotes()
        {
            using (TestFolder folder = new TestFolder())
            {
                Solution solution = folder.Project("main.asm", "org 100h\nmov ax, 4c00h\nint 21h\n");
                using (IDEPreferencesData dialog = new IDEPreferencesData(solution))
                {
                    dialog.Show();
                    // The quotes typed around the name are removed; the file appears as prog.com.
                    Find<TextBox>(dialog, "binaryOutput").Text = "\"prog.com\"";
                    Find<Button>(dialog, "buildButton").PerformClick();

                    // A lone newline means the assembler printed nothing.
                    Assert.Equal("\n", dialog.Output.ToString());
                    // mov ax, imm16 encodes in 3 bytes and int 21h in 2, so 5 bytes shows a flat
                    // binary with no header; org emits no bytes.
                    Assert.Equal(5, new FileInfo(Path.Combine(solution.AbsolutePathOfBinFolder, "prog.com")).Length);
                }
                // Each source reaches nasm as its own file; with none, nasm says so.
                foreach (Solution sources in new[] { folder.Project("main.asm", "", "more.asm", ""), folder.Project() })
                using (IDEPreferencesData dialog = new IDEPreferencesData(sources))
                {
                    dialog.Show();
                    // The first project has two sources, the second none; one of the two messages
                    // below must appear.
                    Find<Button>(dialog, "buildButton").PerformClick();
                    Assert.Matches("more than one input file|no input file", dialog.Output.ToString());
                }
            }
        }

        [Fact]
        public void PreferencesOkSavesTheControlsAndCancelSavesNothing()
        {
            using (TestFolder folder = new TestFolder())
            {
                using (IDEPreferencesWindow window = new IDEPreferencesWindow())
                {
                    window.Show();
                    Find<CheckBox>(window, "allowPlugins").Checked = true;
                    // Cancel leaves the preferences file unwritten, even after a checkbox change.
                    Find<Button>(window, "cancel").PerformClick();
                    Assert.False(File.Exists("nasmdevide.conf"));
                }
                using (IDEPreferencesWindow window = new IDEPreferencesWindow())
                {
                    window.Show();
                    Find<CheckBox>(window, "allowPlugins").Checked = true;
                    Find<TextBox>(window, "defaultPluginBinPath").Text = "/plugins";
                    Find<RichTextBox>(window, "templateEditor").Text = "section .text";
                    // Okay writes the three controls to nasmdevide.conf in the current folder.
                    Find<Button>(window, "okay").PerformClick();
                }
                // The constructor taking opened preferences fills the controls from them.
                using (IDEPreferencesWindow window = new IDEPreferencesWindow(IDEPreferences.Open("nasmdevide.conf")))
                {
                    Assert.True(Find<CheckBox>(window, "allowPlugins").Checked);
                    Assert.Equal("/plugins", Find<TextBox>(window, "defaultPluginBinPath").Text);
                    Assert.Equal("section .text", Find<RichTextBox>(window, "templateEditor").Text);
                }
            }
        }

        [Fact]
        public void NewTabDialogAppendsAsmOnlyWhenMissing()
        {
            using (NewTabDialog dialog = new NewTabDialog())
            {
                // SourceName follows the text at once, without the dialog being shown, adding .asm
                // when absent.
                Find<TextBox>(dialog, "sourceName").Text = "util";
                Assert.Equal("util.asm", dialog.SourceName);
                Find<TextBox>(dialog, "sourceName").Text = "util.asm";
                // An existing .asm is not doubled.
                Assert.Equal("util.asm", dialog.SourceName);
            }
        }

        [Fact]
        public void TabListAddsRenamesMarksAndRemovesTabs()
        {
            using (TestFolder folder = new TestFolder())
            using (Form form = new Form())
            {
                Solution solution = folder.Project("a.asm", "one\ntwo\n", "b.asm", "three");
                // The tab list is used on its own, hosted in a bare form.
                NasmEditTabList tabs = new NasmEditTabList();
                form.Controls.Add(tabs);
                form.Show();
                solution.AbsolutePathOfSources.ForEach(tabs.AddTab);
                // After adding, the first tab is selected; its value is the bare file name, while
                // Tabs holds absolute paths.
                Assert.Equal("a.asm", tabs.SelectedTab.Value.Value);

                tabs.SetErrorAt("a.asm", 2);
                Assert.Equal(Color.Red, ColourOfLine(tabs.SelectedTab.Value.Key, 1));
                tabs.RemoveErrorAt("a.asm", 2);
                Assert.NotEqual(Color.Red, ColourOfLine(tabs.SelectedTab.Value.Key, 1));
                tabs.SetErrorAt("a.asm", 1);
                tabs.ClearAllError();
                Assert.NotEqual(Color.Red, ColourOfLine(tabs.SelectedTab.Value.Key, 0));

                // Renaming by name keeps the editor's text.
                tabs.RenameTab("b.asm", "c.asm");
                Assert.Equal("three", tabs.GetSourceCodeFromTab("c.asm"));
                tabs.RenameTab(0, "d.asm");
                string project = Path.Combine(folder.Path, "Demo");
                // Renames change the file name inside the same folder and keep tab order.
                Assert.Equal(new[] { Path.Combine(project, "d.asm"), Path.Combine(project, "c.asm") }, tabs.Tabs.Values);

                tabs.RemoveTab(0);
                // Removing the selected first tab selects the one that was next.
                Assert.Equal("c.asm", tabs.SelectedTab.Value.Value);
                tabs.ClearTabs();
                // After clearing, nothing is selected and no tab remains.
                Assert.Null(tabs.SelectedTab);
                Assert.Empty(tabs.Tabs);
            }
        }
    }
}
