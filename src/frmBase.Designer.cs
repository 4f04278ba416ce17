namespace BaseManager
{
    partial class frmBase
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnExit = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblMobileBase = new System.Windows.Forms.Label();
            this.pctMobileBase = new System.Windows.Forms.PictureBox();
            this.txtChannel = new System.Windows.Forms.TextBox();
            this.txtFrequency = new System.Windows.Forms.TextBox();
            this.btnLatitudeHemisphere = new System.Windows.Forms.Button();
            this.btnLongitudeHemisphere = new System.Windows.Forms.Button();
            this.txtBaseId = new System.Windows.Forms.TextBox();
            this.txtRegion = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtAltitude = new System.Windows.Forms.TextBox();
            this.txtLongitude = new System.Windows.Forms.TextBox();
            this.txtLatitude = new System.Windows.Forms.TextBox();
            this.lblRegion = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.cmbDiCoType = new System.Windows.Forms.ComboBox();
            this.lblAltitude = new System.Windows.Forms.Label();
            this.lblLongitude = new System.Windows.Forms.Label();
            this.cmbLinkSpeed = new System.Windows.Forms.ComboBox();
            this.lblLatitude = new System.Windows.Forms.Label();
            this.lblDiffCorr = new System.Windows.Forms.Label();
            this.lblId = new System.Windows.Forms.Label();
            this.lblChannel = new System.Windows.Forms.Label();
            this.cmbProtocol = new System.Windows.Forms.ComboBox();
            this.lblLinkSpeed = new System.Windows.Forms.Label();
            this.lblProtocol = new System.Windows.Forms.Label();
            this.cmbRadioType = new System.Windows.Forms.ComboBox();
            this.lblFrequency = new System.Windows.Forms.Label();
            this.lblRadioModem = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctMobileBase)).BeginInit();
            this.SuspendLayout();
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.SystemColors.Control;
            this.btnExit.Image = global::BaseManager.Properties.Resources.close;
            this.btnExit.Location = new System.Drawing.Point(584, 226);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(60, 60);
            this.btnExit.TabIndex = 1;
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panel1.Controls.Add(this.lblMobileBase);
            this.panel1.Controls.Add(this.pctMobileBase);
            this.panel1.Controls.Add(this.txtChannel);
            this.panel1.Controls.Add(this.txtFrequency);
            this.panel1.Controls.Add(this.btnLatitudeHemisphere);
            this.panel1.Controls.Add(this.btnLongitudeHemisphere);
            this.panel1.Controls.Add(this.txtBaseId);
            this.panel1.Controls.Add(this.txtRegion);
            this.panel1.Controls.Add(this.txtName);
            this.panel1.Controls.Add(this.txtAltitude);
            this.panel1.Controls.Add(this.txtLongitude);
            this.panel1.Controls.Add(this.txtLatitude);
            this.panel1.Controls.Add(this.lblRegion);
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Controls.Add(this.cmbDiCoType);
            this.panel1.Controls.Add(this.lblAltitude);
            this.panel1.Controls.Add(this.lblLongitude);
            this.panel1.Controls.Add(this.cmbLinkSpeed);
            this.panel1.Controls.Add(this.lblLatitude);
            this.panel1.Controls.Add(this.lblDiffCorr);
            this.panel1.Controls.Add(this.lblId);
            this.panel1.Controls.Add(this.lblChannel);
            this.panel1.Controls.Add(this.cmbProtocol);
            this.panel1.Controls.Add(this.lblLinkSpeed);
            this.panel1.Controls.Add(this.lblProtocol);
            this.panel1.Controls.Add(this.cmbRadioType);
            this.panel1.Controls.Add(this.lblFrequency);
            this.panel1.Controls.Add(this.lblRadioModem);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Location = new System.Drawing.Point(4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(657, 296);
            this.panel1.TabIndex = 4;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // lblMobileBase
            // 
            this.lblMobileBase.AutoSize = true;
            this.lblMobileBase.BackColor = System.Drawing.Color.Transparent;
            this.lblMobileBase.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMobileBase.ForeColor = System.Drawing.Color.White;
            this.lblMobileBase.Location = new System.Drawing.Point(341, 11);
            this.lblMobileBase.Name = "lblMobileBase";
            this.lblMobileBase.Size = new System.Drawing.Size(153, 22);
            this.lblMobileBase.TabIndex = 244;
            this.lblMobileBase.Text = "Mobile base station:";
            // 
            // pctMobileBase
            // 
            this.pctMobileBase.Location = new System.Drawing.Point(494, 6);
            this.pctMobileBase.Name = "pctMobileBase";
            this.pctMobileBase.Size = new System.Drawing.Size(32, 32);
            this.pctMobileBase.TabIndex = 243;
            this.pctMobileBase.TabStop = false;
            this.pctMobileBase.Click += new System.EventHandler(this.pctMobileBase_Click);
            // 
            // txtChannel
            // 
            this.txtChannel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtChannel.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtChannel.Location = new System.Drawing.Point(149, 155);
            this.txtChannel.Name = "txtChannel";
            this.txtChannel.Size = new System.Drawing.Size(56, 26);
            this.txtChannel.TabIndex = 242;
            this.txtChannel.Click += new System.EventHandler(this.txtKeyboard_Click);
            // 
            // txtFrequency
            // 
            this.txtFrequency.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFrequency.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFrequency.Location = new System.Drawing.Point(149, 44);
            this.txtFrequency.Name = "txtFrequency";
            this.txtFrequency.Size = new System.Drawing.Size(150, 26);
            this.txtFrequency.TabIndex = 241;
            this.txtFrequency.Text = "438,0000";
            this.txtFrequency.Click += new System.EventHandler(this.txtKeyboard_Click);
            // 
            // btnLatitudeHemisphere
            // 
            this.btnLatitudeHemisphere.BackColor = System.Drawing.SystemColors.Control;
            this.btnLatitudeHemisphere.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLatitudeHemisphere.Location = new System.Drawing.Point(609, 41);
            this.btnLatitudeHemisphere.Name = "btnLatitudeHemisphere";
            this.btnLatitudeHemisphere.Size = new System.Drawing.Size(35, 30);
            this.btnLatitudeHemisphere.TabIndex = 240;
            this.btnLatitudeHemisphere.Text = "N";
            this.btnLatitudeHemisphere.UseVisualStyleBackColor = false;
            this.btnLatitudeHemisphere.Click += new System.EventHandler(this.btnLatitudeHemisphere_Click);
            // 
            // btnLongitudeHemisphere
            // 
            this.btnLongitudeHemisphere.BackColor = System.Drawing.SystemColors.Control;
            this.btnLongitudeHemisphere.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLongitudeHemisphere.Location = new System.Drawing.Point(609, 76);
            this.btnLongitudeHemisphere.Name = "btnLongitudeHemisphere";
            this.btnLongitudeHemisphere.Size = new System.Drawing.Size(35, 30);
            this.btnLongitudeHemisphere.TabIndex = 239;
            this.btnLongitudeHemisphere.Text = "E";
            this.btnLongitudeHemisphere.UseVisualStyleBackColor = false;
            this.btnLongitudeHemisphere.Click += new System.EventHandler(this.btnLongitudeHemisphere_Click);
            // 
            // txtBaseId
            // 
            this.txtBaseId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBaseId.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBaseId.Location = new System.Drawing.Point(149, 190);
            this.txtBaseId.Name = "txtBaseId";
            this.txtBaseId.Size = new System.Drawing.Size(56, 26);
            this.txtBaseId.TabIndex = 238;
            this.txtBaseId.Text = "0";
            this.txtBaseId.Click += new System.EventHandler(this.txtKeyboard_Click);
            // 
            // txtRegion
            // 
            this.txtRegion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRegion.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRegion.Location = new System.Drawing.Point(494, 188);
            this.txtRegion.Name = "txtRegion";
            this.txtRegion.Size = new System.Drawing.Size(150, 26);
            this.txtRegion.TabIndex = 237;
            this.txtRegion.Click += new System.EventHandler(this.txtKeyboard_Click);
            // 
            // txtName
            // 
            this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtName.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtName.Location = new System.Drawing.Point(494, 153);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(150, 26);
            this.txtName.TabIndex = 236;
            this.txtName.Click += new System.EventHandler(this.txtKeyboard_Click);
            // 
            // txtAltitude
            // 
            this.txtAltitude.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAltitude.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAltitude.Location = new System.Drawing.Point(494, 117);
            this.txtAltitude.Name = "txtAltitude";
            this.txtAltitude.Size = new System.Drawing.Size(80, 26);
            this.txtAltitude.TabIndex = 235;
            this.txtAltitude.Text = "0";
            this.txtAltitude.Click += new System.EventHandler(this.txtKeyboard_Click);
            // 
            // txtLongitude
            // 
            this.txtLongitude.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLongitude.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLongitude.Location = new System.Drawing.Point(494, 80);
            this.txtLongitude.Name = "txtLongitude";
            this.txtLongitude.Size = new System.Drawing.Size(100, 26);
            this.txtLongitude.TabIndex = 233;
            this.txtLongitude.Text = "0";
            this.txtLongitude.Click += new System.EventHandler(this.txtKeyboard_Click);
            // 
            // txtLatitude
            // 
            this.txtLatitude.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLatitude.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLatitude.Location = new System.Drawing.Point(494, 45);
            this.txtLatitude.Name = "txtLatitude";
            this.txtLatitude.Size = new System.Drawing.Size(100, 26);
            this.txtLatitude.TabIndex = 231;
            this.txtLatitude.Text = "0";
            this.txtLatitude.Click += new System.EventHandler(this.txtKeyboard_Click);
            // 
            // lblRegion
            // 
            this.lblRegion.AutoSize = true;
            this.lblRegion.BackColor = System.Drawing.Color.Transparent;
            this.lblRegion.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRegion.ForeColor = System.Drawing.Color.White;
            this.lblRegion.Location = new System.Drawing.Point(341, 190);
            this.lblRegion.Name = "lblRegion";
            this.lblRegion.Size = new System.Drawing.Size(64, 22);
            this.lblRegion.TabIndex = 219;
            this.lblRegion.Text = "Region:";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.ForeColor = System.Drawing.Color.White;
            this.lblName.Location = new System.Drawing.Point(341, 155);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(56, 22);
            this.lblName.TabIndex = 213;
            this.lblName.Text = "Name:";
            // 
            // cmbDiCoType
            // 
            this.cmbDiCoType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDiCoType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbDiCoType.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDiCoType.FormattingEnabled = true;
            this.cmbDiCoType.Location = new System.Drawing.Point(149, 222);
            this.cmbDiCoType.Name = "cmbDiCoType";
            this.cmbDiCoType.Size = new System.Drawing.Size(150, 30);
            this.cmbDiCoType.TabIndex = 230;
            // 
            // lblAltitude
            // 
            this.lblAltitude.AutoSize = true;
            this.lblAltitude.BackColor = System.Drawing.Color.Transparent;
            this.lblAltitude.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAltitude.ForeColor = System.Drawing.Color.White;
            this.lblAltitude.Location = new System.Drawing.Point(341, 119);
            this.lblAltitude.Name = "lblAltitude";
            this.lblAltitude.Size = new System.Drawing.Size(102, 22);
            this.lblAltitude.TabIndex = 215;
            this.lblAltitude.Text = "Altitude [m]:";
            // 
            // lblLongitude
            // 
            this.lblLongitude.AutoSize = true;
            this.lblLongitude.BackColor = System.Drawing.Color.Transparent;
            this.lblLongitude.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLongitude.ForeColor = System.Drawing.Color.White;
            this.lblLongitude.Location = new System.Drawing.Point(341, 82);
            this.lblLongitude.Name = "lblLongitude";
            this.lblLongitude.Size = new System.Drawing.Size(129, 22);
            this.lblLongitude.TabIndex = 217;
            this.lblLongitude.Text = "Longitude [deg]:";
            // 
            // cmbLinkSpeed
            // 
            this.cmbLinkSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLinkSpeed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbLinkSpeed.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbLinkSpeed.FormattingEnabled = true;
            this.cmbLinkSpeed.Location = new System.Drawing.Point(149, 116);
            this.cmbLinkSpeed.Name = "cmbLinkSpeed";
            this.cmbLinkSpeed.Size = new System.Drawing.Size(150, 30);
            this.cmbLinkSpeed.TabIndex = 227;
            // 
            // lblLatitude
            // 
            this.lblLatitude.AutoSize = true;
            this.lblLatitude.BackColor = System.Drawing.Color.Transparent;
            this.lblLatitude.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLatitude.ForeColor = System.Drawing.Color.White;
            this.lblLatitude.Location = new System.Drawing.Point(341, 47);
            this.lblLatitude.Name = "lblLatitude";
            this.lblLatitude.Size = new System.Drawing.Size(118, 22);
            this.lblLatitude.TabIndex = 216;
            this.lblLatitude.Text = "Latitude [deg]:";
            // 
            // lblDiffCorr
            // 
            this.lblDiffCorr.AutoSize = true;
            this.lblDiffCorr.BackColor = System.Drawing.Color.Transparent;
            this.lblDiffCorr.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiffCorr.ForeColor = System.Drawing.Color.White;
            this.lblDiffCorr.Location = new System.Drawing.Point(8, 227);
            this.lblDiffCorr.Name = "lblDiffCorr";
            this.lblDiffCorr.Size = new System.Drawing.Size(126, 22);
            this.lblDiffCorr.TabIndex = 218;
            this.lblDiffCorr.Text = "Diff. corr. type:";
            // 
            // lblId
            // 
            this.lblId.AutoSize = true;
            this.lblId.BackColor = System.Drawing.Color.Transparent;
            this.lblId.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblId.ForeColor = System.Drawing.Color.White;
            this.lblId.Location = new System.Drawing.Point(8, 190);
            this.lblId.Name = "lblId";
            this.lblId.Size = new System.Drawing.Size(30, 22);
            this.lblId.TabIndex = 212;
            this.lblId.Text = "ID:";
            // 
            // lblChannel
            // 
            this.lblChannel.AutoSize = true;
            this.lblChannel.BackColor = System.Drawing.Color.Transparent;
            this.lblChannel.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChannel.ForeColor = System.Drawing.Color.White;
            this.lblChannel.Location = new System.Drawing.Point(8, 155);
            this.lblChannel.Name = "lblChannel";
            this.lblChannel.Size = new System.Drawing.Size(72, 22);
            this.lblChannel.TabIndex = 214;
            this.lblChannel.Text = "Channel:";
            // 
            // cmbProtocol
            // 
            this.cmbProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProtocol.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbProtocol.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbProtocol.FormattingEnabled = true;
            this.cmbProtocol.Location = new System.Drawing.Point(149, 80);
            this.cmbProtocol.Name = "cmbProtocol";
            this.cmbProtocol.Size = new System.Drawing.Size(150, 30);
            this.cmbProtocol.TabIndex = 226;
            this.cmbProtocol.SelectedIndexChanged += new System.EventHandler(this.cmbProtocol_SelectedIndexChanged);
            // 
            // lblLinkSpeed
            // 
            this.lblLinkSpeed.AutoSize = true;
            this.lblLinkSpeed.BackColor = System.Drawing.Color.Transparent;
            this.lblLinkSpeed.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLinkSpeed.ForeColor = System.Drawing.Color.White;
            this.lblLinkSpeed.Location = new System.Drawing.Point(8, 119);
            this.lblLinkSpeed.Name = "lblLinkSpeed";
            this.lblLinkSpeed.Size = new System.Drawing.Size(92, 22);
            this.lblLinkSpeed.TabIndex = 223;
            this.lblLinkSpeed.Text = "Link speed:";
            // 
            // lblProtocol
            // 
            this.lblProtocol.AutoSize = true;
            this.lblProtocol.BackColor = System.Drawing.Color.Transparent;
            this.lblProtocol.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProtocol.ForeColor = System.Drawing.Color.White;
            this.lblProtocol.Location = new System.Drawing.Point(8, 84);
            this.lblProtocol.Name = "lblProtocol";
            this.lblProtocol.Size = new System.Drawing.Size(76, 22);
            this.lblProtocol.TabIndex = 222;
            this.lblProtocol.Text = "Protocol:";
            // 
            // cmbRadioType
            // 
            this.cmbRadioType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRadioType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbRadioType.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbRadioType.FormattingEnabled = true;
            this.cmbRadioType.Items.AddRange(new object[] {
            "Satel",
            "PDL"});
            this.cmbRadioType.Location = new System.Drawing.Point(149, 8);
            this.cmbRadioType.Name = "cmbRadioType";
            this.cmbRadioType.Size = new System.Drawing.Size(150, 30);
            this.cmbRadioType.TabIndex = 224;
            this.cmbRadioType.SelectedIndexChanged += new System.EventHandler(this.cmbRadioType_SelectedIndexChanged);
            // 
            // lblFrequency
            // 
            this.lblFrequency.AutoSize = true;
            this.lblFrequency.BackColor = System.Drawing.Color.Transparent;
            this.lblFrequency.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrequency.ForeColor = System.Drawing.Color.White;
            this.lblFrequency.Location = new System.Drawing.Point(8, 47);
            this.lblFrequency.Name = "lblFrequency";
            this.lblFrequency.Size = new System.Drawing.Size(135, 22);
            this.lblFrequency.TabIndex = 221;
            this.lblFrequency.Text = "Frequency [MHz]:";
            // 
            // lblRadioModem
            // 
            this.lblRadioModem.AutoSize = true;
            this.lblRadioModem.BackColor = System.Drawing.Color.Transparent;
            this.lblRadioModem.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRadioModem.ForeColor = System.Drawing.Color.White;
            this.lblRadioModem.Location = new System.Drawing.Point(8, 11);
            this.lblRadioModem.Name = "lblRadioModem";
            this.lblRadioModem.Size = new System.Drawing.Size(114, 22);
            this.lblRadioModem.TabIndex = 220;
            this.lblRadioModem.Text = "Radio modem:";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.Image = global::BaseManager.Properties.Resources.save;
            this.btnSave.Location = new System.Drawing.Point(514, 226);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(60, 60);
            this.btnSave.TabIndex = 211;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frmBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkOrange;
            this.ClientSize = new System.Drawing.Size(665, 304);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmBase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Base Manager Help";
            this.Load += new System.EventHandler(this.frmBase_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctMobileBase)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox txtRegion;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.TextBox txtAltitude;
        private System.Windows.Forms.TextBox txtLongitude;
        private System.Windows.Forms.TextBox txtLatitude;
        private System.Windows.Forms.Label lblRegion;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.ComboBox cmbDiCoType;
        private System.Windows.Forms.Label lblAltitude;
        private System.Windows.Forms.Label lblLongitude;
        private System.Windows.Forms.ComboBox cmbLinkSpeed;
        private System.Windows.Forms.Label lblLatitude;
        private System.Windows.Forms.Label lblDiffCorr;
        private System.Windows.Forms.Label lblId;
        private System.Windows.Forms.Label lblChannel;
        private System.Windows.Forms.ComboBox cmbProtocol;
        private System.Windows.Forms.Label lblLinkSpeed;
        private System.Windows.Forms.Label lblProtocol;
        private System.Windows.Forms.ComboBox cmbRadioType;
        private System.Windows.Forms.Label lblFrequency;
        private System.Windows.Forms.Label lblRadioModem;
        private System.Windows.Forms.TextBox txtBaseId;
        private System.Windows.Forms.Button btnLongitudeHemisphere;
        private System.Windows.Forms.Button btnLatitudeHemisphere;
        private System.Windows.Forms.TextBox txtFrequency;
        private System.Windows.Forms.TextBox txtChannel;
        private System.Windows.Forms.Label lblMobileBase;
        private System.Windows.Forms.PictureBox pctMobileBase;
    }
}
