/*
 * Dialog that asks for a COM output file name and assembles all of the solution's sources into one
 * flat binary. The constructor stores the solution and sets up glass handling. The Build click
 * empties the bin folder, records the typed name on the solution, then calls NASMBuilder.Compile;
 * Compile's out argument replaces the builder that Output returns. The Build button carries
 * DialogResult OK, so a modal showing ends once the click handler returns.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Microsoft.WindowsAPICodePack.Shell;

namespace NASM_Develop_IDE
{
    public partial class COMBuildDialog : GlassForm
    {
        private Solution solution;
        private StringBuilder output;

        public COMBuildDialog(Solution solution)
        {
            // Created before the null check, so Output returns an empty builder until a build has
            // run.
            output = new StringBuilder();

            if (solution == null)
            {
                throw new ArgumentNullException("Argument \'solution\' Is Not Pointing To A Valid Object!");
            }
            
            this.solution = solution;
            InitializeComponent();

            TextBoxHighlighter.Highlight(binaryOutput, "Enter Output Name (e.g. google.COM)");

            AeroGlassCompositionChanged += BuildDialog_AeroGlassCompositionChanged;

            // With glass on, only the panel is kept out of the glass area; without glass, the form
            // itself takes the panel's aqua colour.
            if (GlassForm.AeroGlassCompositionEnabled)
            {
                ExcludeControlFromAeroGlass(panel);
            }
            else
            {
                BackColor = System.Drawing.Color.Aqua;
            }
        }

        /// <summary>
        /// Repeats the constructor's choice whenever composition is toggled; Invalidate repaints so
        /// the change shows at once.
        /// </summary>
        void BuildDialog_AeroGlassCompositionChanged(object sender, AeroGlassCompositionChangedEventArgs e)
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

        public StringBuilder Output
        {
            get { return output; }
        }

        private void buildButton_Click(object sender, EventArgs e)
        {
            // Clean runs on the bin folder before anything else, and its return value is not
            // checked here.
            NASMBuilder.Clean(solution.AbsolutePathOfBinFolder);

            // The name is stored exactly as typed, with no extension added, and the same text is
            // used in the -o path below.
            solution.NameOfOutputBinary = binaryOutput.Text;

            String sources = "";

            foreach (String source in solution.AbsolutePathOfSources)
                sources += ("\"" + source + "\" ");

            // Each source is quoted on its own and followed by a space. For example, a.asm and
            // b.asm give -f bin "a.asm" "b.asm" -o "bin\x.COM".
            NASMBuilder.Compile("-f bin " + sources + "-o \"" +
                 solution.AbsolutePathOfBinFolder + System.IO.Path.DirectorySeparatorChar + binaryOutput.Text + "\"", out this.output);
        }
    }
}
