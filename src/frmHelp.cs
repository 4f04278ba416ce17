/*
 * Shows a borderless help window, centred on its parent, with two white resource-string labels on
 * a blue gradient panel inside an orange frame. The exit button does nothing but close it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BaseManager
{
    /// <summary>
    /// Help on the main window. Its bottom 276 px explain adding, editing and deleting base stations,
    /// which the main window cuts off in basic operation mode.
    /// </summary>
    public class frmHelp : Form
    {
        private Panel panel1;
        private Button btnExit;
        private Label lblHelpMain;
        private Label lblHelpEdit;

        public frmHelp(bool basicOpMode)
        {
            InitializeComponent();
            lblHelpMain.Text = Controller.GetResourceString("lblHelpMain");
            lblHelpEdit.Text = Controller.GetResourceString("lblHelpEdit");
            // In basic operation mode the lower label (top at 276, under the 260 px upper one) is
            // hidden, and that part of the panel shows only the gradient.
            lblHelpEdit.Visible = !basicOpMode;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            // The brush is sized to the panel's current bounds at each paint, so the gradient
            // fills the panel even after its anchors resize it. The using block disposes the brush
            // once the rectangle is filled.
            using (var linearGradient = new LinearGradientBrush(new RectangleF(0, 0, panel1.Width, panel1.Height), Color.DodgerBlue, Color.MidnightBlue, LinearGradientMode.Vertical))
                e.Graphics.FillRectangle(linearGradient, new RectangleF(0, 0, panel1.Width, panel1.Height));
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.btnExit = new Button();
            this.lblHelpMain = new Label();
            this.lblHelpEdit = new Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnExit
            // 
            this.btnExit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnExit.BackColor = SystemColors.Control;
            this.btnExit.Image = Properties.Resources.close;
            this.btnExit.Location = new Point(584, 6);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(60, 60);
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // lblHelpMain
            // 
            this.lblHelpMain.BackColor = Color.Transparent;
            this.lblHelpMain.Font = new Font("Trebuchet MS", 12F);
            this.lblHelpMain.ForeColor = Color.White;
            this.lblHelpMain.Location = new Point(10, 10);
            this.lblHelpMain.Name = "lblHelpMain";
            this.lblHelpMain.Size = new Size(564, 260);
            // 
            // lblHelpEdit
            // 
            this.lblHelpEdit.BackColor = Color.Transparent;
            this.lblHelpEdit.Font = new Font("Trebuchet MS", 12F);
            this.lblHelpEdit.ForeColor = Color.White;
            this.lblHelpEdit.Location = new Point(10, 276);
            this.lblHelpEdit.Name = "lblHelpEdit";
            this.lblHelpEdit.Size = new Size(564, 260);
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.BackColor = SystemColors.ControlDarkDark;
            this.panel1.Controls.AddRange(new Control[] { this.btnExit, this.lblHelpMain, this.lblHelpEdit });
            this.panel1.Location = new Point(4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(657, 548);
            this.panel1.Paint += new PaintEventHandler(this.panel1_Paint);
            // 
            // frmHelp
            // 
            this.BackColor = Color.DarkOrange;
            this.ClientSize = new Size(665, 556);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmHelp";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Base Manager Help";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
