/*
 * Builds the About dialog from the running assembly's metadata. The constructor lays out the
 * controls, then copies the product and description attributes and the assembly version into the
 * title and labels. The OK button, which is also the accept button, closes the dialog.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace PeltaRio
{
    /// <summary>
    /// Help > About: the program's name, version and description, from the assembly's attributes.
    /// </summary>
    public class AboutBox1 : System.Windows.Forms.Form
    {
        public AboutBox1()
        {
            InitializeComponent();
            Assembly assembly = Assembly.GetExecutingAssembly();
            string product = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute))).Product;
            this.Text = "About " + product;
            productName.Text = product;
            version.Text = "Version " + assembly.GetName().Version.ToString();
            description.Text = ((AssemblyDescriptionAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyDescriptionAttribute))).Description;
        }

        private void okbut_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        #region Windows Form Designer generated code
        private System.Windows.Forms.Label productName;
        private System.Windows.Forms.Label version;
        private System.Windows.Forms.Label description;
        private System.Windows.Forms.Button okbut;

        private void InitializeComponent()
        {
            this.productName = new System.Windows.Forms.Label();
            this.version = new System.Windows.Forms.Label();
            this.description = new System.Windows.Forms.Label();
            this.okbut = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // productName
            // 
            this.productName.AutoSize = true;
            this.productName.Location = new System.Drawing.Point(10, 10);
            this.productName.Name = "productName";
            // 
            // version
            // 
            this.version.AutoSize = true;
            this.version.Location = new System.Drawing.Point(10, 32);
            this.version.Name = "version";
            // 
            // description
            // 
            this.description.AutoSize = true;
            this.description.Location = new System.Drawing.Point(10, 54);
            this.description.Name = "description";
            // 
            // okbut
            // 
            this.okbut.Location = new System.Drawing.Point(275, 80);
            this.okbut.Name = "okbut";
            this.okbut.Size = new System.Drawing.Size(75, 23);
            this.okbut.TabIndex = 0;
            this.okbut.Text = "OK";
            this.okbut.UseVisualStyleBackColor = true;
            this.okbut.Click += new System.EventHandler(this.okbut_Click);
            // 
            // AboutBox1
            // 
            this.AcceptButton = this.okbut;
            this.ClientSize = new System.Drawing.Size(360, 112);
            this.Controls.Add(this.productName);
            this.Controls.Add(this.version);
            this.Controls.Add(this.description);
            this.Controls.Add(this.okbut);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox1";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
