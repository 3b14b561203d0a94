using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Sleeper
{
    partial class FormSleeper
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSleeper));
            this.startButton = new System.Windows.Forms.Button();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.ffButton = new System.Windows.Forms.Button();
            this.Stopbutton = new System.Windows.Forms.Button();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.URLlabel = new System.Windows.Forms.Label();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.killAfterbutton = new System.Windows.Forms.Button();
            this.Removebutton = new System.Windows.Forms.Button();
            this.seekBar = new System.Windows.Forms.TrackBar();
            this.currentTimeLabel = new System.Windows.Forms.Label();
            this.durationLabel = new System.Windows.Forms.Label();
            this.MuteCheckBox = new System.Windows.Forms.CheckBox();
            this.SDCheckBox = new System.Windows.Forms.CheckBox();
            this.shutdownCombo = new System.Windows.Forms.ComboBox();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seekBar)).BeginInit();
            this.SuspendLayout();
            // 
            // startButton
            // 
            this.startButton.Location = new System.Drawing.Point(12, 236);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(115, 34);
            this.startButton.TabIndex = 0;
            this.startButton.Text = "Start";
            this.startButton.UseVisualStyleBackColor = true;
            this.startButton.Click += new System.EventHandler(this.startButton_Click);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "HH:mm";
            this.dateTimePicker1.Enabled = false;
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(12, 58);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(83, 20);
            this.dateTimePicker1.TabIndex = 1;
            this.dateTimePicker1.TabStop = false;
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(12, 84);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(353, 95);
            this.listBox1.TabIndex = 2;
            this.listBox1.DoubleClick += new System.EventHandler(this.listBox1_DoubleClick);
            this.listBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBox1_KeyDown);
            // 
            // ffButton
            // 
            this.ffButton.Location = new System.Drawing.Point(254, 236);
            this.ffButton.Name = "ffButton";
            this.ffButton.Size = new System.Drawing.Size(115, 34);
            this.ffButton.TabIndex = 3;
            this.ffButton.Text = "FF";
            this.ffButton.UseVisualStyleBackColor = true;
            this.ffButton.Click += new System.EventHandler(this.ffButton_Click);
            // 
            // Stopbutton
            // 
            this.Stopbutton.Location = new System.Drawing.Point(133, 236);
            this.Stopbutton.Name = "Stopbutton";
            this.Stopbutton.Size = new System.Drawing.Size(115, 34);
            this.Stopbutton.TabIndex = 4;
            this.Stopbutton.Text = "Stop";
            this.Stopbutton.UseVisualStyleBackColor = true;
            this.Stopbutton.Click += new System.EventHandler(this.stopButton_Click);
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.CustomFormat = "HH:mm";
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker2.Location = new System.Drawing.Point(152, 58);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.ShowUpDown = true;
            this.dateTimePicker2.Size = new System.Drawing.Size(83, 20);
            this.dateTimePicker2.TabIndex = 5;
            this.dateTimePicker2.ValueChanged += new System.EventHandler(this.dateTimePicker2_ValueChanged);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(370, 24);
            this.menuStrip1.TabIndex = 6;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // startToolStripMenuItem
            // 
            this.startToolStripMenuItem.Name = "startToolStripMenuItem";
            this.startToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.startToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.startToolStripMenuItem.Text = "Start";
            this.startToolStripMenuItem.Click += new System.EventHandler(this.startToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(58, 20);
            this.settingsToolStripMenuItem.Text = "Settings";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // URLlabel
            // 
            this.URLlabel.AutoSize = true;
            this.URLlabel.Location = new System.Drawing.Point(12, 33);
            this.URLlabel.Name = "URLlabel";
            this.URLlabel.Size = new System.Drawing.Size(64, 13);
            this.URLlabel.TabIndex = 7;
            this.URLlabel.Text = "Playlist URL";
            // 
            // listBox2
            // 
            this.listBox2.FormattingEnabled = true;
            this.listBox2.Location = new System.Drawing.Point(371, 84);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(245, 95);
            this.listBox2.TabIndex = 8;
            this.listBox2.Visible = false;
            // 
            // killAfterbutton
            // 
            this.killAfterbutton.Location = new System.Drawing.Point(118, 277);
            this.killAfterbutton.Name = "killAfterbutton";
            this.killAfterbutton.Size = new System.Drawing.Size(99, 34);
            this.killAfterbutton.TabIndex = 9;
            this.killAfterbutton.Text = "End after next song";
            this.killAfterbutton.UseVisualStyleBackColor = true;
            this.killAfterbutton.Click += new System.EventHandler(this.killAfterbutton_Click);
            // 
            // Removebutton
            // 
            this.Removebutton.Location = new System.Drawing.Point(12, 277);
            this.Removebutton.Name = "Removebutton";
            this.Removebutton.Size = new System.Drawing.Size(100, 34);
            this.Removebutton.TabIndex = 10;
            this.Removebutton.Text = "Remove track from playlist";
            this.Removebutton.UseVisualStyleBackColor = true;
            this.Removebutton.Click += new System.EventHandler(this.Removebutton_Click);
            // 
            // seekBar
            // 
            this.seekBar.Location = new System.Drawing.Point(12, 186);
            this.seekBar.Maximum = 50;
            this.seekBar.Name = "seekBar";
            this.seekBar.Size = new System.Drawing.Size(353, 45);
            this.seekBar.TabIndex = 11;
            this.seekBar.Scroll += new System.EventHandler(this.seekBar_Scroll);
            // 
            // currentTimeLabel
            // 
            this.currentTimeLabel.AutoSize = true;
            this.currentTimeLabel.Location = new System.Drawing.Point(17, 220);
            this.currentTimeLabel.Name = "currentTimeLabel";
            this.currentTimeLabel.Size = new System.Drawing.Size(28, 13);
            this.currentTimeLabel.TabIndex = 12;
            this.currentTimeLabel.Text = "0:00";
            // 
            // durationLabel
            // 
            this.durationLabel.AutoSize = true;
            this.durationLabel.Location = new System.Drawing.Point(287, 218);
            this.durationLabel.Name = "durationLabel";
            this.durationLabel.Size = new System.Drawing.Size(28, 13);
            this.durationLabel.TabIndex = 13;
            this.durationLabel.Text = "0:00";
            // 
            // MuteCheckBox
            // 
            this.MuteCheckBox.AutoSize = true;
            this.MuteCheckBox.Location = new System.Drawing.Point(223, 277);
            this.MuteCheckBox.Name = "MuteCheckBox";
            this.MuteCheckBox.Size = new System.Drawing.Size(50, 17);
            this.MuteCheckBox.TabIndex = 14;
            this.MuteCheckBox.Text = "Mute";
            this.MuteCheckBox.UseVisualStyleBackColor = true;
            this.MuteCheckBox.CheckedChanged += new System.EventHandler(this.MuteCheckBox_CheckedChanged);
            // 
            // SDCheckBox
            // 
            this.SDCheckBox.AutoSize = true;
            this.SDCheckBox.Checked = true;
            this.SDCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SDCheckBox.Location = new System.Drawing.Point(223, 294);
            this.SDCheckBox.Name = "SDCheckBox";
            this.SDCheckBox.Size = new System.Drawing.Size(15, 14);
            this.SDCheckBox.TabIndex = 15;
            this.SDCheckBox.UseVisualStyleBackColor = true;
            this.SDCheckBox.CheckedChanged += new System.EventHandler(this.SDCheckBox_CheckedChanged);
            // 
            // shutdownCombo
            // 
            this.shutdownCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.shutdownCombo.FormattingEnabled = true;
            this.shutdownCombo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.shutdownCombo.Items.AddRange(new object[] {
            "Log off",
            "Shutdown",
            "Reboot",
            "Shutdown (brute)"});
            this.shutdownCombo.Location = new System.Drawing.Point(244, 294);
            this.shutdownCombo.Name = "shutdownCombo";
            this.shutdownCombo.Size = new System.Drawing.Size(121, 21);
            this.shutdownCombo.TabIndex = 16;
            this.shutdownCombo.SelectedIndexChanged += new System.EventHandler(this.shutdownCombo_SelectedIndexChanged);
            // 
            // FormSleeper
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(370, 324);
            this.Controls.Add(this.shutdownCombo);
            this.Controls.Add(this.SDCheckBox);
            this.Controls.Add(this.MuteCheckBox);
            this.Controls.Add(this.durationLabel);
            this.Controls.Add(this.currentTimeLabel);
            this.Controls.Add(this.seekBar);
            this.Controls.Add(this.Removebutton);
            this.Controls.Add(this.killAfterbutton);
            this.Controls.Add(this.listBox2);
            this.Controls.Add(this.URLlabel);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.Stopbutton);
            this.Controls.Add(this.ffButton);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.startButton);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormSleeper";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Sleeper";
            this.Load += new System.EventHandler(this.SleeperForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SleeperForm_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seekBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private Button startButton;
        private DateTimePicker dateTimePicker1;
        private ListBox listBox1;
        private Button ffButton;
        private Button Stopbutton;
        private DateTimePicker dateTimePicker2;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem startToolStripMenuItem;
        private ToolStripMenuItem settingsToolStripMenuItem;
        private Label URLlabel;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ListBox listBox2;
        private Button killAfterbutton;
        private Button Removebutton;
        private TrackBar seekBar;
        private Label currentTimeLabel;
        private Label durationLabel;
        private CheckBox MuteCheckBox;
        private CheckBox SDCheckBox;
        private ComboBox shutdownCombo;
    }
}
