using System;
using System.Windows.Forms;

namespace PeltaRio
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Form1 form = new Form1();
            // Form1 closes itself when it cannot read the categories.
            if (!form.IsDisposed) Application.Run(form);
        }
    }
}
