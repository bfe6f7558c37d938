namespace NASM_Develop_IDE
{
    partial class IDEPreferencesWindow
    {
        // Fields
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel = new System.Windows.Forms.Panel();
            this.preferencesSections = new System.Windows.Forms.TabControl();
            this.generalSection = new System.Windows.Forms.TabPage();
            this.defaultPluginBinPath = new System.Windows.Forms.TextBox();
            this.allowPlugins = new System.Windows.Forms.CheckBox();
            this.projectDefaultsSection = new System.Windows.Forms.TabPage();
            this.templateEditor = new System.Windows.Forms.RichTextBox();
            this.label = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.applyBut = new System.Windows.Forms.Button();
            this.cancel = new System.Windows.Forms.Button();
            this.okay = new System.Windows.Forms.Button();
            this.panel.SuspendLayout();
            this.preferencesSections.SuspendLayout();
            this.generalSection.SuspendLayout();
            this.projectDefaultsSection.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.BackColor = System.Drawing.Color.Aqua;
            this.panel.Controls.Add(this.preferencesSections);
            this.panel.Controls.Add(this.label1);
            this.panel.Controls.Add(this.applyBut);
            this.panel.Controls.Add(this.cancel);
            this.panel.Controls.Add(this.okay);
            this.panel.Location = new System.Drawing.Point(25, 12);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(476, 231);
            this.panel.TabIndex = 11;
            // 
            // preferencesSections
            // 
            this.preferencesSections.Controls.Add(this.generalSection);
            this.preferencesSections.Controls.Add(this.projectDefaultsSection);
            this.preferencesSections.Location = new System.Drawing.Point(22, 15);
            this.preferencesSections.Name = "preferencesSections";
            this.preferencesSections.SelectedIndex = 0;
            this.preferencesSections.Size = new System.Drawing.Size(435, 175);
            this.preferencesSections.TabIndex = 6;
            // 
            // generalSection
            // 
            this.generalSection.Controls.Add(this.defaultPluginBinPath);
            this.generalSection.Controls.Add(this.allowPlugins);
            this.generalSection.Location = new System.Drawing.Point(4, 22);
            this.generalSection.Name = "generalSection";
            this.generalSection.Padding = new System.Windows.Forms.Padding(3);
            this.generalSection.Size = new System.Drawing.Size(427, 149);
            this.generalSection.TabIndex = 0;
            this.generalSection.Text = "General Settings";
            this.generalSection.UseVisualStyleBackColor = true;
            // 
            // defaultPluginBinPath
            // 
            this.defaultPluginBinPath.Location = new System.Drawing.Point(15, 42);
            this.defaultPluginBinPath.Name = "defaultPluginBinPath";
            this.defaultPluginBinPath.Size = new System.Drawing.Size(391, 20);
            this.defaultPluginBinPath.TabIndex = 1;
            // 
            // allowPlugins
            // 
            this.allowPlugins.AutoSize = true;
            this.allowPlugins.Location = new System.Drawing.Point(15, 18);
            this.allowPlugins.Name = "allowPlugins";
            this.allowPlugins.Size = new System.Drawing.Size(229, 17);
            this.allowPlugins.TabIndex = 0;
            this.allowPlugins.Text = "Allow The IDE To Accept 3rd Party Plugins";
            this.allowPlugins.UseVisualStyleBackColor = true;
            // 
            // projectDefaultsSection
            // 
            this.projectDefaultsSection.Controls.Add(this.templateEditor);
            this.projectDefaultsSection.Controls.Add(this.label);
            this.projectDefaultsSection.Location = new System.Drawing.Point(4, 22);
            this.projectDefaultsSection.Name = "projectDefaultsSection";
            this.projectDefaultsSection.Padding = new System.Windows.Forms.Padding(3);
            this.projectDefaultsSection.Size = new System.Drawing.Size(427, 149);
            this.projectDefaultsSection.TabIndex = 1;
            this.projectDefaultsSection.Text = "Project Defaults";
            this.projectDefaultsSection.UseVisualStyleBackColor = true;
            // 
            // templateEditor
            // 
            this.templateEditor.Location = new System.Drawing.Point(40, 40);
            this.templateEditor.Name = "templateEditor";
            this.templateEditor.Size = new System.Drawing.Size(355, 96);
            this.templateEditor.TabIndex = 1;
            this.templateEditor.Text = "";
            // 
            // label
            // 
            this.label.Location = new System.Drawing.Point(18, 13);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(393, 23);
            this.label.TabIndex = 0;
            this.label.Text = "Type Below The Default Template Used In The Creation Of A New Project:";
            this.label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(258, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 13);
            this.label1.TabIndex = 4;
            // 
            // applyBut
            // 
            this.applyBut.Location = new System.Drawing.Point(303, 196);
            this.applyBut.Name = "applyBut";
            this.applyBut.Size = new System.Drawing.Size(73, 23);
            this.applyBut.TabIndex = 3;
            this.applyBut.Text = "Apply";
            this.applyBut.UseVisualStyleBackColor = true;
            this.applyBut.Click += new System.EventHandler(this.apply_Click);
            // 
            // cancel
            // 
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.Location = new System.Drawing.Point(380, 196);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(73, 23);
            this.cancel.TabIndex = 2;
            this.cancel.Text = "Cancel";
            this.cancel.UseVisualStyleBackColor = true;
            this.cancel.Click += new System.EventHandler(this.cancel_Click);
            // 
            // okay
            // 
            this.okay.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okay.Location = new System.Drawing.Point(222, 196);
            this.okay.Name = "okay";
            this.okay.Size = new System.Drawing.Size(73, 23);
            this.okay.TabIndex = 1;
            this.okay.Text = "OK";
            this.okay.UseVisualStyleBackColor = true;
            this.okay.Click += new System.EventHandler(this.okay_Click);
            // 
            // IDEPreferencesWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Aqua;
            this.ClientSize = new System.Drawing.Size(538, 266);
            this.Controls.Add(this.panel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IDEPreferencesWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "IDE Preferences";
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.preferencesSections.ResumeLayout(false);
            this.generalSection.ResumeLayout(false);
            this.generalSection.PerformLayout();
            this.projectDefaultsSection.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.Button applyBut;
        private System.Windows.Forms.Button cancel;
        private System.Windows.Forms.Button okay;
        private System.Windows.Forms.CheckBox allowPlugins;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabControl preferencesSections;
        private System.Windows.Forms.TabPage projectDefaultsSection;
        private System.Windows.Forms.TabPage generalSection;
        private System.Windows.Forms.Label label;
        private System.Windows.Forms.RichTextBox templateEditor;
        private System.Windows.Forms.TextBox defaultPluginBinPath;
    }
}
