/*
 * Dialog that loads the saved URL, volume and shutdown flag, plus FormSleeper's static Godmode
 * flag, into its controls and writes them back on OK; Save persists all but Godmode.
 */
using System;
using System.Windows.Forms;

namespace Sleeper
{
    public partial class Settings : Form
    {
        public Settings()
        {
            InitializeComponent();
            URLtextBox.Text = Settings1.Default.URL;
            volumeUpDown.Value = Settings1.Default.Volume;
            SDCheckBox.Checked = Settings1.Default.Shutdown;
            GodmodeCheckBox.Checked = FormSleeper.Godmode;
        }

        private void OKbutton_Click(object sender, EventArgs e)
        {
            Settings1.Default.URL = URLtextBox.Text;
            // The cast drops any fraction of the control's decimal value.
            Settings1.Default.Volume = (int)volumeUpDown.Value;
            Settings1.Default.Shutdown = SDCheckBox.Checked;
            FormSleeper.Godmode = GodmodeCheckBox.Checked;
            Settings1.Default.Save();
        }
    }
}
