namespace NASM_Develop_IDE
{
    partial class CustomScriptDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.scriptType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buildButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.binaryOutputName = new System.Windows.Forms.TextBox();
            this.panel = new System.Windows.Forms.Panel();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // scriptType
            // 
            this.scriptType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.scriptType.FormattingEnabled = true;
            this.scriptType.Items.AddRange(new object[] {
            "Powershell Script"});
            this.scriptType.Location = new System.Drawing.Point(9, 30);
            this.scriptType.Name = "scriptType";
            this.scriptType.Size = new System.Drawing.Size(625, 21);
            this.scriptType.TabIndex = 0;
            this.scriptType.SelectionChangeCommitted += new System.EventHandler(this.scriptType_SelectionChangeCommitted);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(271, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Select Script Type:";
            // 
            // buildButton
            // 
            this.buildButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buildButton.Location = new System.Drawing.Point(370, 459);
            this.buildButton.Name = "buildButton";
            this.buildButton.Size = new System.Drawing.Size(129, 23);
            this.buildButton.TabIndex = 3;
            this.buildButton.Text = "Build Project Using Script";
            this.buildButton.UseVisualStyleBackColor = true;
            this.buildButton.Click += new System.EventHandler(this.build_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(505, 459);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(129, 23);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // binaryOutputName
            // 
            this.binaryOutputName.Location = new System.Drawing.Point(9, 461);
            this.binaryOutputName.Name = "binaryOutputName";
            this.binaryOutputName.Size = new System.Drawing.Size(355, 20);
            this.binaryOutputName.TabIndex = 5;
            // 
            // panel
            // 
            this.panel.BackColor = System.Drawing.Color.Aqua;
            this.panel.Controls.Add(this.binaryOutputName);
            this.panel.Controls.Add(this.label1);
            this.panel.Controls.Add(this.cancelButton);
            this.panel.Controls.Add(this.scriptType);
            this.panel.Controls.Add(this.buildButton);
            this.panel.Location = new System.Drawing.Point(36, 24);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(644, 491);
            this.panel.TabIndex = 6;
            // 
            // CustomScriptDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(724, 552);
            this.Controls.Add(this.panel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomScriptDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Custom Build Script Dialog";
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.ComboBox scriptType;
        private System.Windows.Forms.Label label1;
        private ScintillaNET.Scintilla scriptEditor;
        private System.Windows.Forms.Button buildButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.TextBox binaryOutputName;
        private System.Windows.Forms.Panel panel;
    }
}
