// Stand-in for IPAddressControlLib.IPAddressControl: an edit box for an IPv4 address that takes
// digits and dots only and raises KeyUpEvent on each key release.
using System;
using System.Windows.Forms;

namespace IPAddressControlLib
{
    public class IPAddressControl : TextBox
    {
        public IPAddressControl()
        {
            MaxLength = 15;
        }

        public event EventHandler<KeyEventArgs> KeyUpEvent;

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.' && !char.IsControl(e.KeyChar))
                e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (KeyUpEvent != null)
                KeyUpEvent(this, e);
        }
    }
}
