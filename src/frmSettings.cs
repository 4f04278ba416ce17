/*
 * Edits the radio and receiver settings held on a Controller. The constructor fills the controls
 * from the controller's current values. Save writes them back, calls UpdateSettings and closes
 * with OK, while Exit closes with Cancel and leaves the controller untouched.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Sbg.Common;

namespace BaseManager
{
    /// <summary>
    /// Settings of the terminal: which radio modems are present, the default radio and the GPS receiver type.
    /// </summary>
    public class frmSettings : Form
    {
        private readonly Controller controller;
        private Panel panel1;
        private CheckBox chkSatel;
        private CheckBox chkPdl;
        private Label lblDefaultRadio;
        private ComboBox cmbDefaultRadio;
        private Label lblReceiverType;
        private ComboBox cmbReceiverType;
        private Button btnSave;
        private Button btnExit;

        public frmSettings(Controller controller)
        {
            InitializeComponent();
            this.controller = controller;

            chkSatel.Text = Controller.GetResourceString("chkSatel");
            chkPdl.Text = Controller.GetResourceString("chkPdl");
            lblDefaultRadio.Text = Controller.GetResourceString("lblDefaultRadio") + ":";
            lblReceiverType.Text = Controller.GetResourceString("lblReceiverType") + ":";
            // The item order is the mapping used at load and save: index 0 is Satel and index 1 is
            // PDL.
            cmbDefaultRadio.Items.AddRange(new object[] { "Satel", "PDL" });
            cmbReceiverType.Items.AddRange(Enum.GetNames(typeof(ReceiverType)));

            chkSatel.Checked = controller.HasSatel;
            chkPdl.Checked = controller.HasPDL;
            // Any stored default radio other than Satel selects the second item, PDL.
            cmbDefaultRadio.SelectedIndex = controller.DefaultRadio == RadioType.Satel ? 0 : 1;
            cmbReceiverType.SelectedIndex = (int)controller.myGpsReceiverType;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            controller.HasSatel = chkSatel.Checked;
            controller.HasPDL = chkPdl.Checked;
            // The second item, shown as PDL, is stored as RadioType.KDS.
            controller.DefaultRadio = cmbDefaultRadio.SelectedIndex == 0 ? RadioType.Satel : RadioType.KDS;
            controller.myGpsReceiverType = (ReceiverType)cmbReceiverType.SelectedIndex;
            // UpdateSettings is called only after all four values are assigned to the controller.
            controller.UpdateSettings();
            // The caller of ShowDialog gets OK here and Cancel from Exit.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            using (var linearGradient = new LinearGradientBrush(new RectangleF(0, 0, panel1.Width, panel1.Height), Color.DodgerBlue, Color.MidnightBlue, LinearGradientMode.Vertical))
                e.Graphics.FillRectangle(linearGradient, new RectangleF(0, 0, panel1.Width, panel1.Height));
        }

        private void InitializeComponent()
        {
            var font = new Font("Trebuchet MS", 12F);
            this.panel1 = new Panel();
            this.chkSatel = new CheckBox();
            this.chkPdl = new CheckBox();
            this.lblDefaultRadio = new Label();
            this.cmbDefaultRadio = new ComboBox();
            this.lblReceiverType = new Label();
            this.cmbReceiverType = new ComboBox();
            this.btnSave = new Button();
            this.btnExit = new Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkSatel, chkPdl
            // 
            this.chkSatel.BackColor = Color.Transparent;
            this.chkSatel.Font = font;
            this.chkSatel.ForeColor = Color.White;
            this.chkSatel.Location = new Point(15, 15);
            this.chkSatel.Name = "chkSatel";
            this.chkSatel.Size = new Size(300, 30);
            this.chkPdl.BackColor = Color.Transparent;
            this.chkPdl.Font = font;
            this.chkPdl.ForeColor = Color.White;
            this.chkPdl.Location = new Point(15, 55);
            this.chkPdl.Name = "chkPdl";
            this.chkPdl.Size = new Size(300, 30);
            // 
            // lblDefaultRadio, cmbDefaultRadio
            // 
            this.lblDefaultRadio.BackColor = Color.Transparent;
            this.lblDefaultRadio.Font = font;
            this.lblDefaultRadio.ForeColor = Color.White;
            this.lblDefaultRadio.Location = new Point(12, 98);
            this.lblDefaultRadio.Name = "lblDefaultRadio";
            this.lblDefaultRadio.Size = new Size(170, 22);
            this.cmbDefaultRadio.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDefaultRadio.Font = font;
            this.cmbDefaultRadio.Location = new Point(190, 95);
            this.cmbDefaultRadio.Name = "cmbDefaultRadio";
            this.cmbDefaultRadio.Size = new Size(180, 30);
            // 
            // lblReceiverType, cmbReceiverType
            // 
            this.lblReceiverType.BackColor = Color.Transparent;
            this.lblReceiverType.Font = font;
            this.lblReceiverType.ForeColor = Color.White;
            this.lblReceiverType.Location = new Point(12, 138);
            this.lblReceiverType.Name = "lblReceiverType";
            this.lblReceiverType.Size = new Size(170, 22);
            this.cmbReceiverType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbReceiverType.Font = font;
            this.cmbReceiverType.Location = new Point(190, 135);
            this.cmbReceiverType.Name = "cmbReceiverType";
            this.cmbReceiverType.Size = new Size(180, 30);
            // 
            // btnSave, btnExit
            // 
            this.btnSave.BackColor = SystemColors.Control;
            this.btnSave.Image = Properties.Resources.save;
            this.btnSave.Location = new Point(240, 190);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(60, 60);
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnExit.BackColor = SystemColors.Control;
            this.btnExit.Image = Properties.Resources.close;
            this.btnExit.Location = new Point(310, 190);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(60, 60);
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = SystemColors.ControlDarkDark;
            this.panel1.Controls.AddRange(new Control[] { this.chkSatel, this.chkPdl, this.lblDefaultRadio, this.cmbDefaultRadio, this.lblReceiverType, this.cmbReceiverType, this.btnSave, this.btnExit });
            this.panel1.Location = new Point(4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(382, 260);
            this.panel1.Paint += new PaintEventHandler(this.panel1_Paint);
            // 
            // frmSettings
            // 
            this.BackColor = Color.DarkOrange;
            this.ClientSize = new Size(390, 268);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmSettings";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Base Manager Settings";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
