/*
 * Dialog that creates a new project from source files dropped onto a panel. Dropped paths collect
 * in sourcesList, and OK lists them for confirmation. On confirmation it creates a folder named
 * after the solution under the chosen path, with a bin subfolder, and copies each source into it.
 * It then builds a Solution that points at the copies and writes a .nasmproj file beside the
 * folder through Solution.CreateSolution. Callers read ProjectSolution, SolutionName, Author and
 * SuccessfullyClosedWithOKAY after the dialog returns. Answering No clears the list and returns
 * Retry.
 */
using System;
using System.Windows.Forms;
using Microsoft.WindowsAPICodePack.Shell;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Linq;

namespace NASM_Develop_IDE
{
    public partial class NewProjectFromExisting : GlassForm
    {
        /// <summary>
        /// Null until okay_Click has copied the sources; it is assigned before CreateSolution is
        /// called.
        /// </summary>
        private Solution solution;
        /// <summary>
        /// Set true only after CreateSolution succeeds; every other outcome of okay_Click sets it
        /// false.
        /// </summary>
        private bool createdSuccesfully;

        public NewProjectFromExisting()
        {
            InitializeComponent();
            // Both the drop handler and the OK handler use this list.
            sourcesList = new List<string>();
            
            TextBoxHighlighter.Highlight(projectPath, "Enter Project Path");
            TextBoxHighlighter.Highlight(solutionName, "Enter A Valid Solution Name");
            TextBoxHighlighter.Highlight(author, "Enter Name of the Author Of Project (Optionial)");

            solution = null;
            createdSuccesfully = false;

            // With glass on, only the panel is excluded from the glass; without glass, the form
            // takes the panel's aqua colour.
            AeroGlassCompositionChanged += NewProjectDlg_AeroGlassCompositionChanged;

            if (GlassForm.AeroGlassCompositionEnabled)
            {
                ExcludeControlFromAeroGlass(panel);
            }
            else
            {
                BackColor = System.Drawing.Color.Aqua;
            }
        }

        void NewProjectDlg_AeroGlassCompositionChanged(object sender, AeroGlassCompositionChangedEventArgs e)
        {
            if (e.GlassAvailable)
            {
                ExcludeControlFromAeroGlass(panel);
                Invalidate();
            }
            else
            {
                BackColor = System.Drawing.Color.Aqua;
            }
        }

        /// <summary>
        /// The trailing separator lets the solution name be appended directly. For example,
        /// C:\Work\ plus Demo gives C:\Work\Demo.
        /// </summary>
        private void projectPath_Click(object sender, EventArgs e)
        {
            using (var dlg = new FolderBrowserDialog())
            {
                // Browsing starts at the user's documents folder.
                dlg.RootFolder = Environment.SpecialFolder.Personal;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    projectPath.Text = dlg.SelectedPath + Path.DirectorySeparatorChar;
                }
            }
        }

        public Solution ProjectSolution
        {
            get { return solution; }
        }
        
        public string Author
        {
            get { return author.Text; }
        }
        
        public bool SuccessfullyClosedWithOKAY
        {
            get { return createdSuccesfully; }
        }

        public string SolutionName
        {
            get { return solutionName.Text; }
        }

        private void okay_Click(object sender, EventArgs e)
        {
            string sourceListString = "";

            // Each path becomes one bullet line in the confirmation text, e.g. • C:\src\a.asm.
            foreach (String source in sourcesList)
            {
                sourceListString += "• " + source + "\n";
            }

            // Ask the user to confirm the project, then move on.
            DialogResult dlgRst = MessageBox.Show("The following source files listed below will be included in the project! Are you sure you want to continue? Click no to start all over again!\n\n" + sourceListString, "Sure you want to continue!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dlgRst == System.Windows.Forms.DialogResult.Yes)
            {
                // The target is projectPath plus the solution name, e.g. C:\Work\Demo. It must not
                // exist yet, and at least one source must have been dropped; otherwise the error
                // branch below runs.
                if (!Directory.Exists(projectPath.Text + solutionName.Text) && sourcesList.Count > 0)
                {
                    try
                    {
                        // Create the directory.
                        DirectoryInfo targetDir = Directory.CreateDirectory(projectPath.Text + solutionName.Text);
                        DirectoryInfo binDir = Directory.CreateDirectory(targetDir.FullName + Path.DirectorySeparatorChar + "bin");

                        // The project file goes in the parent of the new folder, beside it; for
                        // example, C:\Work\Demo gives C:\Work\Demo.nasmproj.
                        string pathProj = targetDir.Parent.FullName + Path.DirectorySeparatorChar + solutionName.Text + ".nasmproj";

                        Solution sln = new Solution();
                        List<string> expandedSources = new List<string>();

                        // Copy all sources from source list to destination folder.
                        foreach (String source in sourcesList)
                        {
                            // File.Copy does not overwrite. Two dropped files from different folders
                            // with the same name make the second copy throw, which the catch below
                            // handles.
                            string destination = targetDir.FullName + Path.DirectorySeparatorChar + System.IO.Path.GetFileName(source);

                            File.Copy(source, destination);
                            expandedSources.Add(destination);
                        }

                        //  Create a Solution Object describing the project and its components.
                        sln.AbsolutePathOfSources = expandedSources;
                        // The output name starts as default.exe until a build stores another.
                        sln.AbsolutePathOfBinFolder = binDir.FullName;
                        sln.NameOfOutputBinary = "default.exe";

                        solution = sln;

                        if (Solution.CreateSolution(pathProj, sln))
                        {
                            // The caller reads the flag after the dialog returns, so setting it
                            // after Close still takes effect. Only this path closes with OK; after
                            // the message below the dialog stays open for a retry.
                            DialogResult = DialogResult.OK;
                            Close();
                            createdSuccesfully = true;
                        }
                        else
                        {
                            MessageBox.Show("Failed To Create Solution! Application Will Close! Please Review The Log",
                                            "Application Error",
                                             MessageBoxButtons.OK,
                                             MessageBoxIcon.Hand);

                            // Exit is requested with a CancelEventArgs, whose Cancel flag reports
                            // whether a form vetoed the exit; the flag is then set false.
                            Application.Exit(new System.ComponentModel.CancelEventArgs());
                            createdSuccesfully = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception is logged before the message, so the log exists when the
                        // user is told to read it. Close then ends the dialog without OK.
                        ExceptionPrinter.Print(ex);

                        MessageBox.Show("Something Went Clearly Wrong During The Project Creation Process. Everything Will Close! Please Review The Handy Log File In The Application's Directory. If It Is Not There--Please Contact Your Local Emergency Center!",
                            "Oh Dear Something Went Wrong",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Hand);

                        Close();
                        createdSuccesfully = false;
                    }
                }
                else
                {
                    createdSuccesfully = false;
                    // The condition above does not tell its two checks apart, so one message
                    // covers both; the dialog stays open for another try.
                    ExceptionPrinter.Print(new NothingToWorryAboutException("Project Already Exists In The Selected Project Directory Or No Sources Were Added!"));
                    MessageBox.Show("Error Project Already Exists With That Name! Please Retry With A Different Solution Name Or Try A Different Project Location! This Error Could Also Mean That You Have No Sources Added! Please Create One! If The Error Continues To Manifest Itself To The Program. It Might Be Time To Ask Someone Who Knows About These Stick Situations.",
                                        "Error In Creating Project!",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Hand);
                }
            }
            // Redo
            else if (dlgRst == System.Windows.Forms.DialogResult.No)
            {
                // The dropped files are forgotten, so a later OK starts from an empty list.
                sourcesList.Clear();
                // Closes with Retry, so the caller can tell the user chose to start over.
                DialogResult = DialogResult.Retry;
            }
            
        }

        /// <summary>
        /// The button also carries DialogResult Cancel, so a modal showing ends with Cancel.
        /// </summary>
        private void cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        
        private void NewProjectDialog_Load(object sender, EventArgs e)
        {
        }

        private void sourcePanel_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops are accepted; any other data leaves the effect at None, so the drop
            // is refused.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
        }

        private void sourcePanel_DragDrop(object sender, DragEventArgs e)
        {
            // Except returns distinct items in order of first appearance, so a path repeated
            // within one drop is also added only once.
            String[] paths = e.Data.GetData(DataFormats.FileDrop) as String[];
            // A file dropped twice is listed and copied once.
            sourcesList.AddRange(paths.Except(sourcesList).ToList());
        }

        /// <summary>
        /// Full paths of the dropped files, in drop order; cleared when the user answers No.
        /// </summary>
        private List<string> sourcesList;
    }
}
