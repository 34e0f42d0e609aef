/*
 * Drives Form1 through its menus, search box, settings file and result grid against the tests'
 * samdb data. The Helpers open forms in fresh directories, fill tables and reach private controls.
 * Tests that reopen a form use Show instead of Open, so the second window reads the settings file
 * the first one wrote.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static PeltaRio.Tests.Helpers;

namespace PeltaRio.Tests
{
    public class FormTests
    {
        [Fact]
        public void StartListsAnyThenCategoriesInItemindexOrder()
        {
            Empty();
            // Itemindex, not id or insertion order, sets the list order: 1 Anime, 2 Rock, 3 Pop,
            // all after the fixed Any entry at index 0.
            Sql("INSERT INTO category (id, name, itemindex) VALUES (1, 'Pop', 3), (2, 'Anime', 1), (3, 'Rock', 2)");
            using (Form1 form = Open())
            {
                ComboBox categories = Field<ComboBox>(form, "categoryList");
                Assert.Equal(new[] { "Any", "Anime", "Rock", "Pop" }, categories.Items.Cast<string>());
                Assert.Equal(0, categories.SelectedIndex);
                Assert.Equal("Ready.", form.statusText.Text);
            }
        }

        [Fact]
        public void FileExitClosesTheWindow()
        {
            // This form is not in a using block, since the Exit click itself must dispose it.
            Form1 form = Open();
            Field<ToolStripMenuItem>(form, "exitToolStripMenuItem").PerformClick();
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void NewSearchesAreSavedOnceAndListedAtStart()
        {
            Empty();
            using (Form1 form = Open("[PreviousSearches]\nSearchString1=blue\nSearchString2=moon\n"))
            {
                Assert.Equal(new[] { "blue", "moon" }, form.searchBox.Items.Cast<string>());
                // sky is new and becomes SearchString3; moon is already listed, so the file gains
                // no second copy of it.
                Search(form, "sky");
                Search(form, "moon");
            }
            // The file is read after the form is disposed, so it holds whatever the form wrote by
            // then.
            Assert.Equal("[PreviousSearches]\nSearchString1=blue\nSearchString2=moon\nSearchString3=sky\n", File.ReadAllText("PeltaRio.ini"));
            using (Form1 form = Show(new Form1()))
            {
                Assert.Equal(new[] { "blue", "moon", "sky" }, form.searchBox.Items.Cast<string>());
            }
        }

        [Fact]
        public void PickingAPreviousSearchRunsIt()
        {
            Empty();
            Song(1, "Alpha", "Blue Sky", "Sky Album", 1);
            Song(2, "Beta", "Blue Moon", "Moon Album", 1);
            using (Form1 form = Open("[PreviousSearches]\nSearchString1=sky\nSearchString2=moon\n"))
            {
                // Index 1 is moon. Closing the drop-down is what runs the search, so only Beta's
                // song matches.
                form.searchBox.SelectedIndex = 1;
                Raise(form.searchBox, "OnDropDownClosed", System.EventArgs.Empty);
                Assert.Equal(new[] { "Beta - Blue Moon" }, Column(form, 0));
            }
        }

        [Fact]
        public void InternalPlayerSettingIsSavedAndReadBack()
        {
            using (Form1 form = Open())
            {
                ToolStripMenuItem toggle = Field<ToolStripMenuItem>(form, "useInternalPlayerToolStripMenuItem");
                // With no settings file, the internal player starts enabled; one click writes
                // False to the [Settings] section.
                Assert.True(toggle.Checked);
                toggle.PerformClick();
            }
            Assert.Equal("[Settings]\nUseInternalPlayer=False\n", File.ReadAllText("PeltaRio.ini"));
            using (Form1 form = Show(new Form1()))
            {
                ToolStripMenuItem toggle = Field<ToolStripMenuItem>(form, "useInternalPlayerToolStripMenuItem");
                Assert.False(toggle.Checked);
                toggle.PerformClick();
            }
            Assert.Equal("[Settings]\nUseInternalPlayer=True\n", File.ReadAllText("PeltaRio.ini"));
        }

        [Fact]
        public void ClickOnTrackNumberShowsTheSongInfo()
        {
            Empty();
            Song(7, "Alpha", "Blue Sky", "Sky Album", 4, "/music/blue.wav");
            string[] shown = null;
            using (Form1 form = Open())
            {
                Search(form, "blue");
                // The handler is registered before the click, because showing the dialog blocks
                // until it closes. The timer reads the labels and presses OK from inside the
                // dialog's own loop.
                WhenShown<songinfodlg>(dialog =>
                {
                    shown = new[] { "artist", "title", "album", "trackno", "length", "filename" }.Select(name => Field<Label>(dialog, name).Text).ToArray();
                    Field<Button>(dialog, "okbut").PerformClick();
                });
                // Column 2 of the first row opens the song info. The expected length of 03:35
                // comes from Song's fixed 215000 ms.
                Click(form, 2, 0);
            }
            Assert.Equal(new[] { "Alpha", "Blue Sky", "Sky Album", "4", "03:35", "/music/blue.wav" }, shown);
        }

        [Fact]
        public void HelpAboutShowsNameAndVersion()
        {
            using (Form1 form = Open())
            {
                Field<ToolStripMenuItem>(form, "aboutToolStripMenuItem").PerformClick();
                // The About box is fetched after the click returns, so it must open without a
                // modal loop.
                AboutBox1 about = OpenForm<AboutBox1>();
                Assert.Equal("PeltaRio", Field<Label>(about, "productName").Text);
                Assert.Equal("Version 1.0.0.0", Field<Label>(about, "version").Text);
                about.Close();
            }
        }
    }
}
