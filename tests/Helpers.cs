/*
 * Gives the tests direct access to the samdb ODBC source and to Form1's private controls. Sql runs
 * one statement on its own connection, and Empty and Song reset and fill the tables. Open starts
 * each form in a new temporary directory. The reflection helpers read fields and call protected
 * event raisers, so clicks and keys happen without real input.
 */
using System;
using System.Data.Odbc;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace PeltaRio.Tests
{
    /// <summary>
    /// Fills the tests' samdb (see odbc.ini) and works Form1's controls as the program wires them.
    /// </summary>
    static class Helpers
    {
        /// <summary>
        /// Instance members of any visibility, so private designer fields and protected On...
        /// methods are reachable.
        /// </summary>
        const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static void Sql(string query, params object[] values)
        {
            using (OdbcConnection connection = new OdbcConnection("DSN=samdb"))
            {
                connection.Open();
                OdbcCommand command = new OdbcCommand(query, connection);
                // Values bind to the ? placeholders in the order given; the names are empty
                // because only position counts.
                foreach (object value in values) command.Parameters.Add(new OdbcParameter("", value));
                command.ExecuteNonQuery();
            }
        }

        public static void Empty()
        {
            Sql("DELETE FROM categorylist");
            Sql("DELETE FROM songlist");
            Sql("DELETE FROM category");
        }

        public static void Song(int id, string artist, string title, string album, int trackno, string filename = "", string songtype = "S")
        {
            // Every song lasts 215000 ms, which the info dialog shows as 03:35.
            Sql("INSERT INTO songlist (ID, artist, title, album, duration, trackno, filename, songtype) VALUES (?, ?, ?, ?, ?, ?, ?, ?)",
                id, artist, title, album, 215000, trackno, filename, songtype);
        }

        /// <summary>A new Form1, shown, in a fresh current directory that holds its settings file.</summary>
        public static Form1 Open(string ini = null)
        {
            // A new random directory per call means no PeltaRio.ini exists unless ini text is
            // passed, so settings never carry over between tests.
            Directory.SetCurrentDirectory(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName);
            if (ini != null) File.WriteAllText("PeltaRio.ini", ini);
            return Show(new Form1());
        }

        public static Form1 Show(Form1 form)
        {
            form.Show();
            return form;
        }

        public static T Field<T>(object owner, string name)
        {
            // GetField returns null for an unknown name, so a misspelt field fails here with a
            // null reference.
            return (T)owner.GetType().GetField(name, Members).GetValue(owner);
        }

        /// <summary>Raises a control's event through its protected On... method.</summary>
        public static void Raise(object control, string method, EventArgs args)
        {
            // The method is matched on the exact runtime type of args, so pass the type the On...
            // method declares, such as EventArgs or KeyEventArgs.
            control.GetType().GetMethod(method, Members, null, new[] { args.GetType() }, null).Invoke(control, new object[] { args });
        }

        public static void Search(Form1 form, string text, int searchBy = 0, bool exact = false, int limitBy = 0)
        {
            // All search controls are set before submit1 is clicked. The defaults choose the first
            // search type and limiter, with exact matching off.
            form.searchBox.Text = text;
            Field<ComboBox>(form, "searchType").SelectedIndex = searchBy;
            Field<CheckBox>(form, "searchExact").Checked = exact;
            Field<ComboBox>(form, "searchLimiter").SelectedIndex = limitBy;
            form.submit1.PerformClick();
        }

        public static void Click(Form1 form, int column, int row)
        {
            Raise(form.data, "OnCellClick", new DataGridViewCellEventArgs(column, row));
        }

        public static string[] Column(Form1 form, int column)
        {
            return form.data.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[column].Value.ToString()).ToArray();
        }

        public static T OpenForm<T>() where T : Form
        {
            // Last gives the most recently opened form of that type.
            return Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>Runs the action on a modal form of type T once its loop shows it.</summary>
        public static void WhenShown<T>(Action<T> action) where T : Form
        {
            // A 50 ms timer polls for a visible T. It is disposed before the action runs, so the
            // action runs only once even if it closes the form. Its ticks are delivered by the
            // modal dialog's own message loop.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null) return;
                timer.Dispose();
                action(form);
            };
            timer.Start();
        }
    }
}
