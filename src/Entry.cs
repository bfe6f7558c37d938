/*
 * Runs the assembler and linker as child processes, runs a PowerShell build script, empties a
 * build folder, and hosts the assembly editors. NASMBuilder starts nasm or gcc with a caller-built
 * argument string and returns their standard output followed by their standard error as text. It
 * can instead pass source paths, object paths and an output path to a script in a fresh runspace,
 * and it deletes the top-level files of a bin folder. NasmEditTabList keeps a TabControl of
 * Scintilla editors and a dictionary that maps each editor to its file path. Lookups by name use
 * the tab titles and the dictionary holds paths, so adding, renaming, removing and clearing tabs
 * must update both together. Error marks are marker 1 on 1-based line numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ScintillaNET;
using System.IO;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Drawing;
using System.Text;

using System.Security.Authentication;
using System.Diagnostics;

namespace NASM_Develop_IDE
{
    /// <summary>
    /// Static helper with no shared state, so each build step is an independent call.
    /// </summary>
    static class NASMBuilder
    {
        /// <summary>
        /// Returns true whenever nasm started and both streams were read, whatever nasm's exit
        /// code, so a failed assembly still gives true and must be judged from the text. False with
        /// a null builder comes back only when something throws, for example when nasm cannot be
        /// found.
        /// </summary>
        public static bool Compile(string arguments, out System.Text.StringBuilder compileOutput)
        {
            try
             {
                compileOutput = new System.Text.StringBuilder();
                // The bare name "nasm" is left to the operating system's executable search,
                // because shell execution is turned off below.
                System.Diagnostics.ProcessStartInfo processInfo = new System.Diagnostics.ProcessStartInfo("nasm");
                processInfo.Arguments = arguments;
                processInfo.RedirectStandardOutput = true;
                processInfo.RedirectStandardError = true;
                // Redirecting the streams requires UseShellExecute to be false; with it true,
                // Process.Start throws instead.
                processInfo.UseShellExecute = false;
                processInfo.CreateNoWindow = true;
                var process = System.Diagnostics.Process.Start(processInfo);
                // Standard error is read in the background while standard output is read to the
                // end, so a tool that fills either pipe cannot stall both processes.
                var standardErrorReader = process.StandardError.ReadToEndAsync();
                string standardOutText = process.StandardOutput.ReadToEnd();
                string standardErrorText = standardErrorReader.Result;
                // Waiting comes after both streams reached their end, and the exit code is not
                // read.
                process.WaitForExit();
                process.Dispose();

                // Both streams are kept, standard output first. A silent run still yields a
                // single newline, never an empty builder.
                if (standardOutText.Length != 0)
                    compileOutput.Append(standardOutText);
                if (standardErrorText.Length != 0)
                    compileOutput.Append(standardErrorText);
                else if (standardOutText.Length == 0)
                    compileOutput.Append("\n");

                return true;
            }
            catch
            {
                // An out parameter must be assigned on every path, so failure reports null and
                // callers must test the returned bool before using the builder.
                compileOutput = null;
                return false;
            }
        }

        /// <summary>
        /// Returns one line for each non-null result's ToString. An exception thrown by Invoke
        /// becomes a single line holding its message, so the returned text does not say whether the
        /// script failed.
        /// </summary>
        public static string BuildFromScript(string filename, string[] nasmSource, string[] objects, string output)
        {
            Runspace runSpace = System.Management.Automation.Runspaces.RunspaceFactory.CreateRunspace();
            runSpace.Open();
            var pipeline = runSpace.CreatePipeline();
            // With isScript set to false, filename is taken as a command name or path and not as
            // script text.
            Command command = new Command(filename, false);
            // A null parameter name makes each value positional, in the order sources, objects,
            // output; each array goes in as one argument.
            command.Parameters.Add(new CommandParameter(null, nasmSource));
            command.Parameters.Add(new CommandParameter(null, objects));
            command.Parameters.Add(new CommandParameter(null, output));
            pipeline.Commands.Add(command);
            // The empty collection is created before Invoke so the catch block has somewhere to
            // add the error message.
            var results = new System.Collections.ObjectModel.Collection<PSObject>();
            try
            {
                results = pipeline.Invoke();
            }
            catch (Exception e)
            {
                results.Add(new PSObject(e.Message));
            }
            // Close runs after Invoke whether Invoke returned or threw, because the catch swallows
            // the exception.
            runSpace.Close();
            StringBuilder stringBuilder = new StringBuilder();
            foreach (PSObject result in results)
            {
                if (result != null)
                {
                    stringBuilder.AppendLine(result.ToString());
                }
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Same contract as Compile, but for gcc. For example, if gcc prints nothing to standard
        /// output and an error to standard error, the builder holds only the error text and true is
        /// still returned.
        /// </summary>
        public static bool Link(string arguments, out System.Text.StringBuilder linkOutput)
        {
            try
            {
                linkOutput = new System.Text.StringBuilder();
                System.Diagnostics.ProcessStartInfo processInfo = new System.Diagnostics.ProcessStartInfo("gcc");
                processInfo.Arguments = arguments;
                processInfo.RedirectStandardOutput = true;
                processInfo.RedirectStandardError = true;
                processInfo.UseShellExecute = false;
                processInfo.CreateNoWindow = true;
                var process = System.Diagnostics.Process.Start(processInfo);
                // Standard error is read in the background, as in Compile, so a linker that
                // writes a lot of errors cannot stall here.
                var standardErrorReader = process.StandardError.ReadToEndAsync();
                string standardOutText = process.StandardOutput.ReadToEnd();
                string standardErrorText = standardErrorReader.Result;
                process.WaitForExit();
                process.Dispose();

                // Both streams are kept, standard output first, and an empty run gives a single
                // newline.
                if (standardOutText.Length != 0)
                    linkOutput.Append(standardOutText);
                if (standardErrorText.Length != 0)
                    linkOutput.Append(standardErrorText);
                else if (standardOutText.Length == 0)
                    linkOutput.Append("\n");

                return true;
            }
            catch
            {
                linkOutput = null;
                return false;
            }
        }

        /// <summary>
        /// A null or missing path throws ArgumentException instead of returning false. Otherwise
        /// only the files directly inside binPath are deleted, and subfolders and their contents
        /// are kept.
        /// </summary>
        public static bool Clean(string binPath)
        {
            if (binPath == null || !Directory.Exists(binPath))
            {
                throw new ArgumentException("Either path is null or it does not exist!");
            }
            else
            {
                try
                {
                    DirectoryInfo info = new DirectoryInfo(binPath);

                    var files = info.GetFiles();
                    for (int i = 0; i < files.Length; i++)
                    {
                        try
                        {
                            files[i].Delete();
                            files[i] = null;
                        }
                        catch
                        {
                            // Deleting stops at the first file that cannot be removed, and Clean
                            // returns false. Files after it, and every subfolder, are left in
                            // place.
                            return false;
                        }
                    }

                    GC.Collect();
                    return true;
                }
                catch
                {
                    // False comes back here when listing the folder fails.
                    return false;
                }

            }

        }
    }

    /// <summary>
    /// The Obsolete attribute has its error flag set, so any code that names this class fails to
    /// compile. It is a RichTextBox editor that colours keywords and marks lines with an underline
    /// plus a colour.
    /// </summary>
    [Obsolete("This is class was originally supposed to be the control for NASM editing but since Scintilla is far a better control and allows for better configuration. This class is depecrated but will remain her until further notice.",true)]
    public class NASMEdit : UserControl
    {
        /// <summary>
        /// The only child control, created in InitializeComponent; every method works on its Lines
        /// and selection.
        /// </summary>
        private System.Windows.Forms.RichTextBox editor;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first, because editor is null until it does. The header set
        /// last replaces any earlier text.
        /// </summary>
        public NASMEdit(string author = "Mr. No Jobs") {
            InitializeComponent();
            editor.WordWrap = false;
            editor.Font = new System.Drawing.Font("Consolas", 10F, editor.Font.Style, System.Drawing.GraphicsUnit.Point);
            editor.AcceptsTab = true;
            editor.Focus();
            
            this.editor.Text = "; Author: " + author + "\n;Created On: " + DateTime.Now.ToString();
        }
       

        /// <summary>
        /// Runs after Return, Space or Tab is released on non-empty text and scans the whole text
        /// again each time. Each match is selected and, if not yet blue, coloured blue. The caret
        /// then goes back to its saved position and the caret colour is set to black, so new typing
        /// is not blue.
        /// </summary>
        private void editor_KeyUp(object sender, KeyEventArgs e)
        {
            if (editor.Text != string.Empty && (e.KeyCode == Keys.Return || e.KeyCode == Keys.Space || e.KeyCode == Keys.Tab))
            {
                // Each word is wrapped in \b, so "mov" matches but "movzx" does not. The section
                // entries contain a space and a dot, so their boundaries apply only before
                // "section" and after the last word.
                System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"\bmov\b|\beax\b|\bebx\b|\becx\b|\bedx\b|\bax\b|\bbx\b|\bcx\b|\bdx\b|\bal\b|\bah\b|\besp\b|" +
                                                                                                        @"\bcmp\b|\bjmp\b|\bje\b|\bsection .text\b|\bsection .data\b|\bsection .bss\b|\bdword\b|\bdb\b|\bdd\b|" +
                                                                                                        @"\blodsb\b|\bpush\b|\bpop\b|\bret\b|\bpusha\b|\bpopa\b|\besi\b|\bcall\b|\bglobal\b|\bextern\b|\bxor\b");
                System.Text.RegularExpressions.MatchCollection matches = regex.Matches(this.editor.Text);

                // Matches that are already blue are skipped, and only the caret is put back.
                foreach(System.Text.RegularExpressions.Match match in matches)
                {
                    int x = this.editor.SelectionStart;
                    this.editor.Select(match.Index, match.Length);
                    if (this.editor.SelectionColor != System.Drawing.Color.Blue)
                    {
                        this.editor.SelectionColor = System.Drawing.Color.Blue;
                        this.editor.SelectionStart = x;
                        this.editor.SelectionColor = System.Drawing.Color.Black;
                    }
                    else
                    {
                        this.editor.SelectionStart = x;
                    }
                }
                editor.Focus();
            }
        }

        /// <summary>
        /// line is 1-based. The whole line is underlined in red unless isWarningOrError finds it
        /// already marked, in which case nothing changes. That check runs first, so a line of 0 or
        /// less throws from isWarningOrError. Example: setError(3) reads Lines[2] and selects from
        /// the first character of that line for its full length.
        /// </summary>
        public void setError(int line) {
            if (!isWarningOrError(line))
            {
                if (!(line > 0))
                {
                    throw new ArgumentException();
                }
                else
                {

                    List<string> lines = editor.Lines.ToList();
                    // A line past the last one throws ArgumentOutOfRangeException from the list
                    // indexer.
                    string error_code = lines[line - 1];

                    //Reset start and length
                    int start = editor.GetFirstCharIndexFromLine(line - 1);
                    int length = error_code.Length;
                    int x = editor.SelectionStart;

                    //Select Text
                    editor.Select(start, length);

                    //Make Text Viable
                    editor.SelectionFont = new System.Drawing.Font(editor.SelectionFont, System.Drawing.FontStyle.Underline);
                    editor.SelectionColor = System.Drawing.Color.Red;
                    // Select with length 0 puts the caret back where it was, with nothing
                    // selected.
                    editor.Select(x, 0);
                }
            }
        }
        /// <summary>
        /// Acts only on a line that is already marked, and sets that line's font back to regular.
        /// </summary>
        public void disableError(int line)
        {
            if (isWarningOrError(line))
            {
                if (!(line > 0))
                {
                    throw new ArgumentException();
                }
                else
                {

                    List<string> lines = editor.Lines.ToList();
                    string error_code = lines[line - 1];

                    //Reset start and length
                    int start = editor.GetFirstCharIndexFromLine(line - 1);
                    int length = error_code.Length;
                    int x = editor.SelectionStart;

                    //Select Text
                    editor.Select(start, length);

                    //Cancel Text
                    editor.SelectionFont = new System.Drawing.Font(editor.SelectionFont, System.Drawing.FontStyle.Regular);
                    editor.SelectionStart = x;
                }
            }
        }
        /// <summary>
        /// Same steps as setError, but the line is underlined in green.
        /// </summary>
        public void setWarning(int line)
        {
            if (!isWarningOrError(line))
            {
                if (!(line > 0))
                {
                    throw new ArgumentException();
                }
                else
                {

                    List<string> lines = editor.Lines.ToList();
                    string error_code = lines[line - 1];

                    //Reset start and length
                    int start = editor.GetFirstCharIndexFromLine(line - 1);
                    int length = error_code.Length;
                    int x = editor.SelectionStart;

                    //Select Text
                    editor.Select(start, length);

                    //Make Text Viable
                    editor.SelectionFont = new System.Drawing.Font(editor.SelectionFont, System.Drawing.FontStyle.Underline);
                    editor.SelectionColor = System.Drawing.Color.Green;
                    editor.Select(x, 0);
                }
            }
        }
        /// <summary>
        /// Acts only on a marked line, red or green, and removes the underline from the whole line.
        /// </summary>
        public void disableWarning(int line)
        {
            if (isWarningOrError(line))
            {
                if (!(line > 0))
                {
                    throw new ArgumentException();
                }
                else
                {

                    List<string> lines = editor.Lines.ToList();
                    string error_code = lines[line - 1];

                    //Reset start and length
                    int start = editor.GetFirstCharIndexFromLine(line - 1);
                    int length = error_code.Length;
                    int x = editor.SelectionStart;

                    //Select Text
                    editor.Select(start, length);

                    //Cancel Text
                    editor.SelectionFont = new System.Drawing.Font(editor.SelectionFont, System.Drawing.FontStyle.Regular);
                    editor.SelectionStart = x;
                    editor.SelectionColor = System.Drawing.Color.Black;
                }
            }
        }
        /// <summary>
        /// A line counts as marked only if its whole selected range is underlined and red or green.
        /// A true result puts the caret back; the callers that go on after a false result make
        /// their own selection.
        /// </summary>
        private bool isWarningOrError(int line)
        {
            if (!(line > 0))
            {
                throw new ArgumentException();
            }
            else
            {

                List<string> lines = editor.Lines.ToList();
                string error_code = lines[line - 1];

                //Reset start and length
                int start = editor.GetFirstCharIndexFromLine(line - 1);
                int length = error_code.Length;
                int x = editor.SelectionStart;

                //Select Text
                editor.Select(start, length);

                //Find
                if (editor.SelectionFont.Underline && (editor.SelectionColor == System.Drawing.Color.Red || editor.SelectionColor == System.Drawing.Color.Green))
                {
                    editor.SelectionStart = x;
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }// End
        /// <summary>
        /// Replaces all text, header included; colouring waits for the next key release or
        /// ForceHighlight.
        /// </summary>
        public void ChangeDefaultText(string newText)
        {
            this.editor.Text = newText;
        }
        /// <summary>
        /// Starts the colouring pass by acting as if Return had been released.
        /// </summary>
        public void ForceHighlight()
        {
            editor_KeyUp(this, new KeyEventArgs( Keys.Return));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The editor fills the control, and its KeyUp event drives colouring.
        /// </summary>
        private void InitializeComponent()
        {
            this.editor = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            this.editor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editor.Location = new System.Drawing.Point(0, 0);
            this.editor.Name = "editor";
            this.editor.Size = new System.Drawing.Size(150, 150);
            this.editor.TabIndex = 0;
            this.editor.Text = "";
            this.editor.KeyUp += new KeyEventHandler(editor_KeyUp);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.editor);
            this.Name = "NASMEdit";
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Each tab page holds exactly one Scintilla as Controls[0], and every lookup here relies on
    /// that. Tab titles are file names and the dictionary values are full paths.
    /// </summary>
    public class NasmEditTabList : UserControl
    {
        /// <summary>
        /// Maps editor to file path. AddTab(string) stores the path with ".asm" appended when the
        /// file name lacks it.
        /// </summary>
        private Dictionary<ScintillaNET.Scintilla, string> _tabs;
        private TabControl tabs;
        
        /// <summary>
        /// Ctrl+N does nothing while this is null.
        /// </summary>
        private Solution _solution; public Solution Solution { get => _solution; set => _solution = value; }

        private IContainer components = null;

        public NasmEditTabList()
        {
            InitializeComponent();
            this._tabs = new Dictionary<ScintillaNET.Scintilla, string>();
        }

        /// <summary>
        /// Returns the live dictionary rather than a copy, so callers who change it lose step with
        /// the tab pages.
        /// </summary>
        public Dictionary<ScintillaNET.Scintilla, string> Tabs
        {
            get
            {
                return this._tabs;
            }

        }

        /// <summary>
        /// Goes over a snapshot list of the keys, so the action may add or remove tabs without
        /// breaking the loop.
        /// </summary>
        public void Foreach(Action<ScintillaNET.Scintilla> a)
        {
            this._tabs.Keys.ToList().ForEach(obj => a(obj));
        }

        /// <summary>
        /// The dictionary entry is found through the page's editor, so it is removed before the
        /// page. An index out of range throws from TabPages before anything changes.
        /// </summary>
        public void RemoveTab(int index)
        {
            this._tabs.Remove(tabs.TabPages[index].Controls[0] as ScintillaNET.Scintilla);
            this.tabs.TabPages.RemoveAt(index);
        }
        /// <summary>
        /// The error flag makes any call to this overload a compile error.
        /// </summary>
        [Obsolete("Just Do Not Use It; Thought I Needed But The Other Overload Does A Better Job In My Opinion!",true)]
        public void AddTab(string nameOfSource, string author = "Mr. No Jobs")
        {
            ScintillaNET.Scintilla box = new ScintillaNET.Scintilla();
            box.Margins[0].Width = 15;
            box.Margins[1].Width = 15;
            box.ConfigurationManager.CustomLocation = "nasm.xml";
            box.ConfigurationManager.Language = "asm";
            box.ConfigurationManager.Configure();
            TabPage page;
            if (!nameOfSource.EndsWith(".asm"))
            {
                page = new TabPage(nameOfSource + ".asm");
            }
            else
            {
                page = new TabPage(nameOfSource);
            }

            box.Text = "; Author: " + author + "\n;Created On: " + DateTime.Now.ToString();
            box.Dock = DockStyle.Fill;
            page.Controls.Add(box);
            tabs.TabPages.Add(page);
            _tabs.Add(box, nameOfSource + ".asm");
        }
        /// <summary>
        /// The file must exist and be readable, or File.Open throws and no tab is added. Example:
        /// for "src/boot" the tab title is "boot.asm" and the stored path is "src/boot.asm", while
        /// the text is read from "src/boot".
        /// </summary>
        public void AddTab(string pathOfSource)
        {
            ScintillaNET.Scintilla box = new ScintillaNET.Scintilla();
            box.Margins[0].Width = 20;
            box.Margins[1].Width = 32;
            // Margin 1 shows markers as symbols, and marker 1 is drawn as red arrows; SetErrorAt
            // and RemoveErrorAt use that marker.
            box.Margins[1].IsMarkerMargin = true;
            box.Margins[1].Type = ScintillaNET.MarginType.Symbol;
            box.Markers[1].Symbol = ScintillaNET.MarkerSymbol.Arrows;
            box.Markers[1].ForeColor = System.Drawing.Color.Red;
            box.ConfigurationManager.CustomLocation = "nasm.xml";
            box.ConfigurationManager.Language = "asm";
            box.Scrolling.ScrollBars = ScrollBars.Both;
            box.Scrolling.XOffset = 5;
            // Configure runs after CustomLocation and Language are set so it loads those settings.
            box.ConfigurationManager.Configure();
            using (var stream = File.Open(pathOfSource, FileMode.Open, FileAccess.Read))
            {
                using(var reader = new StreamReader(stream))
                {
                    string nameOfSource = Path.GetFileName(pathOfSource);
                    TabPage page;
                    if (!nameOfSource.EndsWith(".asm"))
                    {
                        page = new TabPage(nameOfSource + ".asm");
                    }
                    else
                    {
                        page = new TabPage(nameOfSource);
                    }

                    // The placeholder header stays only when the file is empty; any content
                    // replaces it.
                    box.Text = "; Author: Unknown\n;Created On: " + DateTime.Now.ToString();
                    box.Dock = DockStyle.Fill;
                    var text = reader.ReadToEnd();
                    if (text != "")
                    {
                        box.Text = text;
                    }
                   

                    page.Controls.Add(box);
                    tabs.TabPages.Add(page);
                    // The test is on the file name, the same as for the tab title, so the title
                    // and the stored path get the same ".asm" rule.
                    if (!nameOfSource.EndsWith(".asm"))
                    {
                        _tabs.Add(box, pathOfSource +  ".asm");
                    }
                    else
                    {
                        _tabs.Add(box, pathOfSource);
                    }
                }
            }

        }
        /// <summary>
        /// The attribute only warns here. Each call adds another tab titled "Untitled.asm", and
        /// name lookups return the first of them.
        /// </summary>
        [Obsolete("This method is deprecated because its sole purpose is for debugging purposes. The programmer should not use it for non-debugging purposes!",false)]
        public void AddUntitledTab()
        {
            ScintillaNET.Scintilla box = new ScintillaNET.Scintilla();
            box.ConfigurationManager.CustomLocation = "nasm.xml";
            box.ConfigurationManager.Language = "asm";
            box.Margins[0].Width = 15;
            box.Margins[1].Width = 15;
            box.ConfigurationManager.Configure();
            TabPage page = new TabPage("Untitled.asm");
          
            box.Dock = DockStyle.Fill;
            page.Controls.Add(box);
            tabs.TabPages.Add(page);
            _tabs.Add(box, "Untitled.asm");
        }

        /// <summary>
        /// Empties the dictionary and the pages together so they stay in step.
        /// </summary>
        public void ClearTabs()
        {
            this._tabs.Clear();
            this.tabs.TabPages.Clear();
        }
        /// <summary>
        /// Renames every tab whose title equals oldName, so duplicate titles are all renamed.
        /// newName is used as given, with no ".asm" added, and the file on disk is not renamed.
        /// Example: stored "src/a.asm" renamed to "b.asm" becomes "src/b.asm".
        /// </summary>
        public void RenameTab(string oldName, string newName)
        {
            List<TabPage> pages = new List<TabPage>(tabs.TabPages.Cast<TabPage>());
            pages.ForEach(delegate(TabPage page)
            {
                if (page.Text == oldName)
                {
                    // The stored path keeps its folder; only the file name changes.
                    var box = page.Controls[0] as ScintillaNET.Scintilla;
                    // If the stored path has no folder, GetDirectoryName gives an empty string and
                    // the result is just newName.
                    _tabs[box] = Path.Combine(Path.GetDirectoryName(_tabs[box]), newName);
                    page.Text = newName;
                }
            });
        }

        /// <summary>
        /// Same update as the name overload, but for one page; an index out of range throws from
        /// the list.
        /// </summary>
        public void RenameTab(int index,string newName)
        {
            List<TabPage> pages = new List<TabPage>(tabs.TabPages.Cast<TabPage>());
            var box = pages[index].Controls[0] as ScintillaNET.Scintilla;
            _tabs[box] = Path.Combine(Path.GetDirectoryName(_tabs[box]), newName);
            pages[index].Text = newName;
        }

        /// <summary>
        /// line is 1-based and is turned into Scintilla's 0-based line index.
        /// </summary>
        public void SetErrorAt(int tabIndex,int line)
        {
            var box = tabs.TabPages[tabIndex].Controls[0] as Scintilla;
            box.Lines[line - 1].AddMarker(1);
        }
        /// <summary>
        /// Looks the editor up by tab title. If no tab matches, getScintilla gives null and this
        /// call throws NullReferenceException.
        /// </summary>
        public void SetErrorAt(string sourceName, int line)
        {
            var box = getScintilla(sourceName);
            box.Lines[line - 1].AddMarker(1);
        }
        public void RemoveErrorAt(string sourceName, int line)
        {
            var box = getScintilla(sourceName);
            box.Lines[line - 1].DeleteMarker(1);
        }
        /// <summary>
        /// Used by ClearAllError, which passes 1-based lines.
        /// </summary>
        private void RemoveErrorAt(int tabIndex, int line)
        {
            var box = tabs.TabPages[tabIndex].Controls[0] as Scintilla;
            box.Lines[line - 1].DeleteMarker(1);
        }
        /// <summary>
        /// Walks every line of every tab and deletes marker 1. x + 1 is passed because
        /// RemoveErrorAt subtracts 1 again.
        /// </summary>
        public void ClearAllError()
        {
            for (int i = 0; i < tabs.TabCount; i++)
            {
                var box = tabs.TabPages[i].Controls[0] as Scintilla;
                for (int x = 0; x < box.Lines.Count; x++)
                {
                    this.RemoveErrorAt(i, x + 1);
                }
            }
        }
      
        /// <summary>
        /// Returns the editor's current text, including unsaved edits.
        /// </summary>
        public string GetSourceCodeFromTab(string sourceName)
        {
            return getScintilla(sourceName).Text;
        }

        /// <summary>
        /// Returns the first tab whose title exactly matches sourceName, or null when none does.
        /// </summary>
        private Scintilla getScintilla(string sourceName)
        {
            foreach (TabPage tab in tabs.TabPages)
            {
                if (tab.Text == sourceName)
                {
                    return tab.Controls[0] as Scintilla;
                }
            }
            return null;

        }


        private void tabs_DoubleClick(object sender, EventArgs e)
        {
            
        }

        private void tabs_MouseUp(object sender, MouseEventArgs e)
        {
        }
        /// <summary>
        /// Null when no tab is selected or the page has no control. The pair's value is the tab
        /// title, not the stored path held in Tabs.
        /// </summary>
        public KeyValuePair<ScintillaNET.Scintilla, string>? SelectedTab
        {
            get
            {
                if (tabs.SelectedTab != null)
                {
                    if(tabs.SelectedTab.Controls.Count > 0)
                     return new KeyValuePair<ScintillaNET.Scintilla, string>(tabs.SelectedTab.Controls[0] as ScintillaNET.Scintilla, tabs.SelectedTab.Text);
                    else
                        return null;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// On Ctrl+N with a solution loaded, the new file goes into the folder of the first source
        /// path, so that list must not be empty. File.Create overwrites an existing file of the
        /// same name. AddTab then reads the file back, so the tab shows the header written here.
        /// </summary>
        private void tabs_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Control && e.KeyCode == Keys.N && Solution != null)
                {
                    using (NewTabDialog dialog = new NewTabDialog())
                    { 
                        var result = dialog.ShowDialog();
                        if(result == DialogResult.OK)
                        {
                            using(var stream = File.Create(Path.GetDirectoryName(this.Solution.AbsolutePathOfSources[0]) + Path.DirectorySeparatorChar + dialog.SourceName))
                            {
                                using(StreamWriter writer = new StreamWriter(stream))
                                {
                                    // The header spans two lines: a source-name line, then a
                                    // creation-time line.
                                    writer.WriteLine(";Source Name: " + dialog.SourceName + "\n; Created On: " + DateTime.Now.ToString());
                                }
                            }
                            AddTab(Path.GetDirectoryName(Solution.AbsolutePathOfSources[0] ) + Path.DirectorySeparatorChar + dialog.SourceName);

                            this.Solution.AbsolutePathOfSources.Add(Path.GetDirectoryName(Solution.AbsolutePathOfSources[0]) + Path.DirectorySeparatorChar + dialog.SourceName);
                            // The solution is saved only after the file, the tab and the path list
                            // have all been updated. Any exception in these steps is logged and
                            // shown.
                            this.Solution.Save(this);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionPrinter.Print(ex);
                MessageBox.Show(ex.Message, "Source Couldn't Be Added!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
       
        

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The TabControl fills the control, and its DoubleClick, KeyDown and MouseUp events are
        /// wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabs = new System.Windows.Forms.TabControl();
            this.SuspendLayout();
            this.tabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabs.Location = new System.Drawing.Point(0, 0);
            this.tabs.Name = "tabs";
            this.tabs.SelectedIndex = 0;
            this.tabs.Size = new System.Drawing.Size(150, 150);
            this.tabs.TabIndex = 0;
            this.tabs.DoubleClick += new System.EventHandler(this.tabs_DoubleClick);
            this.tabs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tabs_KeyDown);
            this.tabs.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tabs_MouseUp);
            // 
            // NasmEditTabList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.Controls.Add(this.tabs);
            this.Name = "NasmEditTabList";
            this.ResumeLayout(false);

        }
    }



}
