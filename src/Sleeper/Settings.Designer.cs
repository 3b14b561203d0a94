using System.Windows.Forms;

namespace Sleeper
{
    partial class Settings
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
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.URLlabel = new System.Windows.Forms.Label();
            this.URLtextBox = new System.Windows.Forms.TextBox();
            this.volumeLabel = new System.Windows.Forms.Label();
            this.volumeUpDown = new System.Windows.Forms.NumericUpDown();
            this.SDCheckBox = new System.Windows.Forms.CheckBox();
            this.GodmodeCheckBox = new System.Windows.Forms.CheckBox();
            this.OKbutton = new System.Windows.Forms.Button();
            this.Cancelbutton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.volumeUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // URLlabel
            // 
            this.URLlabel.AutoSize = true;
            this.URLlabel.Location = new System.Drawing.Point(12, 15);
            this.URLlabel.Name = "URLlabel";
            this.URLlabel.Text = "Playlist (.wpl)";
            // 
            // URLtextBox
            // 
            this.URLtextBox.Location = new System.Drawing.Point(100, 12);
            this.URLtextBox.Name = "URLtextBox";
            this.URLtextBox.Size = new System.Drawing.Size(260, 20);
            this.URLtextBox.TabIndex = 0;
            // 
            // volumeLabel
            // 
            this.volumeLabel.AutoSize = true;
            this.volumeLabel.Location = new System.Drawing.Point(12, 43);
            this.volumeLabel.Name = "volumeLabel";
            this.volumeLabel.Text = "Volume";
            // 
            // volumeUpDown
            // 
            this.volumeUpDown.Location = new System.Drawing.Point(100, 40);
            this.volumeUpDown.Name = "volumeUpDown";
            this.volumeUpDown.Size = new System.Drawing.Size(60, 20);
            this.volumeUpDown.TabIndex = 1;
            // 
            // SDCheckBox
            // 
            this.SDCheckBox.AutoSize = true;
            this.SDCheckBox.Location = new System.Drawing.Point(15, 70);
            this.SDCheckBox.Name = "SDCheckBox";
            this.SDCheckBox.TabIndex = 2;
            this.SDCheckBox.Text = "Shutdown at the end";
            this.SDCheckBox.UseVisualStyleBackColor = true;
            // 
            // GodmodeCheckBox
            // 
            this.GodmodeCheckBox.AutoSize = true;
            this.GodmodeCheckBox.Location = new System.Drawing.Point(15, 93);
            this.GodmodeCheckBox.Name = "GodmodeCheckBox";
            this.GodmodeCheckBox.TabIndex = 3;
            this.GodmodeCheckBox.Text = "Godmode (debug log)";
            this.GodmodeCheckBox.UseVisualStyleBackColor = true;
            // 
            // OKbutton
            // 
            this.OKbutton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKbutton.Location = new System.Drawing.Point(204, 120);
            this.OKbutton.Name = "OKbutton";
            this.OKbutton.Size = new System.Drawing.Size(75, 23);
            this.OKbutton.TabIndex = 4;
            this.OKbutton.Text = "OK";
            this.OKbutton.UseVisualStyleBackColor = true;
            this.OKbutton.Click += new System.EventHandler(this.OKbutton_Click);
            // 
            // Cancelbutton
            // 
            this.Cancelbutton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancelbutton.Location = new System.Drawing.Point(285, 120);
            this.Cancelbutton.Name = "Cancelbutton";
            this.Cancelbutton.Size = new System.Drawing.Size(75, 23);
            this.Cancelbutton.TabIndex = 5;
            this.Cancelbutton.Text = "Cancel";
            this.Cancelbutton.UseVisualStyleBackColor = true;
            // 
            // Settings
            // 
            this.AcceptButton = this.OKbutton;
            this.CancelButton = this.Cancelbutton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 155);
            this.Controls.Add(this.URLlabel);
            this.Controls.Add(this.URLtextBox);
            this.Controls.Add(this.volumeLabel);
            this.Controls.Add(this.volumeUpDown);
            this.Controls.Add(this.SDCheckBox);
            this.Controls.Add(this.GodmodeCheckBox);
            this.Controls.Add(this.OKbutton);
            this.Controls.Add(this.Cancelbutton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Settings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            ((System.ComponentModel.ISupportInitialize)(this.volumeUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private Label URLlabel;
        private TextBox URLtextBox;
        private Label volumeLabel;
        private NumericUpDown volumeUpDown;
        private CheckBox SDCheckBox;
        private CheckBox GodmodeCheckBox;
        private Button OKbutton;
        private Button Cancelbutton;
    }
}
