namespace NASM_Develop_IDE
{
    partial class IDEPreferencesData
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.binaryOutput = new System.Windows.Forms.TextBox();
            this.buildButton = new System.Windows.Forms.Button();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.BackColor = System.Drawing.Color.Aqua;
            this.panel.Controls.Add(this.label1);
            this.panel.Controls.Add(this.binaryOutput);
            this.panel.Controls.Add(this.buildButton);
            this.panel.Location = new System.Drawing.Point(27, 12);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(476, 122);
            this.panel.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(29, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(429, 44);
            this.label1.TabIndex = 2;
            this.label1.Text = "Remember that assembling NASM source code to a \r\nCOM flat binary requires \r\na mac" +
    "hine that can run legacy DOS code.";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // binaryOutput
            // 
            this.binaryOutput.Location = new System.Drawing.Point(20, 70);
            this.binaryOutput.Name = "binaryOutput";
            this.binaryOutput.Size = new System.Drawing.Size(438, 20);
            this.binaryOutput.TabIndex = 1;
            // 
            // buildButton
            // 
            this.buildButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buildButton.Location = new System.Drawing.Point(20, 96);
            this.buildButton.Name = "buildButton";
            this.buildButton.Size = new System.Drawing.Size(438, 23);
            this.buildButton.TabIndex = 0;
            this.buildButton.Text = "Build";
            this.buildButton.UseVisualStyleBackColor = true;
            this.buildButton.Click += new System.EventHandler(this.buildButton_Click);
            // 
            // IDEPreferencesData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Aqua;
            this.ClientSize = new System.Drawing.Size(538, 161);
            this.Controls.Add(this.panel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "COMBuildDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Build Configuration";
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.TextBox binaryOutput;
        private System.Windows.Forms.Button buildButton;
        private System.Windows.Forms.Label label1;
    }
}
