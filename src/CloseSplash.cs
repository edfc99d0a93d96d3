/*
 * Borderless 300×120 window, centred on screen, that shows a goodbye line and closes the whole
 * application two seconds after it is constructed.
 */
using System;
using System.Windows.Forms;

namespace QUADATIX
{
    // Shown on Exit while BIZTALK is only hidden: after a moment it ends the program.
    public class CloseSplash : Form
    {
        private Timer timerClose;

        public CloseSplash()
        {
            timerClose = new Timer();
            timerClose.Interval = 2000;
            timerClose.Tick += new EventHandler(timerClose_Tick);
            Controls.Add(new Label { AutoSize = true, Location = new System.Drawing.Point(20, 40), Text = "Thank you. Goodbye." });
            ClientSize = new System.Drawing.Size(300, 120);
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            // Started in the constructor, so the two seconds count from creation, not from when
            // the window is shown.
            timerClose.Start();
        }

        private void timerClose_Tick(object sender, EventArgs e)
        {
            // Stopped first so the tick cannot fire again while Exit closes the forms.
            timerClose.Stop();
            Application.Exit();
        }
    }
}
