using System;
using System.Windows.Forms;

namespace customControls
{
    /// <summary>
    /// Cell editor for an IPv4 address: a text box that takes only digits and dots; Enter and
    /// Escape still reach the list's KeyPress handler.
    /// </summary>
    public class IPAddressCtrl : TextBox
    {
        public IPAddressCtrl()
        {
            MaxLength = 15;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.' && !char.IsControl(e.KeyChar))
                e.Handled = true;
            base.OnKeyPress(e);
        }
    }
}
