namespace NASM_Develop_IDE
{
    public partial class MainWindow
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
            this.menu = new System.Windows.Forms.MenuStrip();
            this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.newProjectItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newProjectFromExistingItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openProjectItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveItem = new System.Windows.Forms.ToolStripMenuItem();
            this.preferencesItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buildMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.buildItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buildComItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buildWithScriptItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cleanItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editor = new NASM_Develop_IDE.NasmEditTabList();
            this.output = new System.Windows.Forms.TextBox();
            this.menu.SuspendLayout();
            this.SuspendLayout();
            // 
            // menu
            // 
            this.menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenu,
            this.buildMenu});
            this.menu.Location = new System.Drawing.Point(0, 0);
            this.menu.Name = "menu";
            this.menu.Size = new System.Drawing.Size(800, 24);
            this.menu.TabIndex = 0;
            // 
            // fileMenu
            // 
            this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newProjectItem,
            this.newProjectFromExistingItem,
            this.openProjectItem,
            this.saveItem,
            this.preferencesItem,
            this.exitItem});
            this.fileMenu.Name = "fileMenu";
            this.fileMenu.Text = "File";
            // 
            // newProjectItem
            // 
            this.newProjectItem.Name = "newProjectItem";
            this.newProjectItem.Text = "New Project...";
            this.newProjectItem.Click += new System.EventHandler(this.newProjectItem_Click);
            // 
            // newProjectFromExistingItem
            // 
            this.newProjectFromExistingItem.Name = "newProjectFromExistingItem";
            this.newProjectFromExistingItem.Text = "New Project From Existing Sources...";
            this.newProjectFromExistingItem.Click += new System.EventHandler(this.newProjectFromExistingItem_Click);
            // 
            // openProjectItem
            // 
            this.openProjectItem.Name = "openProjectItem";
            this.openProjectItem.Text = "Open Project...";
            this.openProjectItem.Click += new System.EventHandler(this.openProjectItem_Click);
            // 
            // saveItem
            // 
            this.saveItem.Enabled = false;
            this.saveItem.Name = "saveItem";
            this.saveItem.Text = "Save";
            this.saveItem.Click += new System.EventHandler(this.saveItem_Click);
            // 
            // preferencesItem
            // 
            this.preferencesItem.Name = "preferencesItem";
            this.preferencesItem.Text = "Preferences...";
            this.preferencesItem.Click += new System.EventHandler(this.preferencesItem_Click);
            // 
            // exitItem
            // 
            this.exitItem.Name = "exitItem";
            this.exitItem.Text = "Exit";
            this.exitItem.Click += new System.EventHandler(this.exitItem_Click);
            // 
            // buildMenu
            // 
            this.buildMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buildItem,
            this.buildComItem,
            this.buildWithScriptItem,
            this.cleanItem});
            this.buildMenu.Enabled = false;
            this.buildMenu.Name = "buildMenu";
            this.buildMenu.Text = "Build";
            // 
            // buildItem
            // 
            this.buildItem.Name = "buildItem";
            this.buildItem.Text = "Build";
            this.buildItem.Click += new System.EventHandler(this.buildItem_Click);
            // 
            // buildComItem
            // 
            this.buildComItem.Name = "buildComItem";
            this.buildComItem.Text = "Build .COM...";
            this.buildComItem.Click += new System.EventHandler(this.buildComItem_Click);
            // 
            // buildWithScriptItem
            // 
            this.buildWithScriptItem.Name = "buildWithScriptItem";
            this.buildWithScriptItem.Text = "Build With Script...";
            this.buildWithScriptItem.Click += new System.EventHandler(this.buildWithScriptItem_Click);
            // 
            // cleanItem
            // 
            this.cleanItem.Name = "cleanItem";
            this.cleanItem.Text = "Clean";
            this.cleanItem.Click += new System.EventHandler(this.cleanItem_Click);
            // 
            // editor
            // 
            this.editor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editor.Location = new System.Drawing.Point(0, 24);
            this.editor.Name = "editor";
            this.editor.Size = new System.Drawing.Size(800, 426);
            this.editor.TabIndex = 1;
            // 
            // output
            // 
            this.output.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.output.Location = new System.Drawing.Point(0, 450);
            this.output.Multiline = true;
            this.output.Name = "output";
            this.output.ReadOnly = true;
            this.output.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.output.Size = new System.Drawing.Size(800, 150);
            this.output.TabIndex = 2;
            // 
            // MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.editor);
            this.Controls.Add(this.output);
            this.Controls.Add(this.menu);
            this.MainMenuStrip = this.menu;
            this.Name = "MainWindow";
            this.Text = "NASM Develop IDE";
            this.menu.ResumeLayout(false);
            this.menu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.MenuStrip menu;
        private System.Windows.Forms.ToolStripMenuItem fileMenu;
        private System.Windows.Forms.ToolStripMenuItem newProjectItem;
        private System.Windows.Forms.ToolStripMenuItem newProjectFromExistingItem;
        private System.Windows.Forms.ToolStripMenuItem openProjectItem;
        private System.Windows.Forms.ToolStripMenuItem saveItem;
        private System.Windows.Forms.ToolStripMenuItem preferencesItem;
        private System.Windows.Forms.ToolStripMenuItem exitItem;
        private System.Windows.Forms.ToolStripMenuItem buildMenu;
        private System.Windows.Forms.ToolStripMenuItem buildItem;
        private System.Windows.Forms.ToolStripMenuItem buildComItem;
        private System.Windows.Forms.ToolStripMenuItem buildWithScriptItem;
        private System.Windows.Forms.ToolStripMenuItem cleanItem;
        private NASM_Develop_IDE.NasmEditTabList editor;
        private System.Windows.Forms.TextBox output;
    }
}
