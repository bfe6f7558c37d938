using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.WindowsAPICodePack.Shell;

namespace NASM_Develop_IDE
{
    public partial class NewProjectDialog : GlassForm
    {
        private Solution solution;
        private bool createdSuccesfully;

        public NewProjectDialog()
        {
            InitializeComponent();

            TextBoxHighlighter.Highlight(projectPath, "Enter Project Path");
            TextBoxHighlighter.Highlight(solutionName, "Enter A Valid Solution Name");
            TextBoxHighlighter.Highlight(source, "Enter Source Name (Extension Is Optional)");
            TextBoxHighlighter.Highlight(author, "Enter Name of the Author Of Project (Optionial)");

            // Focus starts on the sources list, so the highlighted hint text stays visible in each
            // text box.
            this.ActiveControl = sourcesList;

            this.solution = null;
            this.createdSuccesfully = false;

            // Catch AeroGlass events
            AeroGlassCompositionChanged += new EventHandler<AeroGlassCompositionChangedEventArgs>(NewProjectDlg_AeroGlassCompositionChanged);

            // Without glass, the form is painted in the same colour as the panel so that both
            // match.
            if (AeroGlassCompositionEnabled)
            {
                // Exclude Window Content area from glass - Eliminates the Black icon on form
                ExcludeControlFromAeroGlass(this.panel);
            }
            else
                this.BackColor = Color.Aqua;
        }

        private void NewProjectDlg_AeroGlassCompositionChanged(object sender, AeroGlassCompositionChangedEventArgs e)
        {
            // Updated Glass regions on any change to the composition
            if (e.GlassAvailable)
            {
                // Each change in composition resets the glass regions, so the panel is excluded
                // again and the form is repainted.
                ExcludeControlFromAeroGlass(this.panel);
                Invalidate();
            }
            else
                this.BackColor = Color.Aqua;
        }

        private void projectPath_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog browser = new FolderBrowserDialog())
            {
                browser.RootFolder = Environment.SpecialFolder.Personal;

                if (browser.ShowDialog(this) == DialogResult.OK)
                {
                    // A trailing separator is added so okay_Click can append the solution name
                    // directly.
                    projectPath.Text = browser.SelectedPath + Path.DirectorySeparatorChar;
                }
            }
        }

        public Solution ProjectSolution { get => this.solution; }

        public string Author { get => this.author.Text; }

        /// <summary>
        /// This is true only when the project file was created.
        /// </summary>
        public bool SuccessfullyClosedWithOKAY { get => createdSuccesfully; }

        public string SolutionName { get => solutionName.Text; }

        private void okay_Click(object sender, EventArgs e)
        {
            // The two conditions share one branch, so an existing folder and an empty source list
            // produce the same message below. The path is plain concatenation: projectPath
            // normally ends in a separator from the folder browser, so "C:\Work\" + "Demo" gives
            // "C:\Work\Demo".
            if (!Directory.Exists((projectPath.Text) + (solutionName.Text)) && (sourcesList.Items.Count > 0))
            {
                try
                {
                    DirectoryInfo projectDir = Directory.CreateDirectory((projectPath.Text) + (solutionName.Text));
                    DirectoryInfo binDir = Directory.CreateDirectory((projectDir.FullName) + Path.DirectorySeparatorChar + "bin");

                    // The project file sits beside the project folder, not inside it: for
                    // "C:\Work\Demo" this gives "C:\Work\Demo.nasmproj".
                    string pathToProjFile = (projectDir.Parent.FullName) + Path.DirectorySeparatorChar + (solutionName.Text) + ".nasmproj";

                    Solution projSol = new Solution();

                    List<String> absolutePathOfSources = new List<string>();

                    // Each list entry is a file name only, so every source path is rooted in the
                    // new project folder.
                    foreach (object t in sourcesList.Items)
                    {
                        // t as string best be not null :)))))
                        absolutePathOfSources.Add((projectDir.FullName) + Path.DirectorySeparatorChar + (t as string));
                    }

                    projSol.AbsolutePathOfSources = absolutePathOfSources;
                    projSol.AbsolutePathOfBinFolder = (binDir.FullName);
                    projSol.NameOfOutputBinary = "default.exe";

                    // The solution is exposed through ProjectSolution even if CreateSolution then
                    // fails or throws.
                    this.solution = projSol;

                    if (Solution.CreateSolution(pathToProjFile, projSol))
                    {
                        // Close runs before the flag is set, so a FormClosing or FormClosed
                        // handler still sees createdSuccesfully as false. Only this path closes
                        // with OK; after the message below the dialog stays open for a retry.
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                        this.createdSuccesfully = true;
                    }
                    else
                    {
                        // Could Not Create Solution Our Position As Project Has Been Deemed
                        // Unknown. We Can Do No More. Even The SLC-Firemen Cannot Rescue Us
                        // From This.
                        MessageBox.Show("Failed To Create Solution! Application Will Close! Please Review The Log", "Application Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        // Application.Exit receives cancel arguments, and the flag is cleared
                        // after the exit request is made.
                        Application.Exit(new CancelEventArgs());
                        this.createdSuccesfully = false;
                    }
                }
                catch (Exception ex)
                {
                    ExceptionPrinter.Print(ex);
                    MessageBox.Show("Something Went Clearly Wrong During The Project Creation Process. Everything Will Close! Please Review The Handy Log File In The Application's Directory. If It Is Not There--Please Contact Your Local Emergency Center!", "Oh Dear Something Went Wrong", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.Close();
                    this.createdSuccesfully = false;
                }
            }
            else
            {
                this.createdSuccesfully = false;
                // This path is logged as well as shown, so the log records rejected attempts too.
                ExceptionPrinter.Print(new NothingToWorryAboutException("Project Already Exists In The Selected Project Directory Or No Sources Were Added!"));
                MessageBox.Show("Error Project Already Exists With That Name! Please Retry With A Different Solution Name Or Try A Different Project Location! This Error Could Also Mean That You Have No Sources Added! Please Create One! If The Error Continues To Manifest Itself To The Program. It Might Be Time To Ask Someone Who Knows About These Stick Situations.", "Error In Creating Project!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void NewProjectDialog_Load(object sender, EventArgs e)
        {

        }

        private void addSource_Click(object sender, EventArgs e)
        {
            // The check is case-sensitive, so "main.ASM" becomes "main.ASM.asm".
            if (source.Text.EndsWith(".asm"))
            {
                // Duplicates are compared after the extension is applied, so "main" and "main.asm"
                // count as the same source. An empty box adds ".asm".
                if (!sourcesList.Items.Contains(source.Text))
                {
                    sourcesList.Items.Add(source.Text);
                }
                else
                {
                    MessageBox.Show("Two sources cannot have the same name!", "Source Couldn't Be Added!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                if (!sourcesList.Items.Contains(source.Text + ".asm"))
                {
                    sourcesList.Items.Add(source.Text + ".asm");
                }
                else
                {
                    MessageBox.Show("Two sources cannot have the same name!", "Source Couldn't Be Added!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
    }
}
