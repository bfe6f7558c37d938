namespace NASM_Develop_IDE
{
    public partial class NewProjectDialog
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
            this.sourcesList = new System.Windows.Forms.ListBox();
            this.addSource = new System.Windows.Forms.Button();
            this.source = new System.Windows.Forms.TextBox();
            this.okay = new System.Windows.Forms.Button();
            this.cancel = new System.Windows.Forms.Button();
            this.author = new System.Windows.Forms.TextBox();
            this.panel = new System.Windows.Forms.Panel();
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
            // sourcesList
            // 
            this.sourcesList.FormattingEnabled = true;
            this.sourcesList.Location = new System.Drawing.Point(19, 15);
            this.sourcesList.Name = "sourcesList";
            this.sourcesList.Size = new System.Drawing.Size(380, 95);
            this.sourcesList.TabIndex = 2;
            // 
            // addSource
            // 
            this.addSource.Location = new System.Drawing.Point(280, 116);
            this.addSource.Name = "addSource";
            this.addSource.Size = new System.Drawing.Size(118, 23);
            this.addSource.TabIndex = 3;
            this.addSource.Text = "Add Empty Source";
            this.addSource.UseVisualStyleBackColor = true;
            this.addSource.Click += new System.EventHandler(this.addSource_Click);
            // 
            // source
            // 
            this.source.Location = new System.Drawing.Point(19, 118);
            this.source.Name = "source";
            this.source.Size = new System.Drawing.Size(255, 20);
            this.source.TabIndex = 4;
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
            this.panel.Controls.Add(this.author);
            this.panel.Controls.Add(this.sourcesList);
            this.panel.Controls.Add(this.cancel);
            this.panel.Controls.Add(this.projectPath);
            this.panel.Controls.Add(this.okay);
            this.panel.Controls.Add(this.solutionName);
            this.panel.Controls.Add(this.source);
            this.panel.Controls.Add(this.addSource);
            this.panel.Location = new System.Drawing.Point(33, 12);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(419, 245);
            this.panel.TabIndex = 8;
            // 
            // NewProjectDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Aqua;
            this.ClientSize = new System.Drawing.Size(486, 291);
            this.Controls.Add(this.panel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewProjectDialog";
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
        private System.Windows.Forms.ListBox sourcesList;
        private System.Windows.Forms.Button addSource;
        private System.Windows.Forms.TextBox source;
        private System.Windows.Forms.Button okay;
        private System.Windows.Forms.Button cancel;
        private System.Windows.Forms.TextBox author;
        private System.Windows.Forms.Panel panel;
    }
}
