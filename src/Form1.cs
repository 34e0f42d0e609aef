/*
 * Implements a music-library search window backed by an ODBC data source named samdb, together
 * with a small audio player. Searches entered in the combo box run through doSubmit, which builds
 * a parameterised SELECT, fills the grid twelve rows at a time and sets up the paging controls.
 * Hidden labels keep state between calls: the current page, the last query text, the page count
 * and how many previous searches are stored. Previous searches and the player setting are read
 * from PeltaRio.ini in the working directory and written back there. Clicking a grid row plays its
 * file through the shared static Audio player or an external process; timer, slider and button
 * handlers then control that player.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Microsoft.DirectX;
using Microsoft.DirectX.AudioVideoPlayback;
using System.Runtime.InteropServices;
using System.IO;
using System.Data.Odbc;
using System.Diagnostics;



namespace PeltaRio
{
    public class Form1 : System.Windows.Forms.Form
    {
        public Form1()
        {
            InitializeComponent();
            // Index 0 is "Any" in searchType and "No Limit" in searchLimiter, so a new window
            // starts with no field filter and no grouping.
            searchType.SelectedIndex = 0;
            searchLimiter.SelectedIndex = 0;
            searchBox.Select();

            // The ini path comes from the current directory, not the executable's folder. It is
            // rebuilt the same way wherever settings are written.
            string iniFile = Directory.GetCurrentDirectory() + "\\PeltaRio.ini";
            int loadedPrevSearches = 0;

            // Every key in the section is loaded, whatever its name. The key count then becomes
            // the counter that doSubmit continues from when it names new keys.
            List<string> keys = GetKeys(iniFile, "PreviousSearches");
            foreach (string key in keys)
            {
                string val = GetIniFileString(iniFile, "PreviousSearches", key, "");
                searchBox.Items.Add(val);
                loadedPrevSearches++;
            }

            // A missing key comes back as the empty default and is treated as "true". Any other
            // text that Convert.ToBoolean cannot parse throws here.
            string useintplayer = GetIniFileString(iniFile, "Settings", "UseInternalPlayer", "");
            if (useintplayer == "") useintplayer = "true";
            useInternalPlayerToolStripMenuItem.Checked =  Convert.ToBoolean(useintplayer);

            // The hidden loadedSearches label holds this counter as text. doSubmit parses and
            // increments it.
            loadedSearches.Text = loadedPrevSearches.ToString();
            try
            {
                OdbcConnection DbConnection = new OdbcConnection("DSN=samdb");
                DbConnection.Open();
                string query = "SELECT name FROM category ORDER BY itemindex ASC";
                OdbcCommand DbCommand = new OdbcCommand(query);
                DbCommand.Connection = DbConnection;
                OdbcDataReader reader = DbCommand.ExecuteReader();

                // "Any" is added before the database rows so that index 0 always means no
                // category. doSubmit skips the category lookup when it sees this text.
                categoryList.Items.Add("Any");
                while (reader.Read())
                {
                    categoryList.Items.Add(reader.GetString(0));
                }
                DbConnection.Close();
                categoryList.SelectedIndex = 0;
            }
            catch (System.Exception e1)
            {
                // A failure to reach the data source is reported and the window is closed, because
                // searches depend on the same connection.
                MessageBox.Show("Error: " + e1.Message);
                this.Close();
            }
            statusText.Text = "Ready.";
        }

        #region .INI file
        [DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileStringW", ExactSpelling = true,
            CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        private static extern int GetPrivateProfileString(string lpAppName,
            string lpKeyName, string lpDefault, string lpReturnString,
            int nSize, string lpFilename);

        [DllImport("KERNEL32.DLL", EntryPoint = "WritePrivateProfileStringW", ExactSpelling = true,
            CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        private static extern int WritePrivateProfileString(string lpAppName,
            string lpKeyName, string lpString, string lpFilename);


        /// <summary>
        /// With a null key name, GetPrivateProfileString lists every key in the section, each
        /// ending in a null, with an extra null after the last. The 32768-space string is the
        /// buffer the call fills.
        /// </summary>
        private static List<string> GetKeys(string iniFile, string category)
        {
            string all = new string(' ', 32768);
            GetPrivateProfileString(category, null, null, all, 32768, iniFile);

            // Splitting on nulls leaves an empty entry and the unused space padding at the end,
            // and the next line drops those two. For example, "a\0b\0\0   " splits into "a", "b",
            // "", "   ", which becomes "a", "b".
            List<string> res = new List<string>(all.Split('\0'));
            res.RemoveRange(res.Count - 2, 2);
            return res;
        }

        /// <summary>
        /// Reads one value into a 1024-character buffer and returns the text before the first null,
        /// or defaultValue when the key is absent.
        /// </summary>
        private static string GetIniFileString(string iniFile, string category, string key, string defaultValue)
        {
            string tmp = new string(' ', 1024);
            GetPrivateProfileString(category, key, defaultValue, tmp, 1024, iniFile);
            return tmp.Split('\0')[0];
        }
        #endregion


        // events
        private void submit1_Click(object sender, System.EventArgs e)
        {
            // Start the search!
            doSubmit(0);
        }

        private void data_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a header click, so each branch checks for a real data row before
            // reading cells.
            if ((e.ColumnIndex == 0) && (e.RowIndex >= 0))
            { // Play song
                // The hidden filename column holds the path from the songlist row. playSong
                // decides between the internal player and an external process.
                playSong(data.Rows[e.RowIndex].Cells["filename"].Value.ToString());
            }

            // Column 2 is the track-number column. Clicking it opens the info dialog for the row's
            // hidden songid.
            if ((e.ColumnIndex == 2) && (e.RowIndex >= 0))
            { // Open song info
                string tsongid = data.Rows[e.RowIndex].Cells["songid"].Value.ToString();
                songinfodlg infoDialog = new songinfodlg();
                infoDialog.songid = tsongid; // set songid
                infoDialog.openSongInfo(); // show song info
                infoDialog.Dispose();
            }

            if ((e.ColumnIndex == 1) && (e.RowIndex >= 0))
            { 
                // Column 1 is the album. Clicking a non-empty album runs an exact Album/Anime
                // search for it, starting at page 1.
                string album = data.Rows[e.RowIndex].Cells["album"].Value.ToString();
                if (album != "")
                {
                    searchBox.Text = album;
					// Index 3 of searchType is Album/Anime, which also makes doSubmit order by
					// trackno.
					searchType.SelectedIndex = 3;
					searchExact.Checked = true;
                    doSubmit(0);
                    // sort by trackno
                    sortColumn(3);
                }
            }
        }

        private void data_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Enter in the grid starts a new search from page 1. Handled stops the grid from also
            // treating the key as its own input.
            if (e.KeyChar == '\r')
            {
                doSubmit(0);
                e.Handled = true;
            }
        }

        private static void addParams(OdbcCommand command, List<string> values)
        {
            for (int i = 0; i < values.Count; i++)
            {
                command.Parameters.Add(new OdbcParameter("@p" + i.ToString(), values[i]));
            }
        }


        /// <summary>
        /// sqlpage is a zero-based page index that is incremented before use. doSubmit(0) shows
        /// page 1, and the paging handlers pass values derived from the stored one-based page. The
        /// method runs the row query, then a count query with the same filters, and finally updates
        /// the status text, sorting and pager controls.
        /// </summary>
        public void doSubmit(int sqlpage)
        {
            string tsearch = searchBox.Text; //hikaribox.Text <-- Issued errors with sub searches, this method isn't vulnerable.

            if (searchBox.FindString(tsearch) < 0 && tsearch != "") // if we don't find an identical search box match, and its populated, add a search item.
            {
                // ComboBox.FindString matches items that begin with the text, ignoring case. A
                // search that is a prefix of an earlier one is therefore not added again.
                searchBox.Items.Add(tsearch);
                // The counter is incremented before the key is written. With five keys loaded at
                // startup, the next search is saved as SearchString6.
                int loadedSearch = System.Convert.ToInt32(loadedSearches.Text);
                loadedSearch++;
                loadedSearches.Text = loadedSearch.ToString();
                WritePrivateProfileString("PreviousSearches", "SearchString" + loadedSearch.ToString(), tsearch, Directory.GetCurrentDirectory() + "\\PeltaRio.ini");
                // works pretty well.
            }
            // increment sqlpage
            sqlpage++;
            // The hidden labels keep the one-based page and the raw search text, so next, previous
            // and jump can re-run the same query after the box is edited.
            sqlpageint.Text = sqlpage.ToString();
            // set sqlquery...
            sqlqueryint.Text = tsearch;


            // setup selects
            string category = categoryList.Items[categoryList.SelectedIndex].ToString();
            string tsqlwhere = null;
            string tsqlgroup = null;
            string tsqlquery = null;
            string tcatjoin = null;
            string tcatwhere = null;
            string numresults = "12";
            string orderby = "artist,title ASC";
            int tresults = 0;
            int tcatid = -1;
            // This is the row offset for LIMIT. Page 1 gives 12 * 0 = 0, and page 3 gives 12 * 2 =
            // 24.
            int limitby = System.Convert.ToInt32(numresults) * (sqlpage - 1);
            int searchby = searchType.SelectedIndex;
            int searchlimit = searchLimiter.SelectedIndex;
            int doSort = 0;
            List<string> sqlparams = new List<string>();
            // Without Exact, every space-separated word must appear, because each word adds its
            // own AND clause. An empty search splits into one empty word, and its pattern "%%"
            // matches every row.
            if (searchExact.Checked != true)
            {
                // break up words.
                string[] words = tsearch.Split(' ');
                foreach (string term in words)
                { // search individual words
                    // Each word is wrapped as %word% so it matches anywhere in the field. "blue
                    // sky" with Any adds two clauses and six parameters.
                    tsqlquery = "%" + term + "%"; // wildcards
                    if (searchby == 0)
                    { // Any
                        tsqlwhere = tsqlwhere + " AND ((artist LIKE ?) || (title LIKE ?) || (album LIKE ?))"; // search for them (for each word)
                        sqlparams.AddRange(new string[] { tsqlquery, tsqlquery, tsqlquery });
                    }
                    if (searchby == 1)
                    { // Artist
                        tsqlwhere = tsqlwhere + " AND (artist LIKE ?)"; // search for them (for each word)
                        sqlparams.Add(tsqlquery);
                    }
                    if (searchby == 2)
                    { // Title
                        tsqlwhere = tsqlwhere + " AND (title LIKE ?)"; // search for them (for each word)
                        sqlparams.Add(tsqlquery);
                    }
                    if (searchby == 3)
                    { // Album/Anime
                        tsqlwhere = tsqlwhere + " AND (album LIKE ?)"; // search for them (for each word)
                        sqlparams.Add(tsqlquery);
                        // Album searches are ordered by track number so an album lists in track
                        // order.
                        orderby = "trackno ASC";
                    }
                }
            }
            else
            { // exact
                // Exact mode adds one clause with the whole text and no added wildcards. LIKE
                // still treats any % or _ typed by the user as a wildcard.
                if (searchby == 0)
                { // Any
                    tsqlwhere = tsqlwhere + " AND ((artist LIKE ?) || (title LIKE ?) || (album LIKE ?))";
                    sqlparams.AddRange(new string[] { tsearch, tsearch, tsearch });
                }
                if (searchby == 1)
                { // Artist
                    tsqlwhere = tsqlwhere + " AND (artist LIKE ?)";
                    sqlparams.Add(tsearch);
                }
                if (searchby == 2)
                { // Title
                    tsqlwhere = tsqlwhere + " AND (title LIKE ?)";
                    sqlparams.Add(tsearch);
                }
                if (searchby == 3)
                { // Album/Anime
                    tsqlwhere = tsqlwhere + " AND (album LIKE ?)";
                    sqlparams.Add(tsearch);
                    orderby = "trackno ASC";
                }
            }

            // check for distinct settings;
            if (searchlimit == 1)
            {
                // Grouping returns one row per album, artist or title. doSort picks the grid
                // column to sort by afterwards, and the artist case also changes the SQL ordering.
                tsqlgroup = "GROUP by songlist.album ";
                doSort = 2; // sort by album
            }
            if (searchlimit == 2)
            {
                tsqlgroup = "GROUP by songlist.artist ";
                doSort = 1; // sort by artist
                orderby = "artist";
            }
            if (searchlimit == 3)
            {
                tsqlgroup = "GROUP by songlist.title ";
                doSort = 1;
            }

            // get category ID
            if (category != "Any")
            {
                // tcatid stays -1 when the lookup fails or finds no row, and the search then runs
                // without a category filter. A failure is reported but does not stop the search.
                try
                {
                    OdbcConnection DbConnection = new OdbcConnection("DSN=samdb");
                    DbConnection.Open();
                    string query = "SELECT id FROM category WHERE name = ? LIMIT 1";
                    OdbcCommand DbCommand = new OdbcCommand(query);
                    DbCommand.Connection = DbConnection;
                    DbCommand.Parameters.Add(new OdbcParameter("@name", category));
                    OdbcDataReader reader = DbCommand.ExecuteReader();
                    while (reader.Read())
                    {
                        tcatid = reader.GetInt32(0);
                    }
                    DbConnection.Close();
                }
                catch (System.Exception e1)
                {
                    MessageBox.Show("Error: " + e1.Message);
                }
            }
            if (tcatid >= 0)
            {
                // The id is an integer from the lookup and is written into the SQL text rather
                // than bound. It adds no entry to sqlparams, which keeps the ? positions aligned
                // with the list.
                tcatwhere = "AND (categorylist.categoryID = '" + tcatid.ToString() + "' AND categorylist.songID = songlist.ID)";
                tcatjoin = ",categorylist";
            }
            // clear items
            clearRows();
            int hasError = 0; // hopefully don't have to use!
            try
            {
                // do sql connection
                // The using closes the connection also when a row cannot be read.
                using OdbcConnection DbConnection = new OdbcConnection("DSN=samdb");
                DbConnection.Open();
                // get results
                string query = "SELECT songlist.artist, songlist.title, songlist.album, songlist.duration, songlist.ID, songlist.trackno, songlist.filename FROM songlist" + tcatjoin + " WHERE (songtype = \"W\" || songtype = \"S\") " + tsqlwhere + " " + tcatwhere + " " + tsqlgroup + " ORDER BY " + orderby + " LIMIT " + limitby + "," + numresults;
                OdbcCommand DbCommand = new OdbcCommand(query);
                DbCommand.Connection = DbConnection;
                addParams(DbCommand, sqlparams);
                OdbcDataReader reader = DbCommand.ExecuteReader();
                while (reader.Read())
                {
                    string sPerformingArtist = reader.GetString(0);
                    string sSongTitle = reader.GetString(1);
                    string sAlbumTitle = reader.GetString(2);
                    int tsduration = reader.GetInt32(3);
                    string tSongid = reader.GetInt32(4).ToString();
                    int tTrackno = reader.GetInt32(5);
                    string tTrackno2 = null;
                    // Track numbers below 10 get a leading zero, so 7 shows as "07" and the column
                    // sorts in the right order as text.
                    if (tTrackno < 10) tTrackno2 = "0" + tTrackno.ToString(); else tTrackno2 = tTrackno.ToString();
                    string tfilename = reader.GetString(6);
                    // merge artist and title together
                    string songname = sPerformingArtist + " - " + sSongTitle;
                    // Durations are stored in milliseconds. Integer division drops the fraction:
                    // 215400 becomes 215 seconds, which formatTime shows as "03:35".
                    int sdurationi = (tsduration / 1000);
                    string sduration = formatTime(sdurationi, false);
                    // array this stuff
                    string[] newrow = { songname, sAlbumTitle, tTrackno2, sduration, tSongid, tfilename };
                    // put it in the table!
                    addRow(newrow);
                }
                reader.Close();
                // With GROUP BY, COUNT(*) would return one count per group. The grouped query is
                // therefore run again without LIMIT and its rows are counted.
                if (tsqlgroup != null) // sqlgroup is not null, do it a different way...
                {
                    // Reusing the same tsqlwhere and sqlparams keeps the count consistent with the
                    // rows shown.
                    query = "SELECT songlist.trackno FROM songlist" + tcatjoin + " WHERE (songtype = \"W\" || songtype = \"S\") " + tsqlwhere + " " + tcatwhere + " " + tsqlgroup;
                    DbCommand = new OdbcCommand(query);
                    DbCommand.Connection = DbConnection;
                    addParams(DbCommand, sqlparams);
                    reader = DbCommand.ExecuteReader();
                    while (reader.Read()) { tresults++; }
                    reader.Close();
                }
                else
                {
                    // set total results...
                    query = "SELECT COUNT(*) FROM songlist" + tcatjoin + " WHERE (songtype = \"W\" || songtype = \"S\") " + tsqlwhere + " " + tcatwhere + " " + tsqlgroup;
                    // Without grouping, COUNT(*) returns a single row with the total number of
                    // matches, ignoring LIMIT.
                    DbCommand = new OdbcCommand(query);
                    DbCommand.Connection = DbConnection;
                    addParams(DbCommand, sqlparams);
                    reader = DbCommand.ExecuteReader();
                    while (reader.Read())
                    {
                        tresults = reader.GetInt32(0); // count(*)
                    }
                }
                DbConnection.Close();
            }
            catch (System.Exception e1)
            {
                statusText.Text = "Error: " + e1.Message;
                // The flag skips the status and pager updates so the error message stays visible.
                hasError = 1;
            }
            if (hasError != 1)
            { // Set number of results
                // resstart is the number of rows just loaded. With 30 results on page 2 it is 12,
                // and limitby is 12, so the status reads "Showing 13 - 24 of 30".
                int resstart = data.RowCount;
                // The asterisks only decorate the status text and show that the words matched as
                // parts of fields.
                if (searchExact.Checked != true) tsearch = "*" + tsearch + "*";
                int resend = resstart + limitby;
                // On the last page the end is capped at the total. Page 3 of 30 has 6 rows and
                // offset 24, which gives 30 and "25 - 30".
                if (resend > tresults) resend = tresults;
                if (tresults == 0) statusText.Text = "No results. Ready."; else statusText.Text = "Showing " + (limitby + 1) + " - " + resend + " of " + tresults.ToString() + " results for \"" + tsearch + "\". Ready.";
                // This sorts only the rows already in the grid, within the current page.
                sortColumn(doSort);
                // The pager appears only when results exceed one page of 12. Otherwise every
                // paging control is hidden.
                if (tresults > System.Convert.ToInt32(numresults))
                {
                    // Example: 30 results at 12 per page gives ceiling(2.5) = 3 pages, and 24 give 2.
                    int pages = System.Convert.ToInt32(Math.Ceiling(System.Convert.ToDouble(tresults) / System.Convert.ToInt32(numresults)));
                    numpagesint.Text = pages.ToString();
                    pagenum.Text = sqlpage.ToString() + " of " + pages.ToString();
                    pagenum.Visible = true;
                    pagelabel.Visible = true;
                    pageJumpBox.Visible = true;
                    pagejump.Visible = true;
                    pageJumpGo.Visible = true;
                    pageJumpBox.Text = sqlpage.ToString();
                    // Previous is offered from page 2 on, and Next up to the second-to-last page.
                    if (sqlpage > 1) prevbut.Visible = true; else prevbut.Visible = false;
                    if (sqlpage < pages) nextbut.Visible = true; else nextbut.Visible = false;
                }
                else
                {
                    pagenum.Visible = false;
                    pagelabel.Visible = false;
                    pageJumpBox.Visible = false;
                    pagejump.Visible = false;
                    pageJumpGo.Visible = false;
                    nextbut.Visible = false;
                    prevbut.Visible = false;
                }
            }
        }

        /// <summary>
        /// duration is in seconds. Minutes come from flooring duration / 60, and seconds either
        /// keep three decimals (showms) or are floored. For example, 215 gives "03:35", and 65.4567
        /// with showms gives "01:05.457". Both parts are padded to two digits; 100 minutes or more
        /// simply gives more digits.
        /// </summary>
        public static string formatTime(double duration, bool showms)
        {
            // returns string minutes:seconds
            double minutes = Math.Floor(duration / 60);
            double seconds = 0;
            if (showms)
                seconds = Math.Round(duration - (60 * minutes), 3);
            else
                seconds = Math.Floor(duration % 60);

            // we might need to pad with 0!
            string dmin = null;
            string dsec = null;
            if (seconds < 10)
            {
                dsec = "0" + System.Convert.ToString(seconds);
            }
            else
            {
                dsec = System.Convert.ToString(seconds);
            }
            if (minutes < 10)
            {
                dmin = "0" + System.Convert.ToString(minutes);
            }
            else
            {
                dmin = System.Convert.ToString(minutes);
            }

            return dmin + ":" + dsec;
        }

        public void addRow(string[] rowdata)
        {
            data.Rows.Add(rowdata);
        }

        public void clearRows()
        {
            data.Rows.Clear();
        }

        /// <summary>
        /// column is one-based and 0 means "keep the current sort". doSort 1 sorts by the
        /// artist/title column, 2 by album, and 3 by track number. Every branch sorts ascending.
        /// </summary>
        public void sortColumn(int column)
        {
            if (column > 0)
            {
                data.Sort(data.Columns[column - 1], System.ComponentModel.ListSortDirection.Ascending);
            }
            else
            {
                // With no column sorted yet, the artist/title column is used.
                if (data.SortedColumn != null)
                    data.Sort(data.SortedColumn, System.ComponentModel.ListSortDirection.Ascending);
                else
                    data.Sort(data.Columns[0], System.ComponentModel.ListSortDirection.Ascending);
            }
        }

        /// <summary>
        /// This only resets the search inputs. The grid and pager keep the last results until the
        /// next search.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            searchType.SelectedIndex = 0;
            searchLimiter.SelectedIndex = 0;
            searchBox.Text = "";
            categoryList.SelectedIndex = 0;
            searchExact.Checked = false;
        }

        private void nextbut_Click(object sender, System.EventArgs e)
        {
            // setup tsearch ect
            searchBox.Text = sqlqueryint.Text;
            // sqlpageint holds the one-based page. Passing it as the zero-based index moves
            // forward one: page 2 passes 2, and doSubmit shows page 3.
            doSubmit(System.Convert.ToInt32(sqlpageint.Text));
        }

        private void prevbut_Click(object sender, System.EventArgs e)
        {
            // setup tsearch ect
            searchBox.Text = sqlqueryint.Text;
            // Subtracting 2 moves back one page: from page 3 it passes 1, and doSubmit shows page
            // 2.
            doSubmit(System.Convert.ToInt32(sqlpageint.Text) - 2);
        }

        private void pageJumpGo_Click(object sender, System.EventArgs e)
        {
            // Pages are compared zero-based: tjump is the typed page minus 1, and doSubmit adds 1
            // back. Text that is no number counts as below page 1.
            int tpages = System.Convert.ToInt32(numpagesint.Text) - 1;
            int tpage = System.Convert.ToInt32(sqlpageint.Text);
            int tjump = int.TryParse(pageJumpBox.Text, out tjump) ? tjump - 1 : -1;
            if (tjump < 0)
            {
                statusText.Text = "Error: Page must be greater than 0.";
            }
            else
            {
                if (tjump > tpages)
                {
                    statusText.Text = "Error: Page must be less than " + (tpages + 2).ToString();
                }
                else
                {
                    // setup tsearch ect
                    searchBox.Text = sqlqueryint.Text;
                    doSubmit(tjump);
                }
            }
        }

        private void exitToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void aboutToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            AboutBox1 about = new AboutBox1();
            about.Show();
        }
        /// <summary>
        /// playpos counts tenths of a second, since its maximum is the duration times 10. The value
        /// is scaled by 1,000,000 for the seek call.
        /// </summary>
        private void playpos_MouseUpEvent(object sender, System.EventArgs e)
        {
            player.SeekCurrentPosition(playpos.Value * 1000000d, SeekPositionFlags.AbsolutePositioning);
            // Start the timer that updates the progress indicator.
            this.timer1.Enabled = true;
        }



        /// <summary>
        /// The timer runs every 10 ms and copies the player position into the bar (tenths of a
        /// second) and the text (with milliseconds). If no song is loaded, player is null and the
        /// catch discards the exception.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            try
            {
                double currpos = player.CurrentPosition;
                playpos.Value = Convert.ToInt32(currpos * 10);
                playpostxt.Text = formatTime(currpos, true);
            }
            catch { }
        }

        /// <summary>
        /// Wired to Audio.Starting in playSong. The position and transport controls and their menu
        /// items stay hidden or disabled until playback first starts.
        /// </summary>
        private void player_playbackStart(object sender, System.EventArgs e)
        {
            this.label5.Visible = true;
            this.playpos.Visible = true;
            this.playpostxt.Visible = true;
            this.timer1.Enabled = true;
            this.playbut.Visible = true;
            this.pausebut.Visible = true;
            this.stopbut.Visible = true;
            this.playToolStripMenuItem.Enabled = true;
            this.stopToolStripMenuItem.Enabled = true;
            this.seekToolStripMenuItem.Enabled = true; 
        }

        private void player_playbackEnd(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// The field is static, so one player instance is shared by everything that reads
        /// Form1.player.
        /// </summary>
        public static Audio player;

        private void playpos_MouseDownEvent(object sender, System.EventArgs e)
        {
            // Pausing the timer while the mouse is down stops Tick from overwriting the value the
            // user is dragging.
            this.timer1.Enabled = false;
        }

        private void playSong(string filename)
        {
            if (useInternalPlayerToolStripMenuItem.Checked)
            {
                try
                {
                    // On the first play, player is still null. The empty catch covers that case as
                    // well as a failed dispose.
                    player.Dispose();
                }
                catch { }

                player = Audio.FromFile(filename);
                // Duration is in seconds and the bar counts tenths, so a 215-second song gives a
                // maximum of 2150.
                playpos.Maximum = Convert.ToInt32(player.Duration) * 10;
                // New handlers are attached to each new Audio object, because the previous object
                // was disposed along with its handlers.
                player.Ending += new EventHandler(player_playbackEnd);
                player.Starting += new EventHandler(player_playbackStart);
                // The slider runs from -6000 to 1. Subtracting 1 maps its top position to 0 and
                // its bottom to -6001 for the player volume.
                player.Volume = volSlider.Value - 1;
                player.Play();
            }
            else
            {
                // With the internal player turned off, the file path is handed to Process.Start
                // instead.
                Process.Start(filename);
            }
        }

        private void seekToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Form2 seek = new Form2();
            seek.Show();
        }

        private void volSlider_MouseUpEvent(object sender, System.EventArgs e)
        {
            try
            {
                player.Volume = volSlider.Value - 1;
            }
            catch { }
        }

        private void playbut_Click(object sender, System.EventArgs e)
        {
            try
            {
                // While playing, Play is repeated by seeking back to the start. Otherwise Play
                // starts a stopped song or resumes a paused one.
                if (player.Playing) // restart song
                {
                    player.SeekCurrentPosition(0, SeekPositionFlags.AbsolutePositioning);
                }
                else
                {
                    player.Play();
                }
            }
            catch { }
        }

        private void pausebut_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (player.Paused) // unpause
                {
                    player.Play();
                }
                else if (!player.Paused && !player.Stopped)  // pause
                {
                    player.Pause();
                }
            }
            catch { }
        }

        private void stopbut_Click(object sender, System.EventArgs e)
        {
            try
            {
                player.Stop();
            }
            catch { }
        }

        private void playToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // No try block is needed here because this menu item is enabled only after playback
            // has started, so player is already set. The button handlers called below catch their
            // own exceptions.
            if (player.Stopped || player.Paused) // not playing
            {
                this.playbut_Click(sender, e); // simulate play button
            }
            else
            {
                this.pausebut_Click(sender, e); // so pause it
            }
        }

        private void stopToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.stopbut_Click(sender, e); // simulate stop button
        }

        private void useInternalPlayerToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Turning the player off hides its controls, disables its menu items, stops the timer
            // and disposes the current Audio. Turning it back on shows nothing until the next song
            // starts.
            if (useInternalPlayerToolStripMenuItem.Checked != true)
            {
                useInternalPlayerToolStripMenuItem.Checked = true;
            }
            else
            {
                useInternalPlayerToolStripMenuItem.Checked = false;
                this.label5.Visible = false;
                this.playpos.Visible = false;
                this.playpostxt.Visible = false;
                this.timer1.Enabled = false;
                this.playbut.Visible = false;
                this.pausebut.Visible = false;
                this.stopbut.Visible = false;
                this.playToolStripMenuItem.Enabled = false;
                this.stopToolStripMenuItem.Enabled = false;
                this.seekToolStripMenuItem.Enabled = false;
                try
                {
                    player.Dispose();
                }
                catch { }
            }
            // bool.ToString writes "True" or "False", which Convert.ToBoolean reads back in the
            // constructor.
            WritePrivateProfileString("Settings", "UseInternalPlayer", useInternalPlayerToolStripMenuItem.Checked.ToString(), Directory.GetCurrentDirectory() + "\\PeltaRio.ini");
        }

        private void searchBox_DropDownClosed(object sender, System.EventArgs e)
        {
            // user selected a previous search
            if (searchBox.SelectedIndex > 0) // ignore first blank one
            {
                // The chosen item is already in the list, so doSubmit finds it with FindString and
                // does not store it again.
                searchBox.Text = searchBox.Items[searchBox.SelectedIndex].ToString();
                doSubmit(0);
            }
        }

        private void volSlider_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // While the left button is held, the volume follows the slider. A move before any song
            // is loaded throws inside the try and is ignored.
            if (e.Button == MouseButtons.Left)
            {
                try
                {
                    player.Volume = volSlider.Value;
                }
                catch { }
            }
        }

        private void playpos_KeyDown(object sender, KeyEventArgs e)
        {
            int iChange = 0;

            // SmallChange is 10 tenths, so the arrow keys step one second and Page Up or Down step
            // ten seconds. Up and Page Up move back.
            if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Up)
            {
                iChange = -playpos.SmallChange;
            }

            if (e.KeyCode == Keys.Right || e.KeyCode == Keys.Down)
            {
                iChange = playpos.SmallChange;
            }

            if (e.KeyCode == Keys.PageUp)
            {
                iChange = -(playpos.SmallChange * 10);
            }

            if (e.KeyCode == Keys.PageDown)
            {
                iChange = playpos.SmallChange * 10;
            }

            if (iChange != 0)
            {
                int newValue = playpos.Value + iChange;
                // Positions below 0 clamp to 0. Positions past the end clamp to two tenths before
                // the end; for a 2150-tenth song, that is 2148.
                if (newValue < 0) { newValue = 0; }
                if (newValue > ( player.Duration * 10) ) { newValue = Convert.ToInt32(player.Duration * 10) - 2; }
                // Only the player is moved here. The timer then moves the bar, and Handled stops
                // the TrackBar from moving itself a second time.
                player.SeekCurrentPosition(newValue * 1000000d, SeekPositionFlags.AbsolutePositioning);
                e.Handled = true;
            }
        }

        private void volSlider_KeyDown(object sender, KeyEventArgs e)
        {
            int iChange = 0;

            // SmallChange is 500, so the arrow keys step 500 and Page Up or Down step 2500. Up and
            // Page Up lower the value.
            if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Up)
            {
                iChange = -volSlider.SmallChange;
            }

            if (e.KeyCode == Keys.Right || e.KeyCode == Keys.Down)
            {
                iChange = volSlider.SmallChange;
            }

            if (e.KeyCode == Keys.PageUp)
            {
                iChange = -(volSlider.SmallChange * 5);
            }

            if (e.KeyCode == Keys.PageDown)
            {
                iChange = volSlider.SmallChange * 5;
            }

            if (iChange != 0)
            {
                int newValue = volSlider.Value + iChange;

                // Going past the maximum of 1 sets -1; for example, 1 plus 500 gives -1. Going
                // below -6000 clamps to -6000.
                if (newValue > volSlider.Maximum) { newValue = -1; }
                if (newValue < volSlider.Minimum) { newValue = volSlider.Minimum; }

                try
                {
                    // The slider is updated only if the player accepted the volume. With no song
                    // loaded, the exception skips both assignments and the slider stays where it
                    // was.
                    player.Volume = newValue;
                    volSlider.Value = newValue;
                }
                catch
                { }
                e.Handled = true;
            }
        }

        #region Windows Form Designer generated code
        public System.Windows.Forms.Button submit1;
        public hikaribox searchBox;
        public System.Windows.Forms.StatusStrip statusStrip1;
        public System.Windows.Forms.ToolStripStatusLabel statusText;
        public System.Windows.Forms.DataGridView data;
        private System.Windows.Forms.ComboBox searchType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox searchLimiter;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.CheckBox searchExact;
        private System.Windows.Forms.Button prevbut;
        private System.Windows.Forms.Button nextbut;
        private System.Windows.Forms.Label pagelabel;
        private System.Windows.Forms.Label pagenum;
        /// <summary>
        /// Hidden label holding the current one-based page as text. The paging handlers read it to
        /// work out the next call to doSubmit.
        /// </summary>
        private System.Windows.Forms.Label sqlpageint;
        /// <summary>
        /// Hidden label holding the search text of the last query, which is restored to the box
        /// before each paging call.
        /// </summary>
        private System.Windows.Forms.Label sqlqueryint;
        private System.Windows.Forms.TextBox pageJumpBox;
        private System.Windows.Forms.Button pageJumpGo;
        private System.Windows.Forms.Label pagejump;
        /// <summary>
        /// Hidden label holding the page count from the last paged search. The page-jump check
        /// reads it.
        /// </summary>
        private System.Windows.Forms.Label numpagesint;
        /// <summary>
        /// Hidden label holding the running count of stored previous searches, used to number new
        /// ini keys.
        /// </summary>
        private System.Windows.Forms.Label loadedSearches;
        private System.Windows.Forms.ComboBox categoryList;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridViewTextBoxColumn songinfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn album;
        private System.Windows.Forms.DataGridViewTextBoxColumn trackno;
        private System.Windows.Forms.DataGridViewTextBoxColumn duration;
        private System.Windows.Forms.DataGridViewTextBoxColumn songid;
        private System.Windows.Forms.DataGridViewTextBoxColumn filename;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label playpostxt;
        private System.Windows.Forms.ToolStripMenuItem seekToolStripMenuItem;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button playbut;
        private System.Windows.Forms.Button stopbut;
        private System.Windows.Forms.Button pausebut;
        private System.Windows.Forms.ToolStripMenuItem playToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem useInternalPlayerToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.TrackBar volSlider;
        private System.Windows.Forms.TrackBar playpos;

        /// <summary>
        /// Container for components such as timer1 that are created with it, so they are disposed
        /// together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the component container before the base form cleans up its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control and wires the event handlers. The values the handlers depend on are
        /// set here: a 10 ms timer, a volume slider from -6000 to 1 with a step of 500, a position
        /// bar with a step of 10, and grid columns named songid and filename, which are hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.submit1 = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusText = new System.Windows.Forms.ToolStripStatusLabel();
            this.data = new System.Windows.Forms.DataGridView();
            this.songinfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.album = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.trackno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.duration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.songid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.filename = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.searchType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.searchLimiter = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.searchExact = new System.Windows.Forms.CheckBox();
            this.prevbut = new System.Windows.Forms.Button();
            this.nextbut = new System.Windows.Forms.Button();
            this.pagelabel = new System.Windows.Forms.Label();
            this.pagenum = new System.Windows.Forms.Label();
            this.sqlpageint = new System.Windows.Forms.Label();
            this.sqlqueryint = new System.Windows.Forms.Label();
            this.pageJumpBox = new System.Windows.Forms.TextBox();
            this.pageJumpGo = new System.Windows.Forms.Button();
            this.pagejump = new System.Windows.Forms.Label();
            this.numpagesint = new System.Windows.Forms.Label();
            this.loadedSearches = new System.Windows.Forms.Label();
            this.categoryList = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.playToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.seekToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.useInternalPlayerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.playpostxt = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.playbut = new System.Windows.Forms.Button();
            this.stopbut = new System.Windows.Forms.Button();
            this.pausebut = new System.Windows.Forms.Button();
            this.volSlider = new System.Windows.Forms.TrackBar();
            this.playpos = new System.Windows.Forms.TrackBar();
            this.searchBox = new hikaribox();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.data)).BeginInit();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.volSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.playpos)).BeginInit();
            this.SuspendLayout();
            // 
            // submit1
            // 
            this.submit1.Location = new System.Drawing.Point(562, 43);
            this.submit1.Name = "submit1";
            this.submit1.Size = new System.Drawing.Size(65, 23);
            this.submit1.TabIndex = 6;
            this.submit1.Text = "Search";
            this.submit1.UseVisualStyleBackColor = true;
            this.submit1.Click += new System.EventHandler(this.submit1_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusText});
            this.statusStrip1.Location = new System.Drawing.Point(0, 356);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(693, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusText
            // 
            this.statusText.Name = "statusText";
            this.statusText.Size = new System.Drawing.Size(56, 17);
            this.statusText.Text = "Loading...";
            // 
            // data
            // 
            this.data.AccessibleRole = System.Windows.Forms.AccessibleRole.List;
            this.data.AllowUserToAddRows = false;
            this.data.AllowUserToDeleteRows = false;
            this.data.AllowUserToResizeColumns = false;
            this.data.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(0, 0, 192);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            this.data.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.data.BackgroundColor = System.Drawing.SystemColors.Control;
            this.data.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.data.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.data.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.songinfo,
            this.album,
            this.trackno,
            this.duration,
            this.songid,
            this.filename});
            this.data.Location = new System.Drawing.Point(0, 71);
            this.data.MultiSelect = false;
            this.data.Name = "data";
            this.data.ReadOnly = true;
            this.data.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(0, 0, 192);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            this.data.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.data.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.data.ShowCellErrors = false;
            this.data.ShowEditingIcon = false;
            this.data.ShowRowErrors = false;
            this.data.Size = new System.Drawing.Size(692, 285);
            this.data.TabIndex = 3;
            this.data.TabStop = false;
            this.data.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.data_CellClick);
            this.data.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.data_KeyPress);
            // 
            // songinfo
            // 
            this.songinfo.HeaderText = "Artist - Title";
            this.songinfo.Name = "songinfo";
            this.songinfo.ReadOnly = true;
            this.songinfo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.songinfo.Width = 340;
            // 
            // album
            // 
            this.album.HeaderText = "Album";
            this.album.Name = "album";
            this.album.ReadOnly = true;
            this.album.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.album.Width = 280;
            // 
            // trackno
            // 
            this.trackno.HeaderText = "#";
            this.trackno.Name = "trackno";
            this.trackno.ReadOnly = true;
            this.trackno.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.trackno.Width = 30;
            // 
            // duration
            // 
            this.duration.HeaderText = "Length";
            this.duration.Name = "duration";
            this.duration.ReadOnly = true;
            this.duration.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.duration.Width = 44;
            // 
            // songid
            // 
            this.songid.HeaderText = "songid";
            this.songid.Name = "songid";
            this.songid.ReadOnly = true;
            this.songid.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.songid.Visible = false;
            // 
            // filename
            // 
            this.filename.HeaderText = "filename";
            this.filename.Name = "filename";
            this.filename.ReadOnly = true;
            this.filename.Visible = false;
            // 
            // searchType
            // 
            this.searchType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.searchType.FormattingEnabled = true;
            this.searchType.Items.AddRange(new object[] {
            "Any",
            "Artist",
            "Title",
            "Album/Anime"});
            this.searchType.Location = new System.Drawing.Point(290, 44);
            this.searchType.Name = "searchType";
            this.searchType.Size = new System.Drawing.Size(96, 21);
            this.searchType.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Search Query:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(287, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Search By:";
            // 
            // searchLimiter
            // 
            this.searchLimiter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.searchLimiter.FormattingEnabled = true;
            this.searchLimiter.Items.AddRange(new object[] {
            "No Limit",
            "Distinct Albums",
            "Distinct Artists",
            "Distinct Titles"});
            this.searchLimiter.Location = new System.Drawing.Point(392, 44);
            this.searchLimiter.Name = "searchLimiter";
            this.searchLimiter.Size = new System.Drawing.Size(98, 21);
            this.searchLimiter.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(389, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Limit By:";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(629, 43);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(61, 23);
            this.button1.TabIndex = 7;
            this.button1.Text = "Reset";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // searchExact
            // 
            this.searchExact.AutoSize = true;
            this.searchExact.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.searchExact.Location = new System.Drawing.Point(559, 26);
            this.searchExact.Name = "searchExact";
            this.searchExact.Size = new System.Drawing.Size(53, 17);
            this.searchExact.TabIndex = 5;
            this.searchExact.Text = "Exact";
            this.searchExact.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.searchExact.UseVisualStyleBackColor = true;
            // 
            // prevbut
            // 
            this.prevbut.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.prevbut.BackColor = System.Drawing.SystemColors.Control;
            this.prevbut.Location = new System.Drawing.Point(559, 357);
            this.prevbut.Name = "prevbut";
            this.prevbut.Size = new System.Drawing.Size(22, 22);
            this.prevbut.TabIndex = 11;
            this.prevbut.TabStop = false;
            this.prevbut.Text = "<";
            this.prevbut.UseVisualStyleBackColor = false;
            this.prevbut.Visible = false;
            this.prevbut.Click += new System.EventHandler(this.prevbut_Click);
            // 
            // nextbut
            // 
            this.nextbut.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.nextbut.Location = new System.Drawing.Point(670, 357);
            this.nextbut.Name = "nextbut";
            this.nextbut.Size = new System.Drawing.Size(22, 22);
            this.nextbut.TabIndex = 12;
            this.nextbut.TabStop = false;
            this.nextbut.Text = ">";
            this.nextbut.UseVisualStyleBackColor = true;
            this.nextbut.Visible = false;
            this.nextbut.Click += new System.EventHandler(this.nextbut_Click);
            // 
            // pagelabel
            // 
            this.pagelabel.AutoSize = true;
            this.pagelabel.Location = new System.Drawing.Point(582, 362);
            this.pagelabel.Name = "pagelabel";
            this.pagelabel.Size = new System.Drawing.Size(32, 13);
            this.pagelabel.TabIndex = 13;
            this.pagelabel.Text = "Page";
            this.pagelabel.Visible = false;
            // 
            // pagenum
            // 
            this.pagenum.AutoSize = true;
            this.pagenum.Location = new System.Drawing.Point(611, 362);
            this.pagenum.Name = "pagenum";
            this.pagenum.Size = new System.Drawing.Size(58, 13);
            this.pagenum.TabIndex = 14;
            this.pagenum.Text = "100 of 100";
            this.pagenum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.pagenum.Visible = false;
            // 
            // sqlpageint
            // 
            this.sqlpageint.AutoSize = true;
            this.sqlpageint.Location = new System.Drawing.Point(670, 24);
            this.sqlpageint.Name = "sqlpageint";
            this.sqlpageint.Size = new System.Drawing.Size(0, 13);
            this.sqlpageint.TabIndex = 15;
            this.sqlpageint.Visible = false;
            // 
            // sqlqueryint
            // 
            this.sqlqueryint.AutoSize = true;
            this.sqlqueryint.Location = new System.Drawing.Point(673, 24);
            this.sqlqueryint.Name = "sqlqueryint";
            this.sqlqueryint.Size = new System.Drawing.Size(0, 13);
            this.sqlqueryint.TabIndex = 16;
            this.sqlqueryint.Visible = false;
            // 
            // pageJumpBox
            // 
            this.pageJumpBox.Location = new System.Drawing.Point(497, 45);
            this.pageJumpBox.Name = "pageJumpBox";
            this.pageJumpBox.Size = new System.Drawing.Size(31, 20);
            this.pageJumpBox.TabIndex = 17;
            this.pageJumpBox.TabStop = false;
            this.pageJumpBox.Visible = false;
            // 
            // pageJumpGo
            // 
            this.pageJumpGo.Location = new System.Drawing.Point(531, 43);
            this.pageJumpGo.Name = "pageJumpGo";
            this.pageJumpGo.Size = new System.Drawing.Size(29, 23);
            this.pageJumpGo.TabIndex = 18;
            this.pageJumpGo.TabStop = false;
            this.pageJumpGo.Text = "Go";
            this.pageJumpGo.UseVisualStyleBackColor = true;
            this.pageJumpGo.Visible = false;
            this.pageJumpGo.Click += new System.EventHandler(this.pageJumpGo_Click);
            // 
            // pagejump
            // 
            this.pagejump.AutoSize = true;
            this.pagejump.Location = new System.Drawing.Point(494, 27);
            this.pagejump.Name = "pagejump";
            this.pagejump.Size = new System.Drawing.Size(35, 13);
            this.pagejump.TabIndex = 19;
            this.pagejump.Text = "Page:";
            this.pagejump.Visible = false;
            // 
            // numpagesint
            // 
            this.numpagesint.AutoSize = true;
            this.numpagesint.Location = new System.Drawing.Point(637, 23);
            this.numpagesint.Name = "numpagesint";
            this.numpagesint.Size = new System.Drawing.Size(0, 13);
            this.numpagesint.TabIndex = 20;
            this.numpagesint.Visible = false;
            // 
            // loadedSearches
            // 
            this.loadedSearches.AutoSize = true;
            this.loadedSearches.Location = new System.Drawing.Point(644, 24);
            this.loadedSearches.Name = "loadedSearches";
            this.loadedSearches.Size = new System.Drawing.Size(0, 13);
            this.loadedSearches.TabIndex = 21;
            this.loadedSearches.Visible = false;
            // 
            // categoryList
            // 
            this.categoryList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.categoryList.FormattingEnabled = true;
            this.categoryList.Location = new System.Drawing.Point(190, 44);
            this.categoryList.Name = "categoryList";
            this.categoryList.Size = new System.Drawing.Size(94, 21);
            this.categoryList.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(188, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 13);
            this.label4.TabIndex = 23;
            this.label4.Text = "Category:";
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(12, 12);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(0);
            this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.menuStrip1.Size = new System.Drawing.Size(693, 24);
            this.menuStrip1.TabIndex = 24;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.playToolStripMenuItem,
            this.stopToolStripMenuItem,
            this.seekToolStripMenuItem,
            this.toolStripMenuItem1,
            this.useInternalPlayerToolStripMenuItem,
            this.toolStripMenuItem2,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(31, 24);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // playToolStripMenuItem
            // 
            this.playToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.playToolStripMenuItem.Enabled = false;
            this.playToolStripMenuItem.Name = "playToolStripMenuItem";
            this.playToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.playToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.playToolStripMenuItem.Text = "&Play/Pause";
            this.playToolStripMenuItem.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.playToolStripMenuItem.Click += new System.EventHandler(this.playToolStripMenuItem_Click);
            // 
            // stopToolStripMenuItem
            // 
            this.stopToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.stopToolStripMenuItem.Enabled = false;
            this.stopToolStripMenuItem.Name = "stopToolStripMenuItem";
            this.stopToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.stopToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.stopToolStripMenuItem.Text = "S&top";
            this.stopToolStripMenuItem.Click += new System.EventHandler(this.stopToolStripMenuItem_Click);
            // 
            // seekToolStripMenuItem
            // 
            this.seekToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.seekToolStripMenuItem.Enabled = false;
            this.seekToolStripMenuItem.Name = "seekToolStripMenuItem";
            this.seekToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.seekToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.seekToolStripMenuItem.Text = "Advanced &Seek";
            this.seekToolStripMenuItem.Click += new System.EventHandler(this.seekToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(194, 6);
            // 
            // useInternalPlayerToolStripMenuItem
            // 
            this.useInternalPlayerToolStripMenuItem.Checked = true;
            this.useInternalPlayerToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.useInternalPlayerToolStripMenuItem.Name = "useInternalPlayerToolStripMenuItem";
            this.useInternalPlayerToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.useInternalPlayerToolStripMenuItem.Text = "Use Internal &Player";
            this.useInternalPlayerToolStripMenuItem.Click += new System.EventHandler(this.useInternalPlayerToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(194, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.exitToolStripMenuItem.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 24);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 10;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // playpostxt
            // 
            this.playpostxt.AutoSize = true;
            this.playpostxt.Location = new System.Drawing.Point(635, 6);
            this.playpostxt.Name = "playpostxt";
            this.playpostxt.Size = new System.Drawing.Size(34, 13);
            this.playpostxt.TabIndex = 26;
            this.playpostxt.Text = "00:00";
            this.playpostxt.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(344, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 13);
            this.label5.TabIndex = 27;
            this.label5.Text = "Position:";
            this.label5.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(78, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(45, 13);
            this.label6.TabIndex = 29;
            this.label6.Text = "Volume:";
            // 
            // playbut
            // 
            this.playbut.Image = ((System.Drawing.Image)(resources.GetObject("playbut.Image")));
            this.playbut.Location = new System.Drawing.Point(247, 0);
            this.playbut.Name = "playbut";
            this.playbut.Size = new System.Drawing.Size(36, 22);
            this.playbut.TabIndex = 30;
            this.playbut.TabStop = false;
            this.playbut.UseVisualStyleBackColor = true;
            this.playbut.Visible = false;
            this.playbut.Click += new System.EventHandler(this.playbut_Click);
            // 
            // stopbut
            // 
            this.stopbut.Image = ((System.Drawing.Image)(resources.GetObject("stopbut.Image")));
            this.stopbut.Location = new System.Drawing.Point(315, 0);
            this.stopbut.Name = "stopbut";
            this.stopbut.Size = new System.Drawing.Size(24, 22);
            this.stopbut.TabIndex = 31;
            this.stopbut.TabStop = false;
            this.stopbut.UseVisualStyleBackColor = true;
            this.stopbut.Visible = false;
            this.stopbut.Click += new System.EventHandler(this.stopbut_Click);
            // 
            // pausebut
            // 
            this.pausebut.Image = ((System.Drawing.Image)(resources.GetObject("pausebut.Image")));
            this.pausebut.Location = new System.Drawing.Point(287, 0);
            this.pausebut.Name = "pausebut";
            this.pausebut.Size = new System.Drawing.Size(24, 22);
            this.pausebut.TabIndex = 32;
            this.pausebut.TabStop = false;
            this.pausebut.UseVisualStyleBackColor = true;
            this.pausebut.Visible = false;
            this.pausebut.Click += new System.EventHandler(this.pausebut_Click);
            // 
            // volSlider
            // 
            this.volSlider.AutoSize = false;
            this.volSlider.Location = new System.Drawing.Point(123, -1);
            this.volSlider.Margin = new System.Windows.Forms.Padding(0);
            this.volSlider.Maximum = 1;
            this.volSlider.Minimum = -6000;
            this.volSlider.Name = "volSlider";
            this.volSlider.Size = new System.Drawing.Size(118, 23);
            this.volSlider.SmallChange = 500;
            this.volSlider.TabIndex = 28;
            this.volSlider.TabStop = false;
            this.volSlider.TickFrequency = 0;
            this.volSlider.TickStyle = System.Windows.Forms.TickStyle.None;
            this.volSlider.Value = 1;
            this.volSlider.MouseUp += new System.Windows.Forms.MouseEventHandler(this.volSlider_MouseUpEvent);
            this.volSlider.MouseMove += new System.Windows.Forms.MouseEventHandler(this.volSlider_MouseMove);
            this.volSlider.KeyDown += new System.Windows.Forms.KeyEventHandler(this.volSlider_KeyDown);
            // 
            // playpos
            // 
            this.playpos.AutoSize = false;
            this.playpos.Location = new System.Drawing.Point(390, -1);
            this.playpos.Margin = new System.Windows.Forms.Padding(0);
            this.playpos.Name = "playpos";
            this.playpos.Size = new System.Drawing.Size(247, 23);
            this.playpos.SmallChange = 10;
            this.playpos.TabIndex = 25;
            this.playpos.TabStop = false;
            this.playpos.TickFrequency = 0;
            this.playpos.TickStyle = System.Windows.Forms.TickStyle.None;
            this.playpos.Visible = false;
            this.playpos.MouseDown += new System.Windows.Forms.MouseEventHandler(this.playpos_MouseDownEvent);
            this.playpos.MouseUp += new System.Windows.Forms.MouseEventHandler(this.playpos_MouseUpEvent);
            this.playpos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.playpos_KeyDown);
            // 
            // searchBox
            // 
            this.searchBox.DropDownHeight = 300;
            this.searchBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.searchBox.IntegralHeight = false;
            this.searchBox.Location = new System.Drawing.Point(4, 44);
            this.searchBox.MaxLength = 256;
            this.searchBox.Name = "searchBox";
            this.searchBox.Size = new System.Drawing.Size(180, 21);
            this.searchBox.TabIndex = 1;
            this.searchBox.DropDownClosed += new System.EventHandler(this.searchBox_DropDownClosed);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(693, 378);
            this.Controls.Add(this.playpos);
            this.Controls.Add(this.volSlider);
            this.Controls.Add(this.pausebut);
            this.Controls.Add(this.stopbut);
            this.Controls.Add(this.playbut);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.playpostxt);
            this.Controls.Add(this.searchExact);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.categoryList);
            this.Controls.Add(this.loadedSearches);
            this.Controls.Add(this.numpagesint);
            this.Controls.Add(this.pagejump);
            this.Controls.Add(this.pageJumpGo);
            this.Controls.Add(this.pageJumpBox);
            this.Controls.Add(this.submit1);
            this.Controls.Add(this.sqlqueryint);
            this.Controls.Add(this.sqlpageint);
            this.Controls.Add(this.pagenum);
            this.Controls.Add(this.pagelabel);
            this.Controls.Add(this.data);
            this.Controls.Add(this.nextbut);
            this.Controls.Add(this.prevbut);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.searchLimiter);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.searchType);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.searchBox);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "PeltaRio Interface";
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.data)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.volSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.playpos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
