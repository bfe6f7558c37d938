using System;
using System.Drawing;
using System.Windows.Forms;

namespace NASM_Develop_IDE
{
    static class TextBoxHighlighter
    {
        /// <summary>
        /// Shows the hint in grey inside the box while it is empty and unfocused, without putting
        /// it into Text. The label is disabled, so a click on it reaches the box.
        /// </summary>
        public static void Highlight(TextBox box, string hint)
        {
            Label label = new Label();
            label.Text = hint;
            label.ForeColor = Color.Gray;
            label.BackColor = box.BackColor;
            label.Dock = DockStyle.Fill;
            label.Enabled = false;
            box.Controls.Add(label);

            box.GotFocus += (sender, e) => label.Visible = false;
            box.LostFocus += (sender, e) => label.Visible = box.Text.Length == 0;
            box.TextChanged += (sender, e) => label.Visible = box.Text.Length == 0 && !box.Focused;
        }
    }
}
