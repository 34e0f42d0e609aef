/*
 * Tests the song search on a Form1 opened over a test database. The helper methods empty and fill
 * the song, category and categorylist tables, open the form, run searches, then read grid columns,
 * the status bar and named controls through the Helpers methods. Each test starts from a fresh
 * form built by OpenWithSongs or OpenWithPages and disposes it afterwards. Together they check
 * word matching, exact matching, category filtering, grouping, paging, page-jump errors, reset,
 * album clicks and repeating a search with Enter.
 */
using System.Windows.Forms;
using Xunit;
using static PeltaRio.Tests.Helpers;

namespace PeltaRio.Tests
{
    public class SearchTests
    {
        /// <summary>Three listed songs, one in the category Anime, and one whose songtype is never listed.</summary>
        static Form1 OpenWithSongs()
        {
            Empty();
            // Category id 1 becomes index 1 in categoryList, which is the index
            // CategoryLimitsTheResults selects.
            Sql("INSERT INTO category (id, name, itemindex) VALUES (1, 'Anime', 1)");
            Song(1, "Alpha", "Blue Sky", "Sky Album", 2);
            // The fifth argument is the track order that ClickOnAlbumListsItsTracksInOrder relies
            // on: Red Sun is 1 and Blue Sky is 2 in Sky Album.
            Song(2, "Alpha", "Red Sun", "Sky Album", 1, "", "W");
            Song(3, "Beta", "Blue Moon", "Moon Album", 1);
            Song(4, "Gamma", "Blue Alpha", "Sky Album", 3, "", "A");
            // Only songs 1 and 3 belong to Anime.
            Sql("INSERT INTO categorylist (categoryID, songID) VALUES (1, 1), (1, 3)");
            return Open();
        }

        /// <summary>
        /// Fills in one song per number, then runs an empty search so the tests start on page 1 of
        /// the full list.
        /// </summary>
        static Form1 OpenWithPages(int songs)
        {
            Empty();
            // Two-digit titles such as "Song 01" keep text order the same as number order, so
            // "Song 13" can be predicted as the first row of page 2.
            for (int i = 1; i <= songs; i++) Song(i, "Artist", "Song " + i.ToString("00"), "Album", i);
            Form1 form = Open();
            Search(form, "");
            return form;
        }

        [Fact]
        public void EveryWordMatchesAnywhereInTheChosenField()
        {
            using (Form1 form = OpenWithSongs())
            {
                // Words can match in different fields: alpha is the artist and blue is in the
                // title, while Blue Moon fails because its artist is Beta.
                Search(form, "blue alpha");
                Assert.Equal(new[] { "Alpha - Blue Sky" }, Column(form, 0));
                // A search that is not exact shows the query wrapped in asterisks in the status
                // bar.
                Assert.Equal("Showing 1 - 1 of 1 results for \"*blue alpha*\". Ready.", form.statusText.Text);
                // Field 1 matches the artist by its start, so Gamma's title "Blue Alpha" is not
                // what brings in results here.
                Search(form, "alp", 1);
                Assert.Equal(new[] { "Alpha - Blue Sky", "Alpha - Red Sun" }, Column(form, 0));
                Search(form, "blue", 2);
                Assert.Equal(new[] { "Alpha - Blue Sky", "Beta - Blue Moon" }, Column(form, 0));
                // Both words must match the album: "moo" and "alb" both occur in "Moon Album",
                // while "Sky Album" has no "moo".
                Search(form, "moo alb", 3);
                Assert.Equal(new[] { "Beta - Blue Moon" }, Column(form, 0));
            }
        }

        [Fact]
        public void ExactMatchesTheWholeField()
        {
            using (Form1 form = OpenWithSongs())
            {
                // An exact search reports the query without asterisks, and it matches "blue sky"
                // although the stored title is "Blue Sky".
                Search(form, "blue sky", 2, true);
                Assert.Equal(new[] { "Alpha - Blue Sky" }, Column(form, 0));
                Assert.Equal("Showing 1 - 1 of 1 results for \"blue sky\". Ready.", form.statusText.Text);
                Search(form, "blue", 2, true);
                Assert.Empty(Column(form, 0));
                Assert.Equal("No results. Ready.", form.statusText.Text);
            }
        }

        [Fact]
        public void CategoryLimitsTheResults()
        {
            using (Form1 form = OpenWithSongs())
            {
                Field<ComboBox>(form, "categoryList").SelectedIndex = 1;
                Search(form, "");
                Assert.Equal(new[] { "Alpha - Blue Sky", "Beta - Blue Moon" }, Column(form, 0));
            }
        }

        [Fact]
        public void LimitByListsOneRowForEachAlbumArtistOrTitle()
        {
            using (Form1 form = OpenWithSongs())
            {
                // The last argument chooses the grouping: with 1 the grid shows one row per album,
                // read from column 1 and sorted by name.
                Search(form, "", 0, false, 1);
                Assert.Equal(new[] { "Moon Album", "Sky Album" }, Column(form, 1));
                Assert.Equal("Showing 1 - 2 of 2 results for \"**\". Ready.", form.statusText.Text);
                Search(form, "", 0, false, 2);
                // With 2 there are two rows, for the artists Alpha and Beta, because Gamma's only
                // song is never listed.
                Assert.Equal(2, form.data.RowCount);
                Search(form, "", 0, false, 3);
                Assert.Equal(new[] { "Alpha - Blue Sky", "Alpha - Red Sun", "Beta - Blue Moon" }, Column(form, 0));
                Assert.Equal("Showing 1 - 3 of 3 results for \"**\". Ready.", form.statusText.Text);
            }
        }

        [Fact]
        public void NextPreviousAndGoChangeThePage()
        {
            using (Form1 form = OpenWithPages(30))
            {
                Label pagenum = Field<Label>(form, "pagenum");
                // Thirty songs at 12 per page give pages 1–12, 13–24 and 25–30, so there are 3
                // pages.
                Assert.Equal("1 of 3", pagenum.Text);
                Field<Button>(form, "nextbut").PerformClick();
                Assert.Equal("2 of 3", pagenum.Text);
                Assert.Equal("Artist - Song 13", Column(form, 0)[0]);
                Assert.Equal("Showing 13 - 24 of 30 results for \"**\". Ready.", form.statusText.Text);
                Field<Button>(form, "prevbut").PerformClick();
                Assert.Equal("1 of 3", pagenum.Text);
                Field<TextBox>(form, "pageJumpBox").Text = "3";
                Field<Button>(form, "pageJumpGo").PerformClick();
                Assert.Equal(6, form.data.RowCount);
                Assert.Equal("Showing 25 - 30 of 30 results for \"**\". Ready.", form.statusText.Text);
                // Once the last page is shown, the Next button is hidden.
                Assert.False(Field<Button>(form, "nextbut").Visible);
            }
        }

        [Fact]
        public void PageCountRoundsUp()
        {
            using (Form1 form = OpenWithPages(24))
            {
                // 24 songs fill exactly 2 pages of 12, so the count is 2 and not 3.
                Assert.Equal("1 of 2", Field<Label>(form, "pagenum").Text);
            }
        }

        [Fact]
        public void PageJumpErrorsNameTheRealBounds()
        {
            using (Form1 form = OpenWithPages(30))
            {
                Field<TextBox>(form, "pageJumpBox").Text = "0";
                Field<Button>(form, "pageJumpGo").PerformClick();
                Assert.Equal("Error: Page must be greater than 0.", form.statusText.Text);
                Field<TextBox>(form, "pageJumpBox").Text = "5";
                Field<Button>(form, "pageJumpGo").PerformClick();
                // With 3 pages the upper bound in the message is 4, one more than the page count.
                Assert.Equal("Error: Page must be less than 4", form.statusText.Text);
                Field<TextBox>(form, "pageJumpBox").Text = "two";
                Field<Button>(form, "pageJumpGo").PerformClick();
                // Text that is not a number gives the same message as 0, and the earlier errors
                // have not moved the view off page 1.
                Assert.Equal("Error: Page must be greater than 0.", form.statusText.Text);
                Assert.Equal("1 of 3", Field<Label>(form, "pagenum").Text);
            }
        }

        [Fact]
        public void ResetClearsTheSearchFields()
        {
            using (Form1 form = OpenWithSongs())
            {
                Field<ComboBox>(form, "categoryList").SelectedIndex = 1;
                form.searchBox.Text = "blue";
                Field<ComboBox>(form, "searchType").SelectedIndex = 2;
                Field<ComboBox>(form, "searchLimiter").SelectedIndex = 3;
                Field<CheckBox>(form, "searchExact").Checked = true;
                // button1 is the reset button: it clears the text and sets every combo box back to
                // index 0.
                Field<Button>(form, "button1").PerformClick();
                Assert.Equal("", form.searchBox.Text);
                Assert.Equal(0, Field<ComboBox>(form, "categoryList").SelectedIndex);
                Assert.Equal(0, Field<ComboBox>(form, "searchType").SelectedIndex);
                Assert.Equal(0, Field<ComboBox>(form, "searchLimiter").SelectedIndex);
                Assert.False(Field<CheckBox>(form, "searchExact").Checked);
            }
        }

        [Fact]
        public void ClickOnAlbumListsItsTracksInOrder()
        {
            using (Form1 form = OpenWithSongs())
            {
                Search(form, "blue sky");
                // Clicking column 1 of the first row copies that row's album into the search box
                // and lists the album's tracks.
                Click(form, 1, 0);
                Assert.Equal("Sky Album", form.searchBox.Text);
                Assert.Equal(new[] { "Alpha - Red Sun", "Alpha - Blue Sky" }, Column(form, 0));
                // Rows come in track order, not title order, and column 2 shows the track as two
                // digits.
                Assert.Equal(new[] { "01", "02" }, Column(form, 2));
            }
        }

        [Fact]
        public void EnterInTheGridRepeatsTheSearch()
        {
            using (Form1 form = OpenWithSongs())
            {
                Search(form, "blue");
                form.searchBox.Text = "moon";
                // A carriage-return key press in the grid runs the search again with the current
                // search box text, so "moon" replaces the earlier results.
                Raise(form.data, "OnKeyPress", new KeyPressEventArgs('\r'));
                Assert.Equal(new[] { "Beta - Blue Moon" }, Column(form, 0));
            }
        }
    }
}
