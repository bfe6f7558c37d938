/*
 * Dialog that lets the user pick a script type, edit a PowerShell build script in a Scintilla
 * editor, and run it to compile and link the solution. Choosing the first combo entry configures
 * the editor and loads a default script. Build writes the editor text to a randomly named .ps1
 * file in the temp folder and derives one .obj path per source in the bin folder. It passes the
 * sources, the objects and the output path to NASMBuilder.BuildFromScript. The returned text is
 * kept for BuildOutput, the solution's output name is set and UpdateSolution is called, and the
 * temp script is deleted before the dialog closes with OK.
 */
using System;
using System.Windows.Forms;
using Microsoft.WindowsAPICodePack.Shell;
using ScintillaNET;
using System.Drawing;
using System.IO;
using System.Collections.Generic;
using System.Management.Automation;
using System.Security.Cryptography;

namespace NASM_Develop_IDE
{
    public partial class CustomScriptDialog : GlassForm
    {
        private Solution solution;
        private string output;

        public CustomScriptDialog(Solution solution)
        {
            if (solution == null)
                throw new ArgumentNullException("Solution must not be null!");
            
            InitializeComponent();
            
            // The editor is created here rather than in InitializeComponent and is added to the
            // panel by hand. Its bounds fill the gap between the combo box (which ends at y=51)
            // and the bottom row (which starts at y=459): 58 + 395 = 453.
            this.scriptEditor = new ScintillaNET.Scintilla();
            this.scriptEditor.Location = new System.Drawing.Point(9, 58);
            this.scriptEditor.Size = new System.Drawing.Size(625, 395);
            
            this.panel.Controls.Add(this.scriptEditor);

            this.solution = solution;

            TextBoxHighlighter.Highlight(binaryOutputName, "Enter Binary Output Name (This Field Is Optional In Case Project Cannot Find Output Name)");

            // Same glass handling as the other dialogs: with glass, only the panel is excluded;
            // without glass, the form turns aqua.
            AeroGlassCompositionChanged += CustomScriptDlg_AeroGlassCompositionChanged;

            if (GlassForm.AeroGlassCompositionEnabled)
            {
                ExcludeControlFromAeroGlass(panel);
            }
            else
            {
                BackColor = System.Drawing.Color.Aqua;
            }
        }

        void CustomScriptDlg_AeroGlassCompositionChanged(object sender, AeroGlassCompositionChangedEventArgs e)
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

        private void scriptType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // PowerShell is the only list entry, at index 0. DropDownList style means no free text
            // can be committed.
            int selectionIndex = this.scriptType.SelectedIndex;

            // Powershell!
            if (selectionIndex == 0)
            {
                // Setup the Powershell Script
                this.scriptEditor.Margins[0].Width = 20;
                // Margin 1 becomes a 32-pixel symbol margin, and marker 1 is drawn there as red
                // arrows.
                this.scriptEditor.Margins[1].Width = 32;
                this.scriptEditor.Margins[1].IsMarkerMargin = true;
                this.scriptEditor.Margins[1].Type = ScintillaNET.MarginType.Symbol;
                this.scriptEditor.Markers[1].Symbol = ScintillaNET.MarkerSymbol.Arrows;
                this.scriptEditor.Markers[1].ForeColor = Color.Red;
                // Configure applies the custom file and the language set on the two lines above,
                // so it comes after them.
                this.scriptEditor.ConfigurationManager.CustomLocation = "Powershell.xml";
                this.scriptEditor.ConfigurationManager.Language = "bash";
                this.scriptEditor.ConfigurationManager.Configure();

                // Load the default Powershell Script
                this.scriptEditor.Text = @"#Note: Script can be modified but do not modify function declaration or command line arguments.


function Compile([string[]]$i, [string[]]$o)
{
    $count = $i.length
    $count2 = $o.length
    if ($count.Equals($count2))
    {
        for($index = 0; $index -lt $count; $index++)
        {
            (nasm -fwin32 -o $o[$index] $i[$index] )  2>&1  | foreach-object {$_.ToString()} | tee -variable err
            echo $err
        }
        
    }
}

function Link([string[]]$objs, [string]$o)
{
    $objects = @()
    foreach($obj in $objs)
    {
        $objects += $obj
    }
    (gcc $objects -o $o) 2>&1  | foreach-object {$_.ToString()} | tee -variable err
    echo $err
}

if ($args.Count.Equals(3))
{
    if ($args[0].Count.Equals($args[1].Count))
    {
        
        Compile $args[0] $args[1]
        Link $args[1] $args[2]
    }
    else
    {
        echo ""Argument 1 and Argument 2 Must Have The Same Array Size!""
    }
}
else
{
    echo ""Invalid amount of arguments""
}
";
                this.scriptEditor.Styles[2].ForeColor = Color.Green;
            }
        }

        private void scriptEditor_TextChanged(object sender, EventArgs e)
        {

        }

        private void scriptEditor_KeyUp(object sender, KeyEventArgs e)
        {
            
        }

        /// <summary>
        /// Text returned by the last script build; null until Build has run.
        /// </summary>
        public string BuildOutput
        {
            get { return output; }
        }

        private void build_Click(object sender, EventArgs e)
        {
            // Clean's result only decides what is written to the console (an empty line on
            // success); the build goes on either way.
            Console.WriteLine(NASMBuilder.Clean(solution.AbsolutePathOfBinFolder) ? "" : "Failed To Build Before Cleaning");

            if (this.scriptType.SelectedIndex == 0)
            {
                // Save the text from the editor to a temp file.
                string path = System.IO.Path.GetTempPath();
                // A fresh random name for each build, so scripts in the shared temp folder do not
                // collide.
                string name = getRandomName();

                // The writer is disposed before the script runs, so the file is flushed and closed
                // by the time BuildFromScript reads it.
                using (StreamWriter sw = new StreamWriter(path + name))
                {
                    sw.Write(scriptEditor.Text);
                }

                //Create an array of object files.
                List<string> pathOfObjects = new List<string>();
                // For example, C:\P\main.asm with the bin folder C:\P\bin gives C:\P\bin\main.obj.
                // The two arrays stay index-aligned, which the default script checks by comparing
                // their counts.
                solution.AbsolutePathOfSources.ForEach((source) =>
                {
                    pathOfObjects.Add(solution.AbsolutePathOfBinFolder + System.IO.Path.DirectorySeparatorChar + System.IO.Path.GetFileNameWithoutExtension(source) + ".obj");
                });

                // Build the project. An empty name builds default.exe, the name stored below.
                this.output = NASMBuilder.BuildFromScript(path + name, solution.AbsolutePathOfSources.ToArray(), 
                    pathOfObjects.ToArray(), solution.AbsolutePathOfBinFolder + System.IO.Path.DirectorySeparatorChar + (this.binaryOutputName.Text != "" ? this.binaryOutputName.Text : "default.exe"));

                // The stored name gets .exe appended unless it already ends with it; for example,
                // app becomes app.exe and app.exe stays unchanged.
                if (this.binaryOutputName.Text != "")
                {
                    solution.NameOfOutputBinary = binaryOutputName.Text.EndsWith(".exe") ? binaryOutputName.Text
                                                                                         : binaryOutputName.Text + ".exe";
                }
                else
                {
                    solution.NameOfOutputBinary = "default.exe";
                }

                // Called after NameOfOutputBinary is set, so the solution is updated with the new
                // binary name.
                solution.UpdateSolution();

                // A failed delete only writes to the console; the dialog still closes with OK.
                try
                {
                    File.Delete(path + name);
                }
                catch
                {
                    Console.Write("Failed To Delete Temp File!");
                }

                // Only a build closes the dialog with OK; without a script type it stays open.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                // Reached when the combo box has no selection, i.e. SelectedIndex is -1.
                MessageBox.Show("Please select a valid script type!",
                    "What the!",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Takes 50 non-zero random bytes and writes them as hex with the dashes removed, giving
        /// 100 hex characters followed by .ps1.
        /// </summary>
        private string getRandomName()
        {
            RandomNumberGenerator randGenerator = RandomNumberGenerator.Create();

            byte[] rand = new byte[50];
            randGenerator.GetNonZeroBytes(rand);

            return BitConverter.ToString(rand).Replace("-", "") + ".ps1";
        }

        /// <summary>
        /// The button also carries DialogResult Cancel, so a modal showing ends with Cancel.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
