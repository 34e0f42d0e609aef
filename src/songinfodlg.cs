/*
 * Shows one song's details in a modal dialog. The caller sets songid, then openSongInfo queries
 * the samdb ODBC source for that ID and fills the six value labels. The dialog opens only if the
 * read succeeded; any error is reported in a message box instead, and no dialog appears.
 */
using System;
using System.Windows.Forms;
using System.Data.Odbc;

namespace PeltaRio
{
    public class songinfodlg : System.Windows.Forms.Form
    {
        /// <summary>
        /// The songlist ID to look up; it must be set before openSongInfo is called.
        /// </summary>
        public string songid;

        public songinfodlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads the song named by songid and shows it modally.
        /// </summary>
        public void openSongInfo()
        {
            try
            {
                using OdbcConnection DbConnection = new OdbcConnection("DSN=samdb");
                DbConnection.Open();
                string query = "SELECT artist, title, album, trackno, duration, filename FROM songlist WHERE ID = ?";
                OdbcCommand DbCommand = new OdbcCommand(query);
                DbCommand.Connection = DbConnection;
                // ODBC binds the ? placeholder by position, so this parameter's name plays no part
                // in placing it.
                DbCommand.Parameters.Add(new OdbcParameter("@id", songid));
                OdbcDataReader reader = DbCommand.ExecuteReader();
                // If no row matches, the labels stay empty and the dialog still opens; if several
                // rows matched, the last one's values would remain.
                while (reader.Read())
                {
                    artist.Text = reader.GetString(0);
                    title.Text = reader.GetString(1);
                    album.Text = reader.GetString(2);
                    // The track number is read as an integer. Below, integer division turns the
                    // millisecond duration into whole seconds, so 215000 and 215999 both show as
                    // 03:35.
                    trackno.Text = reader.GetInt32(3).ToString();
                    // The duration field is in milliseconds.
                    length.Text = Form1.formatTime(reader.GetInt32(4) / 1000, false);
                    filename.Text = reader.GetString(5);
                }
                DbConnection.Close();
            }
            catch (System.Exception e1)
            {
                MessageBox.Show("Error: " + e1.Message);
                return;
            }
            // This is reached only when the try block completed, after the connection is released,
            // so a failed read never shows a half-filled dialog.
            this.ShowDialog();
        }

        private void okbut_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        #region Windows Form Designer generated code
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label artist;
        private System.Windows.Forms.Label title;
        private System.Windows.Forms.Label album;
        private System.Windows.Forms.Label trackno;
        private System.Windows.Forms.Label length;
        private System.Windows.Forms.Label filename;
        private System.Windows.Forms.Button okbut;

        /// <summary>
        /// The loop places six caption/value pairs 22 px apart, from y = 10 to y = 120, with the
        /// values at x = 60. The OK button sits below them at y = 142.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.artist = new System.Windows.Forms.Label();
            this.title = new System.Windows.Forms.Label();
            this.album = new System.Windows.Forms.Label();
            this.trackno = new System.Windows.Forms.Label();
            this.length = new System.Windows.Forms.Label();
            this.filename = new System.Windows.Forms.Label();
            this.okbut = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labels
            // 
            System.Windows.Forms.Label[] names = { label1, label2, label3, label4, label5, label6 };
            System.Windows.Forms.Label[] values = { artist, title, album, trackno, length, filename };
            string[] texts = { "Artist:", "Title:", "Album:", "Track:", "Length:", "File:" };
            for (int i = 0; i < names.Length; i++)
            {
                names[i].AutoSize = true;
                names[i].Location = new System.Drawing.Point(8, 10 + 22 * i);
                names[i].Text = texts[i];
                values[i].AutoSize = true;
                values[i].Location = new System.Drawing.Point(60, 10 + 22 * i);
                this.Controls.Add(names[i]);
                this.Controls.Add(values[i]);
            }
            // 
            // okbut
            // 
            this.okbut.Location = new System.Drawing.Point(285, 142);
            this.okbut.Name = "okbut";
            this.okbut.Size = new System.Drawing.Size(75, 23);
            this.okbut.TabIndex = 0;
            this.okbut.Text = "OK";
            this.okbut.UseVisualStyleBackColor = true;
            this.okbut.Click += new System.EventHandler(this.okbut_Click);
            // 
            // songinfodlg
            // 
            this.AcceptButton = this.okbut;
            this.ClientSize = new System.Drawing.Size(370, 175);
            this.Controls.Add(this.okbut);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "songinfodlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Song Info";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
