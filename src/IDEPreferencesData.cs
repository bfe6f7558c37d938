using System;
using System.Collections.Generic;
using System.Drawing;
using System.Security.AccessControl;
using System.Text;
using System.Windows.Forms;
using Microsoft.WindowsAPICodePack.Shell;

namespace NASM_Develop_IDE
{
    /// <summary>
    /// IDEPreferencesData Class
    /// Form Used For The Purpose Of Building Single Binarys (.COM) From User Specified Source Files.
    /// </summary>
    public partial class IDEPreferencesData : GlassForm
    {
        // Memeber Variables
        private Solution solution;
        /// <summary>
        /// Compile replaces this builder through its out argument on each build, so callers should
        /// read Output after the dialog closes rather than keep an earlier reference.
        /// </summary>
        private StringBuilder output;

        // Constructor
        public IDEPreferencesData(Solution solution)
        {
            this.output = new StringBuilder();
            // This check must come before InitializeComponent, so a null solution throws before
            // any control is created.
            if (solution == null)
            {
                throw new ArgumentNullException("Argument 'solution' Is Not Pointing To A Valid Object!");
            }
            this.solution = solution;
            this.InitializeComponent();
            TextBoxHighlighter.Highlight(this.binaryOutput, "Enter Output Name (e.g. google.COM)");
            this.AeroGlassCompositionChanged += this.BuildDialog_AeroGlassCompositionChanged;
            if (GlassForm.AeroGlassCompositionEnabled)
            {
                this.ExcludeControlFromAeroGlass(this.panel);
            }
            else
            {
                this.BackColor = Color.Aqua;
            }
        }

        /// <summary>
        /// The panel is excluded again after every composition change so it stays opaque over the
        /// glass. Without glass the whole form falls back to Aqua.
        /// </summary>
        private void BuildDialog_AeroGlassCompositionChanged(object sender, AeroGlassCompositionChangedEventArgs e)
        {
            if (e.GlassAvailable)
            {
                this.ExcludeControlFromAeroGlass(this.panel);
                this.Invalidate();
            }
            else
            {
                this.BackColor = Color.Aqua;
            }

        }

        // Accessor
        public StringBuilder Output
        {
            get { return this.output; }
        }

        private void buildButton_Click(object sender, EventArgs e)
        {
            // Runs before compiling, so the bin folder is cleared ahead of each build.
            NASMBuilder.Clean(this.solution.AbsolutePathOfBinFolder);
            this.solution.NameOfOutputBinary = this.binaryOutput.Text;
            // Each path is quoted on its own and followed by a space. With no sources the string
            // stays empty and nasm reports that no input file was given.
            string sourceFiles = "";
            foreach (string pathToSource in this.solution.AbsolutePathOfSources)
            {
                sourceFiles += "\"" + pathToSource + "\" ";
            }
            // Quotes are stripped so the name cannot close the quoted -o path early.
            string binaryName = this.binaryOutput.Text.Replace("\"", "");
            // With one source C:\p\a.asm, bin folder C:\p\bin and name x.COM the arguments are: -f
            // bin "C:\p\a.asm" -o "C:\p\bin\x.COM".
            NASMBuilder.Compile("-f bin " + sourceFiles + "-o \"" + this.solution.AbsolutePathOfBinFolder + System.IO.Path.DirectorySeparatorChar + binaryName + "\"",
                                                                                                        out this.output);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
