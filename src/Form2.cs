/*
 * Moves the shared Form1 player to a typed time. The constructor shows the track's length and
 * current position once. The Seek button parses mm:ss or mm:ss.fff, seeks in 100-ns units, then
 * refreshes the position label. Form1.player must already hold a track before this form is built.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.DirectX.AudioVideoPlayback;

namespace PeltaRio
{
    /// <summary>
    /// Advanced Seek: moves the playing track to a typed position.
    /// </summary>
    public class Form2 : System.Windows.Forms.Form
    {
        public Form2()
        {
            InitializeComponent();
            lengthtxt.Text = Form1.formatTime(Form1.player.Duration, true);
            positiontxt.Text = Form1.formatTime(Form1.player.CurrentPosition, true);
        }

        private void seekbut_Click(object sender, System.EventArgs e)
        {
            // The position is typed as Form1.formatTime writes it: mm:ss or mm:ss.fff.
            string[] parts = seekBox.Text.Split(':');
            int minutes;
            double seconds;
            // Minutes may carry a sign, so a negative value is refused here. Seconds allow only
            // digits and the culture's decimal point, with no sign or spaces. Seconds are not
            // capped at 59, so 00:90 seeks to 90 s. On any failure the position is left unchanged.
            if (parts.Length != 2 || !int.TryParse(parts[0], out minutes) || minutes < 0
                || !double.TryParse(parts[1], NumberStyles.AllowDecimalPoint, CultureInfo.CurrentCulture, out seconds))
            {
                errortxt.Text = "Error: Type the position as mm:ss or mm:ss.fff.";
                return;
            }
            // A valid entry clears any earlier error. For example, 01:30.5 gives (1 × 60 + 30.5) ×
            // 10,000,000 = 905,000,000 units, which is 90.5 s.
            errortxt.Text = "";
            // The seek takes 100 ns units.
            Form1.player.SeekCurrentPosition((minutes * 60 + seconds) * 10000000d, SeekPositionFlags.AbsolutePositioning);
            positiontxt.Text = Form1.formatTime(Form1.player.CurrentPosition, true);
        }

        #region Windows Form Designer generated code
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lengthtxt;
        private System.Windows.Forms.Label positiontxt;
        private System.Windows.Forms.TextBox seekBox;
        private System.Windows.Forms.Button seekbut;
        private System.Windows.Forms.Label errortxt;

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lengthtxt = new System.Windows.Forms.Label();
            this.positiontxt = new System.Windows.Forms.Label();
            this.seekBox = new System.Windows.Forms.TextBox();
            this.seekbut = new System.Windows.Forms.Button();
            this.errortxt = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 10);
            this.label1.Name = "label1";
            this.label1.Text = "Length:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 32);
            this.label2.Name = "label2";
            this.label2.Text = "Position:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 57);
            this.label3.Name = "label3";
            this.label3.Text = "Seek to:";
            // 
            // lengthtxt
            // 
            this.lengthtxt.AutoSize = true;
            this.lengthtxt.Location = new System.Drawing.Point(70, 10);
            this.lengthtxt.Name = "lengthtxt";
            // 
            // positiontxt
            // 
            this.positiontxt.AutoSize = true;
            this.positiontxt.Location = new System.Drawing.Point(70, 32);
            this.positiontxt.Name = "positiontxt";
            // 
            // seekBox
            // 
            this.seekBox.Location = new System.Drawing.Point(70, 54);
            this.seekBox.Name = "seekBox";
            this.seekBox.Size = new System.Drawing.Size(80, 20);
            this.seekBox.TabIndex = 0;
            // 
            // seekbut
            // 
            this.seekbut.Location = new System.Drawing.Point(156, 52);
            this.seekbut.Name = "seekbut";
            this.seekbut.Size = new System.Drawing.Size(60, 23);
            this.seekbut.TabIndex = 1;
            this.seekbut.Text = "Seek";
            this.seekbut.UseVisualStyleBackColor = true;
            this.seekbut.Click += new System.EventHandler(this.seekbut_Click);
            // 
            // errortxt
            // 
            this.errortxt.AutoSize = true;
            this.errortxt.Location = new System.Drawing.Point(8, 82);
            this.errortxt.Name = "errortxt";
            // 
            // Form2
            // 
            this.AcceptButton = this.seekbut;
            this.ClientSize = new System.Drawing.Size(260, 104);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lengthtxt);
            this.Controls.Add(this.positiontxt);
            this.Controls.Add(this.seekBox);
            this.Controls.Add(this.seekbut);
            this.Controls.Add(this.errortxt);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Form2";
            this.Text = "Advanced Seek";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
