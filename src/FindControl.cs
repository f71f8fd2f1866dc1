using System.Windows.Forms;

namespace QiToolkit.Classes
{
    /// <summary>
    /// Finds an open form by its name, and a control by its name anywhere inside a form.
    /// </summary>
    public class FindControl
    {
        public Form TheForm(string name)
        {
            return Application.OpenForms[name];
        }

        /// <summary>
        /// Searches every nested container, so a control inside a group box or the menu strip
        /// itself is found; null when nothing carries that name.
        /// </summary>
        public Control Ctrl(Form form, string name)
        {
            Control[] found = form.Controls.Find(name, true);
            return found.Length > 0 ? found[0] : null;
        }
    }
}
