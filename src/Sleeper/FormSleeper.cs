/*
 * Plays a playlist loaded from the configured URL through a Windows Media Player instance, lists
 * its tracks in listBox1 and stops at a chosen end time. A one-second timer keeps the clock picker
 * and seek bar current. Once dateTimePicker2's time passes, the timer sets CloseApp, and the next
 * play-state change then ends the program. On closing, an edited playlist is written back as a WPL
 * file. If the Shutdown setting is on and CloseApp is set, WMI's Win32Shutdown is called with the
 * stored flags. When Godmode is true, most handlers log trace lines to listBox2.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Management;
using WMPLib;

namespace Sleeper
{
    public partial class FormSleeper : Form
    {
        /// <summary>
        /// Its state-change and media-error events are wired in the constructor.
        /// </summary>
        private WindowsMediaPlayer Player = new WindowsMediaPlayer();
        /// <summary>
        /// Assigned only in startButton_Click; the handlers that index it expect listBox1 rows to
        /// be in the same order as its items.
        /// </summary>
        private WMPLib.IWMPPlaylist chilledplaylist;
        private Timer Global = new Timer();
        /// <summary>
        /// Set when the end time passes or "End after next song" is pressed, and cleared whenever
        /// the end time is edited; while it is set, any play-state change closes the app.
        /// </summary>
        private bool CloseApp = false;
        /// <summary>
        /// Toggled on each tick while CloseApp is set, so an X blinks on and off at the end of the
        /// title.
        /// </summary>
        private bool LightSwitch = false;
        /// <summary>
        /// Collects text from media errors; it is shown in a message box just before the app
        /// closes.
        /// </summary>
        private string Error = "";

        /// <summary>
        /// When true, trace lines go to listBox2, and the settings handler widens the form so that
        /// list is visible.
        /// </summary>
        public static bool Godmode = false;
        private const int FORMWIDTH = 380;
        /// <summary>
        /// True only while the player is in the Playing state; checkPlayTime reads the player
        /// position only then.
        /// </summary>
        private bool loaded = false;
        /// <summary>
        /// Set by track removal; it makes the closing handler rewrite the playlist file.
        /// </summary>
        private bool playlistChanged = false;
        /// <summary>
        /// lastMin and lastHour hold the end picker's previous value. The starting value 30 equals
        /// none of 0, 23 or 59, so the first change cannot be read as a wrap.
        /// </summary>
        private int lastMin = 30;
        private int lastHour = 30;
        /// <summary>
        /// minHandled and hourHandled stop the wrap branches from running again while the handler's
        /// own Value assignments re-raise ValueChanged; both are reset at the end of each pass.
        /// </summary>
        private bool minHandled = false;
        private bool hourHandled = false;

        /// <summary>
        /// user32 imports for focusing, showing and checking whether a window is minimized.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "ShowWindowAsync")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "IsIconic")]
        private static extern bool IsIconic(IntPtr hWnd);

        public FormSleeper()
        {
            InitializeComponent();
            // Subscribed after InitializeComponent because the handlers write to controls it
            // creates.
            Player.PlayStateChange += Player_PlayStateChange;
            Player.MediaError += Player_MediaError;
        }

        private void Player_PlayStateChange(int NewState)
        {
            // Cleared first; only the Playing case sets it back to true.
            loaded = false;

            if (Godmode) listBox2.Items.Add("changing state to...");

            dateTimePicker1.Value = DateTime.Now;

            // Any state change, such as a track ending, ends the program once CloseApp is set. The
            // closing handler is also called directly, so the playlist save and shutdown still
            // run.
            if (CloseApp == true)
            {
                if (Godmode) listBox2.Items.Add("...end the program");
                Player.settings.volume = 0;
                if (Error != "")
                {
                    MessageBox.Show(Error);
                }

                Dispose(true);
                this.Close();
                SleeperForm_FormClosing(null, null);
            }


            // The numbers in the case comments are the WMP play-state codes.
            switch (NewState)
            {
                case (int)WMPPlayState.wmppsMediaEnded: //8
                    this.Text = "Next ";
                    loaded = false;
                    if (Godmode) listBox2.Items.Add("...next");
                    break;
                case (int)WMPPlayState.wmppsPaused: //2
                    this.Text = "Paused";
                    if (Godmode) listBox2.Items.Add("...Pause");
                    break;
                case (int)WMPPlayState.wmppsPlaying: //3
                    this.Text = "Playing " + Player.currentMedia.name + " ";

                    // Looks for the "name by artist" row of the current track, trying the artist
                    // of each playlist item in turn, and selects the first row that matches.
                    for (int i = 0; i < Player.currentPlaylist.count; i++)
                    {
                        string artist = chilledplaylist.get_Item(i).getItemInfo("Artist");
                        if (listBox1.Items.Contains(Player.currentMedia.name + " by " + artist))
                        {
                            listBox1.SelectedIndex = listBox1.Items.IndexOf(Player.currentMedia.name + " by " + artist);
                            break;
                        }
                    }

                    if (Godmode) listBox2.Items.Add("...Play " + Player.currentMedia.name);
                    loaded = true;
                    break;
                case (int)WMPPlayState.wmppsUndefined: //0
                    this.Text = "Error with playback";
                    loaded = false;
                    if (Godmode) listBox2.Items.Add("...error!");
                    break;
                case (int)WMPPlayState.wmppsTransitioning://9
                    this.Text = "Forward ";
                    loaded = false;
                    if (Godmode) listBox2.Items.Add("...forwards");
                    break;
                case (int)WMPPlayState.wmppsStopped://1
                    this.Text = "Stopped ";
                    loaded = false;
                    if (Godmode) listBox2.Items.Add("...Stop");
                    break;
                case (int)WMPPlayState.wmppsReady://10
                    this.Text = "Loading... ";
                    loaded = false;
                    if (Godmode) listBox2.Items.Add("...loading sumat");
                    break;
                default:
                    loaded = false;
                    // Unlisted states show their raw code in the title.
                    this.Text = "Sumat else " + NewState;
                    if (Godmode) listBox2.Items.Add("...sumat we havn't covered!!!");
                    break;
            }
        }

        private void Player_MediaError(object pMediaObject)
        {
            if (Godmode) listBox2.Items.Add("There has been a CATASRTOPHY!");
            // Appends the playlist attribute name at the selected row's index to Error, then skips
            // to the next track.
            Error += chilledplaylist.get_attributeName(listBox1.SelectedIndex);
            Player.controls.next();
        }

        private void SleeperForm_Load(object sender, EventArgs e)
        {
            URLlabel.Text = Settings1.Default.URL;

            Global.Interval = 1000;
            Global.Tick += new EventHandler(Global_Tick);
            Global.Start();

            dateTimePicker1.Value = DateTime.Now;
            // The end time defaults to one hour from now.
            dateTimePicker2.Value = DateTime.Now.AddHours(1);
            SDCheckBox.Checked = Settings1.Default.Shutdown;
            // Setting the index raises SelectedIndexChanged, which stores flag 1 (shutdown) in
            // ShutownOpt.
            shutdownCombo.SelectedIndex = 1; //shutdown
        }

        private void Global_Tick(object sender, EventArgs e)
        {
            URLlabel.Text = Settings1.Default.URL;
            dateTimePicker1.Value = DateTime.Now;

            if (CloseApp == true)
            {
                if (LightSwitch)
                {
                    if (Godmode) listBox2.Items.Add("lightswitch is...switching");
                    this.Text += "X";
                    LightSwitch = false;
                }
                else
                {
                    this.Text = this.Text.TrimEnd('X');
                    LightSwitch = true;
                }
            }

            // The comparison uses the full DateTime, not only HH:mm, so the day that the
            // ValueChanged handler keeps on the picker matters.
            if (dateTimePicker2.Value <= DateTime.Now)
            {
                CloseApp = true;
            }
            seekBar.Value = checkPlayTime();
        }

        /// <summary>
        /// Returns the seek-bar position for the playback progress, scaled to seekBar.Maximum. For
        /// example, 90 s into a 180 s track gives 0.5 × 50 = 25. When nothing is loaded, it returns
        /// the bar's current value so the bar stays where it is. A duration of zero or less returns
        /// 0, so no division by zero takes place.
        /// </summary>
        private int checkPlayTime()
        {
            if (loaded)
            {
                durationLabel.Text = Player.currentMedia.durationString;
                currentTimeLabel.Text = Player.controls.currentPositionString;
                if (Player.currentMedia.duration <= 0) return 0;
                return (Convert.ToInt32((Player.controls.currentPosition / Player.currentMedia.duration) * seekBar.Maximum));
            }
            return seekBar.Value;
        }
        private void listBox1_DoubleClick(object sender, EventArgs e)
        {
            if (Godmode) listBox2.Items.Add("listbox has been double clicked");
            try
            {
                if (Godmode) listBox2.Items.Add("trying to get item");
                // The row index is used as the playlist index, which relies on refillListbox1's
                // order. If two rows have the same text, IndexOf returns the first one.
                Player.controls.playItem(chilledplaylist.get_Item(listBox1.Items.IndexOf(listBox1.SelectedItem)));
            }
            catch
            {
                if (Godmode) listBox2.Items.Add("that didn't work, now gonna complain and show you what went wrong");
                try
                {
                    // If this also throws, for example when nothing is selected, the inner catch
                    // puts a hint in the title.
                    MessageBox.Show(listBox1.Items.IndexOf(listBox1.SelectedItem) + "is the index of " + listBox1.SelectedItem);
                }
                catch
                {
                    if (Godmode) listBox2.Items.Add("You've done something really stupid, now hear this...");
                    this.Text = "List box is empty. Don't click on the list box...";

                }
            }
        }

        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Godmode) listBox2.Items.Add("settings opened");
            Settings settingsForm = new Settings();
            // The dialog is modal, so the settings are read again only after it closes.
            settingsForm.ShowDialog();

            SDCheckBox.Checked = Settings1.Default.Shutdown;

            if (URLlabel.Text != Settings1.Default.URL)
            {
                if (Godmode) listBox2.Items.Add("playlist url changed");
                // Stop runs first so the button text is "Start" and startButton_Click builds a new
                // playlist from the new URL.
                stopButton_Click(null, null);
                startButton_Click(null, null);
                URLlabel.Text = Settings1.Default.URL;
            }

            if (Godmode)
            {
                // Adds listBox2's width plus a 10-pixel margin so the debug list is visible.
                this.Width = FORMWIDTH + listBox2.Width + 10;
                listBox2.Visible = true;
            }
            else
            {
                this.Width = FORMWIDTH;
                listBox2.Visible = false;
            }

            if (Godmode && Player.settings.volume != Settings1.Default.Volume)
            {
                listBox2.Items.Add("volume changed from " + Player.settings.volume + " to " + Settings1.Default.Volume);
            }

            if (Player.settings.volume != Settings1.Default.Volume)
            {
                Player.settings.volume = Settings1.Default.Volume;
                // A volume above zero also unticks the mute box, and its CheckedChanged handler
                // then unmutes the player.
                if (Settings1.Default.Volume > 0) MuteCheckBox.Checked = false;
            }
        }

        private void startToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same action as the Start button; bound to Ctrl+P.
            startButton_Click(null, null);

        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Godmode) listBox2.Items.Add("bye bye");
            // Stops playback before closing; Close raises FormClosing, which saves the playlist if
            // it was edited.
            stopButton_Click(null, null);
            Close();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox about = new AboutBox();
            about.ShowDialog();
            if (Godmode) listBox2.Items.Add("About box opened");

        }

        /// <summary>
        /// The end picker shows only HH:mm with up-down arrows, so spinning past a limit changes
        /// one field without carrying into the next. This handler does the carry itself. It also
        /// clears CloseApp, so any new end time cancels a pending stop.
        /// </summary>
        private void dateTimePicker2_ValueChanged(object sender, EventArgs e)
        {
            if (Godmode) listBox2.Items.Add("dateTime picker value has been changed");
            CloseApp = false;

            // Hour wrap: 0 to 23 means the user spun backwards past midnight, and 23 to 0 means
            // forwards.
            double mod;
            //      LIMIT / HOURMOVEMENT
            if (dateTimePicker2.Value.Hour == 23 && lastHour == 0 && !hourHandled)
            {
                mod = -1;
                hourHandled = true;
                // A day is subtracted only if the end picker is on a different day from now, so
                // the end time never moves to a day before today.
                if (dateTimePicker2.Value.Day != dateTimePicker1.Value.Day)
                {
                    dateTimePicker2.Value = dateTimePicker2.Value.AddDays(mod);
                }
                if (Godmode) listBox2.Items.Add("minus a day due to hour move");
            }


            if (dateTimePicker2.Value.Hour == 0 && lastHour == 23 && !hourHandled)
            {
                mod = 1;
                hourHandled = true;
                // A day is added only if the end picker is still on today's date, so one wrap adds
                // at most one day.
                if (dateTimePicker1.Value.Day == dateTimePicker2.Value.Day)
                {
                    dateTimePicker2.Value = dateTimePicker2.Value.AddDays(mod);
                }
                if (Godmode) listBox2.Items.Add("add a day due to hour move");
            }



            //MINUTEMOVEMENT
            if (dateTimePicker2.Value.Minute == 59 && lastMin == 0 && !minHandled)
            {
                // Minute wrap backwards: 22:00 spun down to 22:59 becomes 21:59.
                mod = -1;
                minHandled = true;
                dateTimePicker2.Value = dateTimePicker2.Value.AddHours(mod);
                if (Godmode) listBox2.Items.Add("minus an hour due to minute move");
            }

            if (dateTimePicker2.Value.Minute == 0 && lastMin == 59 && !minHandled)
            {
                mod = 1;
                minHandled = true;
                // Minute wrap forwards: 21:59 spun up to 21:00 becomes 22:00.
                dateTimePicker2.Value = dateTimePicker2.Value.AddHours(mod);
                if (Godmode) listBox2.Items.Add("add an hour due to minute move");
            }

            //negtime fix
            if (dateTimePicker1.Value >= dateTimePicker2.Value)
            {
                // An end time that is not after now gets one hour and one minute added. For
                // example, with now at 10:30, choosing 10:15 gives 11:16.
                mod = 1;
                //this one is for hour moves
                dateTimePicker2.Value = dateTimePicker2.Value.AddHours(mod);
                //this one is for minute moves
                dateTimePicker2.Value = dateTimePicker2.Value.AddMinutes(mod);
                if (Godmode) listBox2.Items.Add("add hour to stop negative time");
            }

            //update trackers
            lastHour = dateTimePicker2.Value.Hour;
            // These trackers are what the next call compares against to detect a wrap.
            lastMin = dateTimePicker2.Value.Minute;

            minHandled = false;
            hourHandled = false;
        }

        private void listBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // The Delete key acts like the remove button on the selected row.
                Removebutton_Click(null, null);
            }
        }
        /// <summary>
        /// Rebuilds the list as "name by artist" in playlist order, so row i always stands for
        /// playlist item i.
        /// </summary>
        private void refillListbox1()
        {
            listBox1.Items.Clear();
            for (int i = 0; i < chilledplaylist.count; ++i)
            {
                string artist = chilledplaylist.get_Item(i).getItemInfo("Artist");
                listBox1.Items.Add(chilledplaylist.get_Item(i).name + " by " + artist);
            }
        }

        private void startButton_Click(object sender, EventArgs e)
        {
            // The button text holds the state. "Start" builds a playlist named "Sleeper" from the
            // URL and plays it, "Pause" pauses, and any other text ("Play") resumes.
            if (startButton.Text == "Start")
            {
                if (Godmode) listBox2.Items.Add("Start the playlist");
                chilledplaylist = Player.newPlaylist("Sleeper", Settings1.Default.URL);
                Player.currentPlaylist = chilledplaylist;
                refillListbox1();
                Player.controls.play();
                startButton.Text = "Pause";
            }
            else if (startButton.Text == "Pause")
            {
                if (Godmode) listBox2.Items.Add("Pause the playback");
                Player.controls.pause();
                startButton.Text = "Play";
            }
            else
            {
                if (Godmode) listBox2.Items.Add("Play on");
                Player.controls.play();
                startButton.Text = "Pause";
            }
        }

        private void stopButton_Click(object sender, EventArgs e)
        {
            if (Godmode) listBox2.Items.Add("Stop the playback!");
            Player.controls.stop();
            // Resetting the text to "Start" makes the next press reload the playlist.
            startButton.Text = "Start";
        }

        private void ffButton_Click(object sender, EventArgs e)
        {
            if (Godmode) listBox2.Items.Add("Play the next track foo!");
            Player.controls.next();
        }

        private void Removebutton_Click(object sender, EventArgs e)
        {
            // Does nothing when no row is selected.
            if (listBox1.SelectedIndex < 0) return;
            if (Godmode) listBox2.Items.Add("A track has been deleted");
            int curindex = listBox1.SelectedIndex;
            chilledplaylist.removeItem(chilledplaylist.get_Item(listBox1.Items.IndexOf(listBox1.SelectedItem)));
            refillListbox1();
            // Reselects the same row. If that row was the last one, setting the index throws and
            // the row before it is selected. For example, removing row 4 of 5 selects row 3, and
            // removing the only row sets -1, which clears the selection.
            try { listBox1.SelectedIndex = curindex; }
            catch (Exception) { listBox1.SelectedIndex = curindex - 1; }

            playlistChanged = true;
        }

        private void killAfterbutton_Click(object sender, EventArgs e)
        {
            if (Godmode) listBox2.Items.Add("Closing after next song, manually");
            // Takes effect at the next play-state change, typically when the current track ends.
            CloseApp = true;
        }

        //I couldn't find this functionality in WMP, and I couldn't see anything from building my own.
        private void SavePlaylist()
        {
            // Overwrites the file at the playlist URL with a WPL (SMIL) body listing each item's
            // source URL in playlist order. Any exception is shown in a message box.
            try
            {
                FileStream fs = File.Create(Settings1.Default.URL);
                StreamWriter s = new StreamWriter(fs);

                // Write to the file:

                s.WriteLine("<?wpl version=\"1.0\"?>");
                s.WriteLine("<smil>");
                s.WriteLine("\t<body>");
                s.WriteLine("\t\t<seq>");

                for (int i = 0; i < chilledplaylist.count; ++i)
                {
                    // SecurityElement.Escape escapes &, <, >, quotes and apostrophes, so the URL
                    // is valid inside the src attribute.
                    s.WriteLine("\t\t\t<media src=\"" + System.Security.SecurityElement.Escape(chilledplaylist.get_Item(i).sourceURL) + "\"/>");
                }

                s.WriteLine("\t\t</seq>");
                s.WriteLine("\t</body>");
                s.WriteLine("</smil>");

                // Close the file:
                s.Close();
                fs.Close();
            }
            catch (Exception eb)
            {
                MessageBox.Show(eb.Message, "Create Playlist: Error");
            }
        }

        /// <summary>
        /// Uses WMI to call Win32Shutdown on each Win32_OperatingSystem instance. EnablePrivileges
        /// is set on the scope so the call can request the shutdown privilege. The Flags value is
        /// ShutownOpt, where 0 means log off, 1 shutdown, 2 reboot and 4 forced.
        /// </summary>
        public void Computer_Shutdown()

        {
            ManagementClass OSClass = new ManagementClass("Win32_OperatingSystem");
            OSClass.Get();
            OSClass.Scope.Options.EnablePrivileges = true;
            ManagementBaseObject paramsShut = OSClass.GetMethodParameters("Win32Shutdown");

            paramsShut["Flags"] = Settings1.Default.ShutownOpt.ToString();
            paramsShut["Reserved"] = "0";
            foreach (ManagementObject manObj in OSClass.GetInstances())
            {
                manObj.InvokeMethod("Win32Shutdown", paramsShut, null);
            }
        }

        private void SleeperForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The playlist is saved on every close, not only the timed one.
            if (playlistChanged) SavePlaylist();

            // Shutdown needs both the setting and CloseApp, so a manual exit never shuts the
            // computer down.
            if (Settings1.Default.Shutdown && CloseApp)
            {
                Computer_Shutdown();
            }
        }

        private void seekBar_Scroll(object sender, EventArgs e)
        {
            // This is checkPlayTime's mapping in reverse. On a 180 s track, a value of 25 of 50
            // gives 25 × (180 / 50) = 90 s, and the duration is a double, so the step is not
            // truncated.
            if (Player.currentMedia != null)
                Player.controls.currentPosition = seekBar.Value * (Player.currentMedia.duration / seekBar.Maximum);
        }

        private void MuteCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Player.settings.mute = MuteCheckBox.Checked;
        }

        private void SDCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Settings1.Default.Shutdown = SDCheckBox.Checked;
        }

        private void shutdownCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Converts the combo index to a Win32Shutdown flag as 2^i / 2, truncated. Index 0
            // gives 0.5, which truncates to 0 (log off); 1 gives 1 (shutdown); 2 gives 2 (reboot);
            // and 3 gives 4, the forced flag used for "Shutdown (brute)".
            Settings1.Default.ShutownOpt = (int) ((Math.Pow(2,shutdownCombo.SelectedIndex)) / 2);

            //Reboot = 2
            //ShutDown = 1
            //LogOff = 0
            //PowerOff = 8
            //Suspend = -1
            //Hibernate = -2
        }
    }
}
