namespace BaseManager
{
    partial class frmWait
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tmrWaitbar = new System.Windows.Forms.Timer( this.components );
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblMakeSettings = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.pcbBaseLine = new System.Windows.Forms.PictureBox();
            this.pcbBaseId = new System.Windows.Forms.PictureBox();
            this.pcbGpsQuality = new System.Windows.Forms.PictureBox();
            this.lblDistance = new System.Windows.Forms.Label();
            this.lblGpsQuality = new System.Windows.Forms.Label();
            this.lblBaseId = new System.Windows.Forms.Label();
            this.pgbStatus = new System.Windows.Forms.ProgressBar();
            this.panel1.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.pcbBaseLine ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.pcbBaseId ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.pcbGpsQuality ) ).BeginInit();
            this.SuspendLayout();
            // 
            // tmrWaitbar
            // 
            this.tmrWaitbar.Enabled = true;
            this.tmrWaitbar.Interval = 1000;
            this.tmrWaitbar.Tick += new System.EventHandler( this.tmrWaitbar_Tick );
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panel1.Controls.Add( this.lblMakeSettings );
            this.panel1.Controls.Add( this.btnOK );
            this.panel1.Controls.Add( this.pcbBaseLine );
            this.panel1.Controls.Add( this.pcbBaseId );
            this.panel1.Controls.Add( this.pcbGpsQuality );
            this.panel1.Controls.Add( this.lblDistance );
            this.panel1.Controls.Add( this.lblGpsQuality );
            this.panel1.Controls.Add( this.lblBaseId );
            this.panel1.Controls.Add( this.pgbStatus );
            this.panel1.Location = new System.Drawing.Point( 4, 4 );
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size( 196, 256 );
            this.panel1.TabIndex = 5;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler( this.panel1_Paint );
            // 
            // lblMakeSettings
            // 
            this.lblMakeSettings.AutoEllipsis = true;
            this.lblMakeSettings.BackColor = System.Drawing.Color.Transparent;
            this.lblMakeSettings.Font = new System.Drawing.Font( "Trebuchet MS", 12F );
            this.lblMakeSettings.ForeColor = System.Drawing.Color.White;
            this.lblMakeSettings.Location = new System.Drawing.Point( 13, 5 );
            this.lblMakeSettings.Name = "lblMakeSettings";
            this.lblMakeSettings.Size = new System.Drawing.Size( 172, 22 );
            this.lblMakeSettings.TabIndex = 14;
            this.lblMakeSettings.Text = "Wijzigingen toepassen";
            this.lblMakeSettings.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.Image = global::BaseManager.Properties.Resources.confirm;
            this.btnOK.Location = new System.Drawing.Point( 73, 198 );
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size( 48, 48 );
            this.btnOK.TabIndex = 13;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler( this.btnOK_Click );
            // 
            // pcbBaseLine
            // 
            this.pcbBaseLine.BackColor = System.Drawing.Color.Transparent;
            this.pcbBaseLine.Image = global::BaseManager.Properties.Resources.denied;
            this.pcbBaseLine.Location = new System.Drawing.Point( 153, 87 );
            this.pcbBaseLine.Name = "pcbBaseLine";
            this.pcbBaseLine.Size = new System.Drawing.Size( 32, 32 );
            this.pcbBaseLine.TabIndex = 12;
            this.pcbBaseLine.TabStop = false;
            // 
            // pcbBaseId
            // 
            this.pcbBaseId.BackColor = System.Drawing.Color.Transparent;
            this.pcbBaseId.Image = global::BaseManager.Properties.Resources.denied;
            this.pcbBaseId.Location = new System.Drawing.Point( 153, 49 );
            this.pcbBaseId.Name = "pcbBaseId";
            this.pcbBaseId.Size = new System.Drawing.Size( 32, 32 );
            this.pcbBaseId.TabIndex = 11;
            this.pcbBaseId.TabStop = false;
            // 
            // pcbGpsQuality
            // 
            this.pcbGpsQuality.BackColor = System.Drawing.Color.Transparent;
            this.pcbGpsQuality.Image = global::BaseManager.Properties.Resources.denied;
            this.pcbGpsQuality.Location = new System.Drawing.Point( 153, 125 );
            this.pcbGpsQuality.Name = "pcbGpsQuality";
            this.pcbGpsQuality.Size = new System.Drawing.Size( 32, 32 );
            this.pcbGpsQuality.TabIndex = 10;
            this.pcbGpsQuality.TabStop = false;
            // 
            // lblDistance
            // 
            this.lblDistance.BackColor = System.Drawing.Color.Transparent;
            this.lblDistance.Font = new System.Drawing.Font( "Trebuchet MS", 12F );
            this.lblDistance.ForeColor = System.Drawing.Color.White;
            this.lblDistance.Location = new System.Drawing.Point( 9, 87 );
            this.lblDistance.Name = "lblDistance";
            this.lblDistance.Size = new System.Drawing.Size( 138, 32 );
            this.lblDistance.TabIndex = 7;
            this.lblDistance.Text = "Afstand:";
            this.lblDistance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblGpsQuality
            // 
            this.lblGpsQuality.BackColor = System.Drawing.Color.Transparent;
            this.lblGpsQuality.Font = new System.Drawing.Font( "Trebuchet MS", 12F );
            this.lblGpsQuality.ForeColor = System.Drawing.Color.White;
            this.lblGpsQuality.Location = new System.Drawing.Point( 9, 125 );
            this.lblGpsQuality.Name = "lblGpsQuality";
            this.lblGpsQuality.Size = new System.Drawing.Size( 138, 32 );
            this.lblGpsQuality.TabIndex = 6;
            this.lblGpsQuality.Text = "GPS kwaliteit:";
            this.lblGpsQuality.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBaseId
            // 
            this.lblBaseId.BackColor = System.Drawing.Color.Transparent;
            this.lblBaseId.Font = new System.Drawing.Font( "Trebuchet MS", 12F );
            this.lblBaseId.ForeColor = System.Drawing.Color.White;
            this.lblBaseId.Location = new System.Drawing.Point( 9, 49 );
            this.lblBaseId.Name = "lblBaseId";
            this.lblBaseId.Size = new System.Drawing.Size( 138, 32 );
            this.lblBaseId.TabIndex = 5;
            this.lblBaseId.Text = "Base ID:";
            this.lblBaseId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pgbStatus
            // 
            this.pgbStatus.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.pgbStatus.ForeColor = System.Drawing.Color.DarkOrange;
            this.pgbStatus.Location = new System.Drawing.Point( 8, 165 );
            this.pgbStatus.Name = "pgbStatus";
            this.pgbStatus.Size = new System.Drawing.Size( 179, 20 );
            this.pgbStatus.TabIndex = 4;
            // 
            // frmWait
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkOrange;
            this.ClientSize = new System.Drawing.Size( 206, 266 );
            this.ControlBox = false;
            this.Controls.Add( this.panel1 );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmWait";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Boodschap";
            this.TopMost = true;
            this.Load += new System.EventHandler( this.frmWait_Load );
            this.panel1.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.pcbBaseLine ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.pcbBaseId ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.pcbGpsQuality ) ).EndInit();
            this.ResumeLayout( false );

        }

        #endregion

        private System.Windows.Forms.Timer tmrWaitbar;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ProgressBar pgbStatus;
        private System.Windows.Forms.PictureBox pcbBaseLine;
        private System.Windows.Forms.PictureBox pcbBaseId;
        private System.Windows.Forms.PictureBox pcbGpsQuality;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblBaseId;
        private System.Windows.Forms.Label lblDistance;
        private System.Windows.Forms.Label lblGpsQuality;
        private System.Windows.Forms.Label lblMakeSettings;
    }
}
