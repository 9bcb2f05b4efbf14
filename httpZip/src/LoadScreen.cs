/*
 * Shows a small loading window that has no close box and is held in one static field. Start builds
 * and shows it only when none exists, so repeated calls do nothing. Stop closes, disposes and
 * clears it, so a later Start creates a fresh one; Stop without Start does nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace httpZip
{
    /// <summary>
    /// A small window that says the settings are loading, shown while the main form is built.
    /// </summary>
    public static class LoadScreen
    {
        private static Form screen;

        public static void Start()
        {
            if (screen != null)
                return;
            screen = new Form();
            Label text = new Label();
            text.Dock = DockStyle.Fill;
            text.Text = "Loading httpZip settings...";
            text.TextAlign = ContentAlignment.MiddleCenter;
            screen.Controls.Add(text);
            screen.ClientSize = new Size(260, 60);
            screen.FormBorderStyle = FormBorderStyle.FixedSingle;
            screen.ControlBox = false;
            screen.ShowInTaskbar = false;
            screen.StartPosition = FormStartPosition.CenterScreen;
            screen.Text = "httpZip";
            screen.Show();
            // Refresh paints the label now instead of waiting for the message loop to handle paint
            // messages.
            screen.Refresh();
        }

        public static void Stop()
        {
            if (screen == null)
                return;
            screen.Close();
            screen.Dispose();
            screen = null;
        }
    }
}
