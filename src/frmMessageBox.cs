/*
 * Shows a borderless, topmost message dialog in one of two modes. The timed constructor hides both
 * buttons, shows a countdown label and starts a timer that counts secondsToWait down and closes
 * the form at zero. The other constructor lays out OK and Cancel for the requested buttons, or
 * hides both, and never starts the timer. Either button sets DialogResult and closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
namespace BaseManager
{
    public partial class frmMessageBox : Form
    {
        public frmMessageBox(string message, int timeOut)
        {
            InitializeComponent();
            // Only tmrTimeout_Tick reads this counter, and a value of zero or less makes the first
            // tick close the form.
            secondsToWait = timeOut;
            lblMessage.Text = message;
            lblTimeOut.Text = timeOut.ToString();
            lblTimeOut.Visible = true;
            btnOK.Visible = false;
            btnCancel.Visible = false;
            tmrTimeout.Start();
        }
        public frmMessageBox(string message, MessageBoxButtons buttons, bool hideButtons)
        {
            InitializeComponent();
            lblMessage.Text = message;
            if (hideButtons)
            {
                btnOK.Visible = false;
                btnCancel.Visible = false;
            }
            else
            {
                switch (buttons)
                {
                    case MessageBoxButtons.OKCancel:
                        // Only OK moves, to x 50, and Cancel keeps its designer position; unlisted
                        // button sets keep both designer positions.
                        btnOK.Location = new Point(50, btnOK.Location.Y);
                        break;
                    case MessageBoxButtons.YesNo:
                        btnOK.Location = new Point(50, btnOK.Location.Y);
                        break;
                    case MessageBoxButtons.OK:
                        btnCancel.Visible = false;
                        // Centers OK across the form width, since Cancel is hidden.
                        btnOK.Location = new Point((this.Width/2) - (btnOK.Width/2), btnOK.Location.Y);
                        break;
                    case MessageBoxButtons.RetryCancel:
                        btnOK.Location = new Point(50, btnOK.Location.Y);
                        break;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        private int secondsToWait;
        private void tmrTimeout_Tick(object sender, EventArgs e)
        {
            // With timeOut 3, the ticks show 2 and then 1, and the third tick closes the form.
            secondsToWait--;
            if (secondsToWait <= 0)
                this.Close();
            lblTimeOut.Text = secondsToWait.ToString();
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            using (var brush = new LinearGradientBrush(new RectangleF(0, 0, panel1.Width, panel1.Height), Color.DodgerBlue, Color.MidnightBlue, LinearGradientMode.Vertical))
                e.Graphics.FillRectangle(brush, new RectangleF(0, 0, panel1.Width, panel1.Height));
        }

        private void frmMessageBox_Load(object sender, EventArgs e)
        {
            // The panel sits at 4,4, so the white form shows as a frame around it.
            this.BackColor = Color.White;
        }
    }
}
