namespace NASM_Develop_IDE
{
    partial class NewProjectFromExisting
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
            this.projectPath = new System.Windows.Forms.TextBox();
            this.solutionName = new System.Windows.Forms.TextBox();
            this.okay = new System.Windows.Forms.Button();
            this.cancel = new System.Windows.Forms.Button();
            this.author = new System.Windows.Forms.TextBox();
            this.panel = new System.Windows.Forms.Panel();
            this.sourcePanel = new System.Windows.Forms.Panel();
            this.label = new System.Windows.Forms.Label();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // projectPath
            // 
            this.projectPath.Location = new System.Drawing.Point(19, 171);
            this.projectPath.Name = "projectPath";
            this.projectPath.Size = new System.Drawing.Size(380, 20);
            this.projectPath.TabIndex = 0;
            this.projectPath.Click += new System.EventHandler(this.projectPath_Click);
            // 
            // solutionName
            // 
            this.solutionName.Location = new System.Drawing.Point(19, 145);
            this.solutionName.Name = "solutionName";
            this.solutionName.Size = new System.Drawing.Size(380, 20);
            this.solutionName.TabIndex = 1;
            // 
            // okay
            // 
            this.okay.DialogResult = System.Windows.Forms.DialogResult.None;
            this.okay.Location = new System.Drawing.Point(242, 203);
            this.okay.Name = "okay";
            this.okay.Size = new System.Drawing.Size(75, 23);
            this.okay.TabIndex = 5;
            this.okay.Text = "OK";
            this.okay.UseVisualStyleBackColor = true;
            this.okay.Click += new System.EventHandler(this.okay_Click);
            // 
            // cancel
            // 
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.Location = new System.Drawing.Point(323, 203);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(75, 23);
            this.cancel.TabIndex = 6;
            this.cancel.Text = "Cancel";
            this.cancel.UseVisualStyleBackColor = true;
            this.cancel.Click += new System.EventHandler(this.cancel_Click);
            // 
            // author
            // 
            this.author.Location = new System.Drawing.Point(18, 205);
            this.author.Name = "author";
            this.author.Size = new System.Drawing.Size(217, 20);
            this.author.TabIndex = 7;
            // 
            // panel
            // 
            this.panel.BackColor = System.Drawing.Color.Aqua;
            this.panel.Controls.Add(this.sourcePanel);
            this.panel.Controls.Add(this.label);
            this.panel.Controls.Add(this.author);
            this.panel.Controls.Add(this.cancel);
            this.panel.Controls.Add(this.projectPath);
            this.panel.Controls.Add(this.okay);
            this.panel.Controls.Add(this.solutionName);
            this.panel.Location = new System.Drawing.Point(33, 12);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(419, 245);
            this.panel.TabIndex = 8;
            // 
            // sourcePanel
            // 
            this.sourcePanel.AllowDrop = true;
            this.sourcePanel.BackColor = System.Drawing.Color.Black;
            this.sourcePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sourcePanel.Location = new System.Drawing.Point(18, 30);
            this.sourcePanel.Name = "sourcePanel";
            this.sourcePanel.Size = new System.Drawing.Size(380, 109);
            this.sourcePanel.TabIndex = 10;
            this.sourcePanel.DragDrop += new System.Windows.Forms.DragEventHandler(this.sourcePanel_DragDrop);
            this.sourcePanel.DragEnter += new System.Windows.Forms.DragEventHandler(this.sourcePanel_DragEnter);
            // 
            // label
            // 
            this.label.Location = new System.Drawing.Point(19, 14);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(379, 43);
            this.label.TabIndex = 9;
            this.label.Text = "Or Drag Source Files Below";
            this.label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // NewProjectFromExisting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Aqua;
            this.ClientSize = new System.Drawing.Size(486, 291);
            this.Controls.Add(this.panel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewProjectFromExisting";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Create New Project";
            this.Load += new System.EventHandler(this.NewProjectDialog_Load);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TextBox projectPath;
        private System.Windows.Forms.TextBox solutionName;
        private System.Windows.Forms.Button okay;
        private System.Windows.Forms.Button cancel;
        private System.Windows.Forms.TextBox author;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.Panel sourcePanel;
        private System.Windows.Forms.Label label;
    }
}
