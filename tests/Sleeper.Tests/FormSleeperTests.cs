/*
 * Drives the main window end to end: each test writes a playlist of silent WAV files tagged
 * through TagLibSharp, runs FormSleeper on its own STA thread and works it through its controls,
 * its private fields and its protected event raisers reached by reflection. The test body runs on
 * the window's own thread, so timer ticks and player state changes happen only while Pump or a
 * modal dialog's loop lets messages through. Console output is captured so the lines written by
 * ManagementObject.InvokeMethod for a shutdown can be compared. Settings1.Default and
 * FormSleeper.Godmode are static, so each test resets them first.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Sleeper.Tests
{
    // Each test runs the main window on a thread of its own, as Program runs it, on a playlist of
    // short WAV files: Alpha (2 s), a missing file when asked for, Beta (1 s), Gamma (6 s) and Silence (0 s),
    // in a folder whose name holds an ampersand.
    public class FormSleeperTests : IDisposable
    {
        /// <summary>
        /// The ampersand reaches the form only through the playlist path in Settings1.Default.URL,
        /// because the playlist names its tracks by bare file name.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "R&B " + Path.GetRandomFileName());
        /// <summary>
        /// Collects everything written to the console during a test; an empty result means no
        /// shutdown was invoked.
        /// </summary>
        private readonly StringWriter output = new StringWriter();
        /// <summary>
        /// Kept so Dispose can restore the real console after the test.
        /// </summary>
        private readonly TextWriter console = Console.Out;
        private FormSleeper form;

        public FormSleeperTests()
        {
            Directory.CreateDirectory(folder);
            Console.SetOut(output);
            // These persist across tests through the static Settings1.Default instance, so a test
            // that sets Shutdown to true would otherwise leak into the next one.
            Settings1.Default.Shutdown = false;
            FormSleeper.Godmode = false;
        }

        public void Dispose()
        {
            Console.SetOut(console);
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Writes a .wpl whose media entries hold bare file names, which the player resolves
        /// against the playlist's folder.
        /// </summary>
        private string Playlist(string name, bool withMissing, params string[] tracks)
        {
            string[] sources = tracks.Select(track => Wav(track)).ToArray();
            // The missing entry goes second, so ("Alpha", "Beta") gives Alpha.wav, missing.wav,
            // Beta.wav; at least one track is needed because sources[0] is read.
            if (withMissing) sources = new[] { sources[0], "missing.wav" }.Concat(sources.Skip(1)).ToArray();
            string path = Path.Combine(folder, name);
            File.WriteAllText(path, "<?wpl version=\"1.0\"?><smil><body><seq>"
                + string.Concat(sources.Select(src => "<media src=\"" + src + "\"/>")) + "</seq></body></smil>");
            return path;
        }

        /// <summary>
        /// Writes an 8000 Hz mono 8-bit PCM WAV whose length depends on the title, then tags it
        /// with Title and a Performer of "by" plus the title, which is why list entries read "Alpha
        /// by byAlpha".
        /// </summary>
        private string Wav(string title)
        {
            // Gamma and any other unlisted title get 6 seconds, and Silence gets 0 seconds, giving
            // a track that ends as soon as it starts.
            int seconds = title == "Alpha" ? 2 : title == "Beta" ? 1 : title == "Silence" ? 0 : 6, rate = 8000;
            string name = title + ".wav";
            using (BinaryWriter w = new BinaryWriter(File.Create(Path.Combine(folder, name))))
            {
                // Canonical 44-byte RIFF header: the RIFF size counts the 36 header bytes after it
                // plus the data, so Alpha gives 36 + 8000 × 2 = 16036.
                w.Write("RIFF".ToCharArray()); w.Write(36 + rate * seconds); w.Write("WAVEfmt ".ToCharArray());
                // 16-byte fmt chunk: PCM, one channel, sample rate and byte rate both 8000, block
                // align 1, 8 bits per sample.
                w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(rate); w.Write(rate); w.Write((short)1); w.Write((short)8);
                // Every sample is 128, the midpoint of unsigned 8-bit audio, so the file is
                // silent; Silence writes an empty data chunk.
                w.Write("data".ToCharArray()); w.Write(rate * seconds); w.Write(Enumerable.Repeat((byte)128, rate * seconds).ToArray());
            }
            using (TagLib.File file = TagLib.File.Create(Path.Combine(folder, name)))
            {
                file.Tag.Title = title;
                file.Tag.Performers = new[] { "by" + title };
                file.Save();
            }
            return name;
        }

        // Opens the main window on the playlist and runs the test on its thread.
        private void Run(string playlist, Action test)
        {
            Exception failure = null;
            // The form is created, shown and tested on this one thread, so the test body can touch
            // controls directly; a failure is kept and rethrown after Join, and the form is
            // disposed in the end unless the test already closed it.
            Thread ui = new Thread(() =>
            {
                try
                {
                    Application.DoEvents(); // Mono: the thread needs its message queue before the player's timer starts
                    // Set before the form is built so that the form reads this playlist path at
                    // construction.
                    Settings1.Default.URL = playlist;
                    form = new FormSleeper();
                    form.Show();
                    test();
                }
                catch (Exception e) { failure = e; }
                finally { if (!form.IsDisposed) form.Dispose(); }
            });
            // WinForms needs a single-threaded apartment on the thread that owns its windows.
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            ui.Join();
            // Rethrown on the xUnit thread, with the original as inner exception, so the test
            // fails with its message.
            if (failure != null) throw new Exception(failure.Message, failure);
        }

        /// <summary>
        /// Lets the window's messages through every 10 ms until the condition holds or the deadline
        /// passes (8 s by default); the last Assert checks once more and names the first open
        /// form's title on a timeout.
        /// </summary>
        private static void Pump(Func<bool> until, double seconds = 8)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(until(), "timed out: " + (Application.OpenForms.Count > 0 ? Application.OpenForms[0].Text : ""));
        }

        /// <summary>
        /// Searches the window's controls recursively and takes the first match by name; a name
        /// with no match throws.
        /// </summary>
        private T Control<T>(string name) where T : Control => (T)form.Controls.Find(name, true)[0];
        /// <summary>
        /// Reads a private instance field of FormSleeper, such as the player, a menu item, the
        /// Global timer or Error.
        /// </summary>
        private T Field<T>(string name) => (T)typeof(FormSleeper).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        private WMPLib.WindowsMediaPlayer Player => Field<WMPLib.WindowsMediaPlayer>("Player");

        /// <summary>
        /// PerformClick runs the menu handler synchronously, so a dialog it opens blocks here until
        /// closed.
        /// </summary>
        private void Menu(string name) => Field<ToolStripMenuItem>(name).PerformClick();

        /// <summary>
        /// Calls a protected On... method by name to raise an event that cannot be raised from
        /// outside the control.
        /// </summary>
        private static void Raise(object target, string handler, EventArgs e) =>
            target.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { e });

        // Does the action on the first dialog of type T that opens over the main window, from the dialog's own message loop.
        private static void OnDialog<T>(Action<T> action) where T : Form
        {
            // A form timer keeps ticking inside the message loop of a modal dialog, so the action
            // runs while the call that opened the dialog is still blocked.
            System.Windows.Forms.Timer wait = new System.Windows.Forms.Timer { Interval = 50 };
            wait.Tick += (sender, e) =>
            {
                // Skips the main window and hidden forms, so OnDialog<Form> takes any other
                // visible window.
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && !(f is FormSleeper));
                if (dialog == null) return;
                // Stopped before the action so a dialog that lingers is acted on once.
                wait.Stop();
                action(dialog);
            };
            wait.Start();
        }

        /// <summary>
        /// Waits for the title the form shows once Alpha plays; the trailing space belongs to that
        /// title.
        /// </summary>
        private void PlayAlpha()
        {
            Control<Button>("startButton").PerformClick();
            Pump(() => form.Text == "Playing Alpha ");
        }

        private string[] Items(string name) => Control<ListBox>(name).Items.Cast<string>().ToArray();

        /// <summary>
        /// Shutdown is set before Run so the check box shows the saved value; "some.wpl" does not
        /// exist, so the list stays empty.
        /// </summary>
        [Fact]
        public void OpensTheMainWindow()
        {
            Settings1.Default.Shutdown = true;
            Run("some.wpl", () =>
            {
                Assert.Equal("Sleeper", form.Text);
                Assert.Equal("some.wpl", Control<Label>("URLlabel").Text);
                Assert.InRange(Control<DateTimePicker>("dateTimePicker1").Value, DateTime.Now.AddSeconds(-5), DateTime.Now);
                Assert.InRange(Control<DateTimePicker>("dateTimePicker2").Value, DateTime.Now.AddMinutes(59.9), DateTime.Now.AddHours(1));
                Assert.True(Control<CheckBox>("SDCheckBox").Checked);
                Assert.Equal("Shutdown", Control<ComboBox>("shutdownCombo").Text);
            });
        }

        /// <summary>
        /// The first click on the start button pauses and the second resumes, each confirmed by the
        /// window title.
        /// </summary>
        [Fact]
        public void StartLoadsAndPlaysThenPausesAndResumes()
        {
            Run(Playlist("list.wpl", false, "Alpha", "Beta", "Gamma"), () =>
            {
                Menu("startToolStripMenuItem");
                Pump(() => form.Text == "Playing Alpha ");
                Assert.Equal(new[] { "Alpha by byAlpha", "Beta by byBeta", "Gamma by byGamma" }, Items("listBox1"));
                Assert.Equal(0, Control<ListBox>("listBox1").SelectedIndex);
                Control<Button>("startButton").PerformClick();
                Pump(() => form.Text == "Paused");
                Control<Button>("startButton").PerformClick();
                Pump(() => form.Text == "Playing Alpha ");
            });
        }

        /// <summary>
        /// Stopping is expected to turn the start button's label back to Start.
        /// </summary>
        [Fact]
        public void StopStopsPlayback()
        {
            Run(Playlist("list.wpl", false, "Alpha", "Beta", "Gamma"), () =>
            {
                PlayAlpha();
                Control<Button>("Stopbutton").PerformClick();
                Pump(() => form.Text == "Stopped ");
                Assert.Equal("Start", Control<Button>("startButton").Text);
            });
        }

        /// <summary>
        /// The selected list entry is expected to follow the player onto the next track.
        /// </summary>
        [Fact]
        public void FastForwardPlaysTheNextTrack()
        {
            Run(Playlist("list.wpl", false, "Alpha", "Beta", "Gamma"), () =>
            {
                PlayAlpha();
                Control<Button>("ffButton").PerformClick();
                Pump(() => form.Text == "Playing Beta ");
                Assert.Equal(1, Control<ListBox>("listBox1").SelectedIndex);
            });
        }

        /// <summary>
        /// Before anything is loaded the list is empty, and a double-click only reports it; after
        /// loading, a double-click plays the selected entry.
        /// </summary>
        [Fact]
        public void DoubleClickPlaysTheChosenTrackOrSaysTheListIsEmpty()
        {
            Run(Playlist("list.wpl", false, "Alpha", "Beta", "Gamma"), () =>
            {
                ListBox list = Control<ListBox>("listBox1");
                Raise(list, "OnDoubleClick", EventArgs.Empty);
                Assert.StartsWith("List box is empty", form.Text);
                PlayAlpha();
                list.SelectedIndex = 2;
                Raise(list, "OnDoubleClick", EventArgs.Empty);
                Pump(() => form.Text == "Playing Gamma ");
            });
        }

        /// <summary>
        /// With no selection, Remove does nothing; Delete removes Beta and leaves index 1, now
        /// Gamma, selected, so Remove then leaves only Alpha. The second Run reopens the same file
        /// to show that exit saved the shortened list.
        /// </summary>
        [Fact]
        public void RemovedTracksAreSavedToThePlaylistOnExit()
        {
            string playlist = Playlist("list.wpl", false, "Alpha", "Beta", "Gamma");
            Run(playlist, () =>
            {
                PlayAlpha();
                ListBox list = Control<ListBox>("listBox1");
                list.SelectedIndex = -1;
                Control<Button>("Removebutton").PerformClick();
                Assert.Equal(3, list.Items.Count);
                list.SelectedIndex = 1;
                Raise(list, "OnKeyDown", new KeyEventArgs(Keys.Delete));
                Assert.Equal(new[] { "Alpha by byAlpha", "Gamma by byGamma" }, Items("listBox1"));
                Assert.Equal(1, list.SelectedIndex);
                Control<Button>("Removebutton").PerformClick();
                Assert.Equal(new[] { "Alpha by byAlpha" }, Items("listBox1"));
                Menu("exitToolStripMenuItem");
            });
            Run(playlist, () =>
            {
                PlayAlpha();
                Assert.Equal(new[] { "Alpha by byAlpha" }, Items("listBox1"));
            });
        }

        /// <summary>
        /// Exit must dispose the window within the menu click and leave the playlist file byte for
        /// byte as written.
        /// </summary>
        [Fact]
        public void ExitStopsAndClosesWithoutRewritingAnUnchangedPlaylist()
        {
            string playlist = Playlist("list.wpl", false, "Alpha", "Beta", "Gamma");
            string written = File.ReadAllText(playlist);
            Run(playlist, () =>
            {
                PlayAlpha();
                Button start = Control<Button>("startButton");
                Menu("exitToolStripMenuItem");
                Assert.True(form.IsDisposed);
                Assert.Equal("Start", start.Text);
            });
            Assert.Equal(written, File.ReadAllText(playlist));
        }

        /// <summary>
        /// Scrolling before anything plays must not throw. Silence lasts 0 s, so it ends at once
        /// and Gamma (6 s) follows, which the duration label confirms.
        /// </summary>
        [Fact]
        public void SeekBarAndTimesFollowAndSeek()
        {
            Run(Playlist("list.wpl", false, "Silence", "Gamma"), () =>
            {
                TrackBar seekBar = Control<TrackBar>("seekBar");
                Raise(seekBar, "OnScroll", EventArgs.Empty);
                // The main window's clock ticks right after each change, so also while the silent track plays.
                Player.PlayStateChange += state => Raise(Field<System.Windows.Forms.Timer>("Global"), "OnTick", EventArgs.Empty);
                Control<Button>("startButton").PerformClick();
                Label current = Control<Label>("currentTimeLabel");
                Pump(() => current.Text != "0:00");
                Assert.Equal("0:06", Control<Label>("durationLabel").Text);
                Assert.True(seekBar.Value > 0);
                seekBar.Value = 40;
                Raise(seekBar, "OnScroll", EventArgs.Empty);
                // Two results are accepted because a second may pass while messages are pumped
                // after the seek.
                Pump(() => current.Text == "0:04" || current.Text == "0:05", 1.5);
            });
        }

        /// <summary>
        /// Toggling the box is expected to set and clear the player's mute flag without any track
        /// loaded.
        /// </summary>
        [Fact]
        public void MuteBoxMutesThePlayer()
        {
            Run("some.wpl", () =>
            {
                Control<CheckBox>("MuteCheckBox").Checked = true;
                Assert.True(Player.settings.mute);
                Control<CheckBox>("MuteCheckBox").Checked = false;
                Assert.False(Player.settings.mute);
            });
        }

        /// <summary>
        /// Gamma lasts 6 s, so the stop time passes long before the track ends: the title blinks
        /// with a trailing X while the window stays open, and the window closes only after the
        /// track. With Shutdown reset to false nothing is written to the console.
        /// </summary>
        [Fact]
        public void EndsAfterTheCurrentTrackAtTheStopTimeBlinkingMeanwhile()
        {
            Run(Playlist("list.wpl", false, "Gamma", "Beta"), () =>
            {
                Control<Button>("startButton").PerformClick();
                Control<DateTimePicker>("dateTimePicker2").Value = DateTime.Now.AddSeconds(0.5);
                Pump(() => form.Text.EndsWith("X"), 4);
                Assert.False(form.IsDisposed);
                Pump(() => form.IsDisposed);
                Assert.Equal("", output.ToString());
            });
        }

        /// <summary>
        /// Alpha lasts 2 s, so the window closes well within Pump's 8 s; exactly one shutdown line
        /// is expected, carrying the flags for combo index 2.
        /// </summary>
        [Fact]
        public void EndAfterNextSongEndsAndShutsDownAsChosen()
        {
            Run(Playlist("list.wpl", false, "Alpha", "Beta"), () =>
            {
                Control<CheckBox>("SDCheckBox").Checked = true;
                Control<ComboBox>("shutdownCombo").SelectedIndex = 2;
                PlayAlpha();
                Control<Button>("killAfterbutton").PerformClick();
                Pump(() => form.IsDisposed);
                Assert.Equal("Win32Shutdown Flags=2 Reserved=0" + Environment.NewLine, output.ToString());
            });
        }

        /// <summary>
        /// Each call writes one line whose second word is the Flags parameter; index 3 gives 4, not
        /// 3.
        /// </summary>
        [Fact]
        public void ShutdownOptionsGiveWin32ShutdownFlags()
        {
            Run("some.wpl", () =>
            {
                for (int option = 0; option < 4; option++)
                {
                    Control<ComboBox>("shutdownCombo").SelectedIndex = option;
                    form.Computer_Shutdown();
                }
                Assert.Equal(new[] { "Flags=0", "Flags=1", "Flags=2", "Flags=4" },
                    output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).Select(line => line.Split(' ')[1]));
            });
        }

        /// <summary>
        /// The dialog action is armed before the menu click because the click blocks until the
        /// dialog closes. After OK the form is expected to switch to the other playlist and play
        /// Beta, apply volume 20, show listBox2 for Godmode and grow wider.
        /// </summary>
        [Fact]
        public void SettingsDialogChangesPlaylistVolumeAndGodmode()
        {
            string other = Playlist("other.wpl", false, "Beta");
            Run(Playlist("list.wpl", false, "Alpha", "Gamma"), () =>
            {
                PlayAlpha();
                int width = form.Width;
                OnDialog<Settings>(dialog =>
                {
                    dialog.Controls.Find("URLtextBox", true)[0].Text = other;
                    ((NumericUpDown)dialog.Controls.Find("volumeUpDown", true)[0]).Value = 20;
                    ((CheckBox)dialog.Controls.Find("GodmodeCheckBox", true)[0]).Checked = true;
                    ((Button)dialog.Controls.Find("OKbutton", true)[0]).PerformClick();
                });
                Menu("settingsToolStripMenuItem");
                Assert.Equal(other, Control<Label>("URLlabel").Text);
                Assert.Equal(new[] { "Beta by byBeta" }, Items("listBox1"));
                Assert.Equal(20, Player.settings.volume);
                Assert.True(Control<ListBox>("listBox2").Visible);
                Assert.True(form.Width > width);
                Pump(() => form.Text == "Playing Beta ");
                Assert.Contains("...Play Beta", Items("listBox2"));
            });
        }

        /// <summary>
        /// The label text is read inside the dialog's own loop, and the dialog is closed so that
        /// the menu click returns.
        /// </summary>
        [Fact]
        public void AboutBoxShowsNameAndVersion()
        {
            Run("some.wpl", () =>
            {
                string shown = null;
                OnDialog<AboutBox>(about =>
                {
                    shown = about.Controls.Find("nameLabel", true)[0].Text;
                    about.Close();
                });
                Menu("aboutToolStripMenuItem");
                Assert.Equal("Sleeper " + typeof(FormSleeper).Assembly.GetName().Version, shown);
            });
        }

        /// <summary>
        /// Alpha plays, the missing file raises a media error and is skipped, and Beta plays; the
        /// form keeps "Name" in its private Error field. Ending after Beta is expected to show some
        /// other window before the main one closes.
        /// </summary>
        [Fact]
        public void BrokenTrackIsSkippedAndTheErrorShownAtTheEnd()
        {
            Run(Playlist("list.wpl", true, "Alpha", "Beta"), () =>
            {
                PlayAlpha();
                Pump(() => form.Text == "Playing Beta ");
                Assert.Equal("Name", Field<string>("Error"));
                bool shown = false;
                OnDialog<Form>(box => { shown = true; box.Close(); });
                Control<Button>("killAfterbutton").PerformClick();
                Pump(() => form.IsDisposed);
                Assert.True(shown);
            });
        }

        /// <summary>
        /// The expectations: with now at 9:00, moving the stop time from 10:59 to 10:00 gives
        /// 11:00, and from 11:00 to 11:59 gives 10:59. Moving from 23:30 to 0:30 gives 0:30 on the
        /// next day, and 23:30 on that day goes back a day. A stop time before now ends up after
        /// it.
        /// </summary>
        [Fact]
        public void StopTimeRollsOverAndNeverFallsBeforeNow()
        {
            Run("some.wpl", () =>
            {
                DateTimePicker now = Control<DateTimePicker>("dateTimePicker1"), stop = Control<DateTimePicker>("dateTimePicker2");
                now.Value = new DateTime(2030, 1, 1, 9, 0, 0);
                stop.Value = new DateTime(2030, 1, 1, 10, 30, 0);
                stop.Value = new DateTime(2030, 1, 1, 10, 59, 0);
                stop.Value = new DateTime(2030, 1, 1, 10, 0, 0);
                Assert.Equal(new DateTime(2030, 1, 1, 11, 0, 0), stop.Value);
                stop.Value = new DateTime(2030, 1, 1, 11, 59, 0);
                Assert.Equal(new DateTime(2030, 1, 1, 10, 59, 0), stop.Value);
                stop.Value = new DateTime(2030, 1, 1, 23, 30, 0);
                stop.Value = new DateTime(2030, 1, 1, 0, 30, 0);
                Assert.Equal(new DateTime(2030, 1, 2, 0, 30, 0), stop.Value);
                stop.Value = new DateTime(2030, 1, 2, 23, 30, 0);
                Assert.Equal(new DateTime(2030, 1, 1, 23, 30, 0), stop.Value);
                stop.Value = new DateTime(2030, 1, 1, 8, 0, 0);
                Assert.True(stop.Value > now.Value);
            });
        }
    }
}
