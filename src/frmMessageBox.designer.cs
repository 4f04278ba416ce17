namespace BaseManager
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    partial class frmMessageBox : Form
    {
    private IContainer components = null;
    private Button btnOK;
    private Button btnCancel;
    private Label lblMessage;
    private Timer tmrTimeout;
    private Label lblTimeOut;
    private Panel panel1;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new Container();
        this.btnOK = new Button();
        this.btnCancel = new Button();
        this.lblMessage = new Label();
        this.tmrTimeout = new Timer(this.components);
        this.lblTimeOut = new Label();
        this.panel1 = new Panel();
        this.panel1.SuspendLayout();
        base.SuspendLayout();
        this.btnOK.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
        this.btnOK.BackColor = SystemColors.Control;
        this.btnOK.Image = BaseManager.Properties.Resources.confirm;
        this.btnOK.Location = new Point(0x2f, 0x40);
        this.btnOK.Name = "btnOK";
        this.btnOK.Size = new Size(60, 60);
        this.btnOK.TabIndex = 1;
        this.btnOK.UseVisualStyleBackColor = true;
        this.btnOK.Click += new EventHandler(this.btnOK_Click);
        this.btnCancel.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
        this.btnCancel.BackColor = SystemColors.Control;
        this.btnCancel.Image = BaseManager.Properties.Resources.cancel;
        this.btnCancel.Location = new Point(0xfd, 0x40);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new Size(60, 60);
        this.btnCancel.TabIndex = 2;
        this.btnCancel.UseVisualStyleBackColor = true;
        this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
        this.lblMessage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.lblMessage.BackColor = Color.Transparent;
        this.lblMessage.Font = new Font("Trebuchet MS", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.lblMessage.ForeColor = Color.White;
        this.lblMessage.Location = new Point(8, 11);
        this.lblMessage.Name = "lblMessage";
        this.lblMessage.Size = new Size(0x159, 0x2d);
        this.lblMessage.TabIndex = 3;
        this.lblMessage.Text = "message";
        this.lblMessage.TextAlign = ContentAlignment.MiddleCenter;
        this.tmrTimeout.Interval = 0x3e8;
        this.tmrTimeout.Tick += new EventHandler(this.tmrTimeout_Tick);
        this.lblTimeOut.Anchor = AnchorStyles.Bottom;
        this.lblTimeOut.BackColor = Color.Transparent;
        this.lblTimeOut.Font = new Font("Trebuchet MS", 21.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.lblTimeOut.ForeColor = Color.White;
        this.lblTimeOut.Location = new Point(130, 70);
        this.lblTimeOut.Name = "lblTimeOut";
        this.lblTimeOut.Size = new Size(100, 0x30);
        this.lblTimeOut.TabIndex = 4;
        this.lblTimeOut.Text = "10";
        this.lblTimeOut.TextAlign = ContentAlignment.MiddleCenter;
        this.lblTimeOut.Visible = false;
        this.panel1.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
        this.panel1.BackColor = SystemColors.ControlDarkDark;
        this.panel1.Controls.Add(this.btnCancel);
        this.panel1.Controls.Add(this.lblTimeOut);
        this.panel1.Controls.Add(this.lblMessage);
        this.panel1.Controls.Add(this.btnOK);
        this.panel1.Location = new Point(4, 4);
        this.panel1.Name = "panel1";
        this.panel1.Size = new Size(0x169, 140);
        this.panel1.TabIndex = 5;
        this.panel1.Paint += new PaintEventHandler(this.panel1_Paint);
        base.AutoScaleDimensions = new SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = Color.DarkOrange;
        base.ClientSize = new Size(0x171, 0x94);
        base.ControlBox = false;
        base.Controls.Add(this.panel1);
        base.FormBorderStyle = FormBorderStyle.None;
        base.Name = "frmMessageBox";
        base.ShowInTaskbar = false;
        base.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "Boodschap";
        base.TopMost = true;
        base.Load += new EventHandler(this.frmMessageBox_Load);
        this.panel1.ResumeLayout(false);
        base.ResumeLayout(false);
    }
    }
}
