using System.Windows.Forms;

namespace PeltaRio
{
    /// <summary>
    /// The search box; its items are the previous searches.
    /// </summary>
    public class hikaribox : System.Windows.Forms.ComboBox
    {
    }
}
