using System.Windows.Forms;

namespace NASM_Develop_IDE
{
    public partial class NewTabDialog : Form
    {
        public NewTabDialog()
        {
            InitializeComponent();

            TextBoxHighlighter.Highlight(sourceName, "Enter Source Name (Extension Is Optional)");
        }

        /// <summary>
        /// The typed name, with ".asm" appended when it does not end in it, as in NewProjectDialog.
        /// </summary>
        public string SourceName
        {
            get { return sourceName.Text.EndsWith(".asm") ? sourceName.Text : sourceName.Text + ".asm"; }
        }
    }
}
