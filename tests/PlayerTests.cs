/*
 * Checks the internal player as Form1 exposes it. Each test builds a 200-second WAV file, lists it
 * through a search and starts it with a click. It then works the buttons, shortcuts, timer,
 * sliders or seek dialog and reads the static Form1.player to see the result. Pausing before a
 * check keeps the position from drifting while the test runs.
 */
using System.IO;
using System.Windows.Forms;
using Microsoft.DirectX.AudioVideoPlayback;
using Xunit;
using static PeltaRio.Tests.Helpers;

namespace PeltaRio.Tests
{
    public class PlayerTests
    {
        /// <summary>Form1 playing a 200-second WAV file, started by a click on its result.</summary>
        static Form1 Playing()
        {
            Empty();
            Form1 form = Open();
            using (BinaryWriter wav = new BinaryWriter(File.Create("song.wav")))
            {
                // A WAV header: PCM, mono, 8000 bytes a second, 1,600,000 bytes of data.
                wav.Write("RIFF".ToCharArray());
                // The RIFF size counts the 36 header bytes after it plus the data. The samples
                // themselves are never written; 1,600,000 declared bytes at 8000 bytes a second
                // give the 200-second length.
                wav.Write(36 + 1600000);
                wav.Write("WAVEfmt ".ToCharArray());
                // A 16-byte fmt chunk: format 1 (PCM), one channel, 8000 samples and 8000 bytes a
                // second, and 1-byte blocks of 8 bits.
                wav.Write(16);
                wav.Write((short)1);
                wav.Write((short)1);
                wav.Write(8000);
                wav.Write(8000);
                wav.Write((short)1);
                wav.Write((short)8);
                wav.Write("data".ToCharArray());
                wav.Write(1600000);
            }
            // A full path is needed, since the file sits in the test's temporary directory.
            // Clicking column 0 of the first row plays the song.
            Song(1, "Alpha", "Blue Sky", "Sky Album", 1, Path.GetFullPath("song.wav"));
            Search(form, "blue");
            Click(form, 0, 0);
            return form;
        }

        static void Seek(double seconds)
        {
            // Converts seconds to 100-ns units, so 50 s becomes 500,000,000.
            Form1.player.SeekCurrentPosition(seconds * 10000000d, SeekPositionFlags.AbsolutePositioning);
        }

        static void Shortcut(Form1 form, Keys keys)
        {
            // Calls the form's protected ProcessCmdKey with a key-down message (0x100). Its wParam
            // holds only the key code, while keyData keeps the Control modifier.
            form.GetType().GetMethod("ProcessCmdKey", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(form, new object[] { Message.Create(form.Handle, 0x100, (System.IntPtr)(int)(keys & Keys.KeyCode), System.IntPtr.Zero), keys });
        }

        [Fact]
        public void ClickOnASongPlaysItAndShowsThePlayer()
        {
            using (Form1 form = Playing())
            {
                Assert.True(Form1.player.Playing);
                // The position slider counts tenths of a second, so 200 s gives a maximum of 2000.
                Assert.Equal(2000, Field<TrackBar>(form, "playpos").Maximum);
                foreach (string name in new[] { "playbut", "pausebut", "stopbut", "playpos", "playpostxt" })
                    Assert.True(Field<Control>(form, name).Visible, name);
                foreach (string name in new[] { "playToolStripMenuItem", "stopToolStripMenuItem", "seekToolStripMenuItem" })
                    Assert.True(Field<ToolStripMenuItem>(form, name).Enabled, name);
            }
        }

        [Fact]
        public void ButtonsAndShortcutsChangeThePlayerState()
        {
            using (Form1 form = Playing())
            {
                Seek(50);
                Field<Button>(form, "playbut").PerformClick();
                // The play button starts the track over: after the seek to 50 s, the position is
                // back under one second.
                Assert.True(Form1.player.CurrentPosition < 1);
                Field<Button>(form, "pausebut").PerformClick();
                Assert.True(Form1.player.Paused);
                Field<Button>(form, "stopbut").PerformClick();
                Assert.True(Form1.player.Stopped);
                Field<Button>(form, "playbut").PerformClick();
                Assert.True(Form1.player.Playing);
                // Ctrl+P toggles between pause and play; Ctrl+S stops.
                Shortcut(form, Keys.Control | Keys.P);
                Assert.True(Form1.player.Paused);
                Shortcut(form, Keys.Control | Keys.P);
                Assert.True(Form1.player.Playing);
                Shortcut(form, Keys.Control | Keys.S);
                Assert.True(Form1.player.Stopped);
            }
        }

        [Fact]
        public void PauseButtonResumesAPausedTrack()
        {
            using (Form1 form = Playing())
            {
                Field<Button>(form, "pausebut").PerformClick();
                // A second press on pause resumes playback rather than staying paused.
                Field<Button>(form, "pausebut").PerformClick();
                Assert.True(Form1.player.Playing);
            }
        }

        [Fact]
        public void TimerShowsThePosition()
        {
            using (Form1 form = Playing())
            {
                Form1.player.Pause();
                Seek(75.5);
                // The tick is raised directly instead of waiting for the timer. The 75.5 s
                // position shows as 01:15.5 and puts the slider at 755 tenths.
                Raise(Field<Timer>(form, "timer1"), "OnTick", System.EventArgs.Empty);
                Assert.Equal("01:15.5", Field<Label>(form, "playpostxt").Text);
                Assert.Equal(755, Field<TrackBar>(form, "playpos").Value);
            }
        }

        [Fact]
        public void VolumeKeysSetThePlayersVolume()
        {
            using (Form1 form = Playing())
            {
                TrackBar volume = Field<TrackBar>(form, "volSlider");
                Raise(volume, "OnKeyDown", new KeyEventArgs(Keys.Right));
                // One Right key step gives a volume of -1. The last assertion checks that the
                // slider value and the player volume stay equal.
                Assert.Equal(-1, Form1.player.Volume);
                Raise(volume, "OnKeyDown", new KeyEventArgs(Keys.PageUp));
                // Mono's TrackBar takes its own LargeChange step before the handler runs.
                Assert.InRange(Form1.player.Volume, -2506, -2501);
                Assert.Equal(Form1.player.Volume, volume.Value);
            }
        }

        [Fact]
        public void PositionKeysSeekWithinTheTrack()
        {
            using (Form1 form = Playing())
            {
                Form1.player.Pause();
                TrackBar position = Field<TrackBar>(form, "playpos");
                // PageDown moves about 10 s forward; Left then brings the position back to 0.
                Raise(position, "OnKeyDown", new KeyEventArgs(Keys.PageDown));
                // Mono again takes its own step first.
                Assert.InRange(Form1.player.CurrentPosition, 10, 10.5);
                Raise(position, "OnKeyDown", new KeyEventArgs(Keys.Left));
                Assert.Equal(0, Form1.player.CurrentPosition, 3);
                // From 199.5 s, a PageDown lands at 199.8 s, still inside the 200-s track.
                position.Value = 1995;
                Raise(position, "OnKeyDown", new KeyEventArgs(Keys.PageDown));
                Assert.Equal(199.8, Form1.player.CurrentPosition, 3);
            }
        }

        [Fact]
        public void AdvancedSeekMovesToATypedPosition()
        {
            using (Form1 form = Playing())
            {
                Form1.player.Pause();
                // The seek dialog is fetched after the click returns, so it opens without a modal
                // loop. Its length reads 03:20 for the 200-s track.
                Field<ToolStripMenuItem>(form, "seekToolStripMenuItem").PerformClick();
                Form2 seek = OpenForm<Form2>();
                Assert.Equal("03:20", Field<Label>(seek, "lengthtxt").Text);
                Field<TextBox>(seek, "seekBox").Text = "01:30.5";
                Field<Button>(seek, "seekbut").PerformClick();
                Assert.Equal(90.5, Form1.player.CurrentPosition, 3);
                // Unparseable text sets an error message and leaves the position at 90.5 s.
                Field<TextBox>(seek, "seekBox").Text = "abc";
                Field<Button>(seek, "seekbut").PerformClick();
                Assert.StartsWith("Error:", Field<Label>(seek, "errortxt").Text);
                Assert.Equal(90.5, Form1.player.CurrentPosition, 3);
                seek.Close();
            }
        }
    }
}
