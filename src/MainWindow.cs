/*
 * The main form opens a project by one of three routes (new project, new project from existing
 * sources, or an existing .nasmproj file), and each route ends in OpenSolution. OpenSolution
 * rebuilds the editor tabs and stores the Solution on the editor, which then holds the state that
 * Save, Build and Clean read. Those items start disabled, so they cannot run before a solution is
 * open. Each build handler saves the tabs first, then runs NASM and gcc itself or through a
 * dialog, and passes the resulting text to showBuildOutput.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace NASM_Develop_IDE
{
    public partial class MainWindow : Form
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A tab for each source; Save and the Build menu work from here on.
        /// </summary>
        internal void OpenSolution(Solution solution)
        {
            // Mono's TabControl fails when the page that holds the focus is removed, so the
            // focus leaves the editors before their tabs are cleared.
            this.output.Select();
            // Old tabs are cleared before the new Solution is attached, so no tab of the previous
            // project survives to be saved into the new one.
            this.editor.ClearTabs();
            this.editor.Solution = solution;
            foreach (string pathOfSource in solution.AbsolutePathOfSources)
            {
                this.editor.AddTab(pathOfSource);
            }
            this.saveItem.Enabled = true;
            this.buildMenu.Enabled = true;
        }

        /// <summary>
        /// Shows the build output and marks each error line it names in its tab. A file that has no
        /// tab, such as one %included from outside the project, is shown but not marked.
        /// </summary>
        private void showBuildOutput(string buildOutput)
        {
            this.output.Text = buildOutput;
            this.editor.ClearAllError();
            // The extracter's result maps a source's file name to its error line numbers; each
            // pair is handled on its own.
            DictionaryHelper.Foreach(ErrorLineNumbersExtracter.GetLineNumbers(buildOutput), (nameOfSource, lines) =>
            {
                // Tabs maps each editor to the full path of its source, so each path is cut down
                // to its file name before it is compared with the key.
                if (this.editor.Tabs.Values.Any(pathOfSource => Path.GetFileName(pathOfSource) == nameOfSource))
                {
                    lines.ForEach(line => this.editor.SetErrorAt(nameOfSource, line));
                }
            });
        }

        private void newProjectItem_Click(object sender, EventArgs e)
        {
            using (NewProjectDialog dialog = new NewProjectDialog())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK && dialog.SuccessfullyClosedWithOKAY)
                {
                    // The preferences file is looked up relative to the working directory; without
                    // it the new sources get only the header and no template text.
                    string template = File.Exists("nasmdevide.conf") ? IDEPreferences.Open("nasmdevide.conf").NASMTemplate : "";
                    foreach (string pathOfSource in dialog.ProjectSolution.AbsolutePathOfSources)
                    {
                        // File.WriteAllText replaces any file already at that path with the author
                        // and date header followed by the template.
                        File.WriteAllText(pathOfSource, "; Author: " + dialog.Author + "\n;Created On: " + DateTime.Now.ToString() + "\n" + template);
                    }
                    this.OpenSolution(dialog.ProjectSolution);
                }
            }
        }

        private void newProjectFromExistingItem_Click(object sender, EventArgs e)
        {
            DialogResult result;
            do
            {
                // Retry means the user chose No to start all over again.
                using (NewProjectFromExisting dialog = new NewProjectFromExisting())
                {
                    // A new dialog is created on each pass, so a Retry starts again from empty
                    // fields.
                    result = dialog.ShowDialog(this);
                    if (result == DialogResult.OK && dialog.SuccessfullyClosedWithOKAY)
                    {
                        this.OpenSolution(dialog.ProjectSolution);
                    }
                }
            } while (result == DialogResult.Retry);
        }

        private void openProjectItem_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "NASM Project (*.nasmproj)|*.nasmproj";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Open records the project file's path on the Solution, so later saves rewrite
                    // that same file.
                    this.OpenSolution(Solution.Open(dialog.FileName));
                }
            }
        }

        private void saveItem_Click(object sender, EventArgs e)
        {
            // Writes every tab's text to its source path, then serializes the Solution again into
            // its project file.
            this.editor.Solution.Save(this.editor);
        }

        private void preferencesItem_Click(object sender, EventArgs e)
        {
            // Without a preferences file the window opens with its defaults.
            using (IDEPreferencesWindow window = File.Exists("nasmdevide.conf") ? new IDEPreferencesWindow(IDEPreferences.Open("nasmdevide.conf"))
                                                                                : new IDEPreferencesWindow())
            {
                window.ShowDialog(this);
            }
        }

        private void exitItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Assembles each source into bin, then links when every source has its object.
        /// </summary>
        private void buildItem_Click(object sender, EventArgs e)
        {
            Solution solution = this.editor.Solution;
            // Saving first makes NASM assemble the text as it is in the editors, not as it was
            // last written.
            solution.Save(this.editor);
            // Emptying bin before the build means the object count checked below reflects this
            // build alone.
            NASMBuilder.Clean(solution.AbsolutePathOfBinFolder);

            // The default build script's format on Windows; an ELF object is what gcc links here.
            string format = Environment.OSVersion.Platform == PlatformID.Unix ? "elf64" : "win32";
            StringBuilder buildOutput = new StringBuilder();
            StringBuilder toolOutput;
            string objects = "";
            foreach (string pathOfSource in solution.AbsolutePathOfSources)
            {
                // For example, the source /p/src/main.asm with the bin folder /p/bin gives the
                // object /p/bin/main.obj.
                string pathOfObject = Path.Combine(solution.AbsolutePathOfBinFolder, Path.GetFileNameWithoutExtension(pathOfSource) + ".obj");
                // Each object path is quoted and followed by a space, so the linker's "-o" can be
                // appended directly: "/p/bin/a.obj" "/p/bin/b.obj" -o "/p/bin/out".
                objects += "\"" + pathOfObject + "\" ";
                // Compile returns false when NASM could not be started, and a message takes the
                // place of its output.
                buildOutput.Append(NASMBuilder.Compile("-f " + format + " \"" + pathOfSource + "\" -o \"" + pathOfObject + "\"", out toolOutput)
                    ? toolOutput.ToString() : "NASM Could Not Be Started!\n");
            }

            // FileCountRatio is given the bin folder's parent, the bin folder and the output
            // binary's name; only a ratio of exactly 1 leads to linking.
            if (FileCountRatio.GetRatioOfObjectToSourceFiles(Path.GetDirectoryName(solution.AbsolutePathOfBinFolder),
                    solution.AbsolutePathOfBinFolder, solution.NameOfOutputBinary) == 1)
            {
                buildOutput.Append(NASMBuilder.Link(objects + "-o \"" + Path.Combine(solution.AbsolutePathOfBinFolder, solution.NameOfOutputBinary) + "\"", out toolOutput)
                    ? toolOutput.ToString() : "GCC Could Not Be Started!\n");
            }
            this.showBuildOutput(buildOutput.ToString());
        }

        private void buildComItem_Click(object sender, EventArgs e)
        {
            this.editor.Solution.Save(this.editor);
            using (IDEPreferencesData dialog = new IDEPreferencesData(this.editor.Solution))
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // A null Output from the dialog is reported as NASM having failed to start.
                    this.showBuildOutput(dialog.Output == null ? "NASM Could Not Be Started!\n" : dialog.Output.ToString());
                }
            }
        }

        private void buildWithScriptItem_Click(object sender, EventArgs e)
        {
            this.editor.Solution.Save(this.editor);
            using (CustomScriptDialog dialog = new CustomScriptDialog(this.editor.Solution))
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.showBuildOutput(dialog.BuildOutput);
                }
            }
        }

        private void cleanItem_Click(object sender, EventArgs e)
        {
            // Unlike the build items, Clean does not save the open tabs first.
            NASMBuilder.Clean(this.editor.Solution.AbsolutePathOfBinFolder);
        }
    }
}
