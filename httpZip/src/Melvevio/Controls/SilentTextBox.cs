using System.Windows.Forms;

namespace Melvevio.Controls
{
    /// <summary>
    /// A text box for editing a list cell: Enter raises Save instead of the system beep.
    /// </summary>
    public class SilentTextBox : TextBox
    {
        public delegate void SaveHandler();
        public event SaveHandler Save;

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                if (Save != null)
                    Save();
            }
            base.OnKeyPress(e);
        }
    }
}
