/*
 * Shows a dialog for creating or editing one base station, whose radio, correction, position, name
 * and region fields are copied into a working station object that is only written back to the
 * controller's list on save. Both constructors fill the combo boxes through initForm and then pick
 * a radio type, and every radio type change rebuilds the protocol and link speed lists and the
 * frequency grid. Text fields are edited through a modal on-screen keyboard whose limits depend on
 * the field, and the chosen frequency is snapped to the grid. Saving runs validateValues, which
 * marks each bad field red and shows one message for all of them.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using BaseManager.Classes;
using Sbg.Common;
using System.Globalization;
using Sbg.Gps;
using Sbg.Crs;
using BaseManager.Properties;
using System.Drawing.Imaging;

namespace BaseManager
{
    public partial class frmBase : Form
    {
        /// <summary>
        /// Allowed frequency grid in MHz, rebuilt by cmbRadioType_SelectedIndexChanged and used to
        /// snap keyboard input for txtFrequency.
        /// </summary>
        List<double> frequencies;
        /// <summary>
        /// Radio type mapped from the radio combo; it is set only in
        /// cmbRadioType_SelectedIndexChanged and read by validation, the keyboard limits and the
        /// protocol handler.
        /// </summary>
        RadioType selectedRadioType;
        readonly Controller controller;
        /// <summary>
        /// Station being edited, or null when the dialog creates a new one; btnSave_Click uses this
        /// to choose between adding and replacing.
        /// </summary>
        readonly BaseStation selectedBase;
        /// <summary>
        /// Working copy that validateValues fills from the controls, so the list entry is untouched
        /// until a successful save.
        /// </summary>
        readonly BaseStation myBaseStation;

        #region constructors

        /// <summary>
        /// Creates a dialog for a new station: the radio type is fixed to index 1 and its combo is
        /// disabled, and the position starts as not mobile.
        /// </summary>
        public frmBase(Controller controller)
        {
            InitializeComponent();
            initForm();
            this.controller = controller;
            selectedBase = null;
            // Setting the index raises cmbRadioType_SelectedIndexChanged, which switches to
            // TrimTalk and rebuilds the protocol, link speed and frequency lists.
            cmbRadioType.SelectedIndex = 1;
            cmbRadioType.Enabled = false;
            pctMobileBase.Image = Controller.GetResourceBitmap("uncheck.png");
            myBaseStation = new BaseStation();
        }

        /// <summary>
        /// Creates a dialog for editing selectedBase, loading its values into the controls and
        /// working on a clone of it.
        /// </summary>
        public frmBase(Controller controller, BaseStation selectedBase)
        {
            InitializeComponent();
            initForm();
            this.controller = controller;
            this.selectedBase = selectedBase;
            myBaseStation = selectedBase.Clone();
            // Choosing the radio index first matters because its change handler replaces the
            // protocol and link speed lists that the code below selects from.
            switch (selectedBase.RadioType)
            {
                case RadioType.Satel:
                    cmbRadioType.SelectedIndex = 0;
                    break;
                case RadioType.TrimTalk:
                    cmbRadioType.SelectedIndex = 1;
                    break;
                case RadioType.External:
                    cmbRadioType.SelectedIndex = 2;
                    break;
            }
            if (selectedBase.RadioType == RadioType.Satel)
            {
                txtFrequency.Text = string.Format("{0:F4}", selectedBase.Frequency);
            }
            else if (selectedBase.RadioType == RadioType.TrimTalk)
            {
                // A zero frequency is shown as 403, the lowest value of this radio's grid.
                if (selectedBase.Frequency == 0)
                    selectedBase.Frequency = 403;
                txtFrequency.Text = string.Format("{0:F4}", selectedBase.Frequency);
                // Setting the protocol index raises cmbProtocol_SelectedIndexChanged, which
                // rebuilds the link speed list and resets it to index 0, so the link speed must be
                // selected afterwards.
                switch (selectedBase.SatelProtocol)
                {
                    case SatelProtocol.Transparent:
                        cmbProtocol.SelectedIndex = 0;
                        break;
                    case SatelProtocol.TrimTalk:
                        cmbProtocol.SelectedIndex = 1;
                        break;
                    default:
                        cmbProtocol.SelectedIndex = 0;
                        break;
                }
                // A stored speed of 0 or 4800 selects the first link speed entry and any other
                // value selects the second.
                if (selectedBase.LinkSpeed == 0 || selectedBase.LinkSpeed == 4800)
                    cmbLinkSpeed.SelectedIndex = 0;
                else
                {
                    cmbLinkSpeed.SelectedIndex = 1;
                }
            }
            else
            {
                switch (selectedBase.PdlProtocol)
                {
                    case PdlProtocol.Transparent:
                        cmbProtocol.SelectedIndex = 0;
                        break;
                    case PdlProtocol.TrimTalk:
                        cmbProtocol.SelectedIndex = 1;
                        break;
                    default:
                        cmbProtocol.SelectedIndex = 0;
                        break;
                }
                // Assigning Text on a drop-down list selects the entry with the same text, so a
                // speed not in the list leaves the selection as the radio handler set it.
                cmbLinkSpeed.Text = selectedBase.LinkSpeed.ToString();
                txtChannel.Text = selectedBase.Channel.ToString();
            }
            txtBaseId.Text = selectedBase.ID.ToString();
            txtLatitude.Text = selectedBase.Location.Latitude.ToString("F7");
            txtLongitude.Text = selectedBase.Location.Longitude.ToString("F7");
            txtAltitude.Text = selectedBase.Location.Height.ToString("F3");
            btnLatitudeHemisphere.Text = selectedBase.Location.LatitudeHemisphere.ToString();
            btnLongitudeHemisphere.Text = selectedBase.Location.LongitudeHemisphere.ToString();
            // A station stored with latitude, longitude and height all zero counts as a mobile
            // base and is shown with the checked image.
            bool isMobile = selectedBase.Location.Latitude == 0 && selectedBase.Location.Longitude == 0 && selectedBase.Location.Height == 0;
            pctMobileBase.Image = isMobile ? Controller.GetResourceBitmap("check.png") : Controller.GetResourceBitmap("uncheck.png");
            switch (selectedBase.DiCo)
            {
                case DiffCorrType.CMR:
                    cmbDiCoType.SelectedIndex = 0;
                    break;
                case DiffCorrType.RTCMv2:
                    cmbDiCoType.SelectedIndex = 1;
                    break;
                case DiffCorrType.RTCMv3:
                    cmbDiCoType.SelectedIndex = 2;
                    break;
            }
            txtName.Text = selectedBase.Name;
            txtRegion.Text = selectedBase.Region;
        }

        /// <summary>
        /// Fills the combo boxes with their entries, replacing the items set in the designer, and
        /// loads localized label texts from the controller resources.
        /// </summary>
        private void initForm()
        {
            cmbRadioType.BeginUpdate();
            cmbRadioType.Items.Clear();
            cmbRadioType.Items.Add("Satel 3ASrm");
            cmbRadioType.Items.Add("Satel M3");
            cmbRadioType.Items.Add("PDL");
            cmbRadioType.EndUpdate();
            cmbProtocol.BeginUpdate();
            cmbProtocol.Items.Clear();
            cmbProtocol.Items.Add("Transparent");
            cmbProtocol.Items.Add("TrimTalk");
            cmbProtocol.SelectedIndex = 0;
            cmbProtocol.EndUpdate();
            cmbLinkSpeed.BeginUpdate();
            cmbLinkSpeed.Items.Clear();
            cmbLinkSpeed.Items.Add("4800");
            cmbLinkSpeed.Items.Add("9600");
            cmbLinkSpeed.SelectedIndex = 1;
            cmbLinkSpeed.EndUpdate();
            cmbDiCoType.BeginUpdate();
            cmbDiCoType.Items.Clear();
            cmbDiCoType.Items.Add("CMR");
            cmbDiCoType.Items.Add("RTCMv2");
            cmbDiCoType.Items.Add("RTCMv3");
            cmbDiCoType.SelectedIndex = 0;
            cmbDiCoType.EndUpdate();

            // This selection runs cmbRadioType_SelectedIndexChanged, so the protocol and link
            // speed lists filled above are replaced by the Satel lists and the frequency grid is
            // built before either constructor continues.
            cmbRadioType.SelectedIndex = 0;
            txtChannel.Text = "0";
            // Each label gets its resource text with a colon appended, overriding the designer
            // text.
            lblRadioModem.Text = Controller.GetResourceString("lblRadioModem") + ":";
            lblFrequency.Text = Controller.GetResourceString("lblFrequency") + ":";
            lblChannel.Text = Controller.GetResourceString("lblChannel") + ":";
            lblMobileBase.Text = Controller.GetResourceString("lblMobileBase") + ":";
            lblAltitude.Text = Controller.GetResourceString("lblAltitude") + ":";
            lblName.Text = Controller.GetResourceString("lblName") + ":";
            lblRegion.Text = Controller.GetResourceString("lblRegion") + ":";
        }

        #endregion

        #region event handler

        private void btnExit_Click(object sender, EventArgs e)
        {
            var result = controller.ShowMessageBox("msgConfirm", MessageBoxButtons.YesNo);
            if (result == DialogResult.OK)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        /// <summary>
        /// Paints a vertical gradient from DodgerBlue at the top to MidnightBlue at the bottom over
        /// the whole panel; the brush is disposed after each paint.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            using (var linearGradient = new LinearGradientBrush(new RectangleF(0, 0, panel1.Width, panel1.Height), Color.DodgerBlue, Color.MidnightBlue, LinearGradientMode.Vertical))
                e.Graphics.FillRectangle(linearGradient, new RectangleF(0, 0, panel1.Width, panel1.Height));
        }

        /// <summary>
        /// The panel sits 4 pixels inside the client area on every side, so this background shows
        /// as a white frame around it.
        /// </summary>
        private void frmBase_Load(object sender, EventArgs e)
        {
            BackColor = Color.White;
        }

        /// <summary>
        /// Only a passing validateValues stores the station: a new one is appended, an edited one
        /// replaces the entry found by IndexOf(selectedBase), then the controller is told to
        /// refresh and the dialog closes with OK.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (validateValues())
            {
                if (selectedBase == null)
                {
                    controller.myBaseStations.Add(myBaseStation);
                }
                else
                {
                    controller.myBaseStations[controller.myBaseStations.IndexOf(selectedBase)] = myBaseStation;
                }
                controller.UpdateBaseStations();
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Copies every control value into myBaseStation and returns false if any check failed; it
        /// keeps going after a failure so that all bad fields are marked red, and shows a single
        /// message at the end.
        /// </summary>
        bool validateValues()
        {
            bool result = true;
            myBaseStation.RadioType = selectedRadioType;
            if (myBaseStation.RadioType == RadioType.Satel || myBaseStation.RadioType == RadioType.TrimTalk)
            {

                float f;
                // A text that does not parse leaves the frequency at 0 instead of failing
                // validation.
                float.TryParse(txtFrequency.Text, out f);
                myBaseStation.Frequency = f;

                myBaseStation.SatelProtocol = cmbProtocol.SelectedIndex == 0 ? SatelProtocol.Transparent : SatelProtocol.TrimTalk;

                if (myBaseStation.SatelProtocol == SatelProtocol.Transparent)
                {
                    // Link speed entries look like "9600/12.5kHz", so the part before the slash is
                    // the number, 9600 here.
                    if (int.Parse(cmbLinkSpeed.Text.Split('/')[0]) == 9600)
                        myBaseStation.LinkSpeed = 4800;
                    else
                        myBaseStation.LinkSpeed = 9600;
                }
                else
                {
                    myBaseStation.LinkSpeed = int.Parse(cmbLinkSpeed.Text.Split('/')[0]);
                }
            }
            else
            {
                myBaseStation.PdlProtocol = cmbProtocol.SelectedIndex == 0 ? PdlProtocol.Transparent : PdlProtocol.TrimTalk;
                myBaseStation.LinkSpeed = int.Parse(cmbLinkSpeed.Text);
                myBaseStation.Channel = int.Parse(txtChannel.Text);
            }
            // An empty ID is marked red; a non-empty one is converted directly.
            if (txtBaseId.Text == "")
            {
                txtBaseId.BackColor = Color.Red;
                result = false;
            }
            else
            {
                myBaseStation.ID = Convert.ToInt32(txtBaseId.Text);
            }

            Geodetic geo = new Geodetic();
            try
            {
                // Commas are turned into dots and parsed with the invariant culture, so
                // "47,1234567" and "47.1234567" both give 47.1234567.
                geo.Latitude = double.Parse(txtLatitude.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                geo.Longitude = double.Parse(txtLongitude.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                geo.Height = double.Parse(txtAltitude.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                // The hemisphere is the first character of the toggle button text, N or S and E or
                // W.
                geo.LatitudeHemisphere = btnLatitudeHemisphere.Text.ToCharArray()[0];
                geo.LongitudeHemisphere = btnLongitudeHemisphere.Text.ToCharArray()[0];                
            }
            catch (Exception)
            {
                txtLatitude.BackColor = Color.Red;
                txtLongitude.BackColor = Color.Red;
                txtAltitude.BackColor = Color.Red;
                btnLatitudeHemisphere.BackColor = Color.Red;
                btnLongitudeHemisphere.BackColor = Color.Red;
                result = false;
            }
            // A position passes if Geodetic reports it valid or if all three values are zero,
            // which is the mobile base case.
            if (!geo.IsValid && !(geo.Latitude == 0 && geo.Longitude == 0 && geo.Height == 0))
            {
                txtLatitude.BackColor = Color.Red;
                txtLongitude.BackColor = Color.Red;
                txtAltitude.BackColor = Color.Red;
                btnLatitudeHemisphere.BackColor = Color.Red;
                btnLongitudeHemisphere.BackColor = Color.Red;
                result = false;
            }
            myBaseStation.Location = geo;

            switch (cmbDiCoType.SelectedIndex)
            {
                case 0: myBaseStation.DiCo = DiffCorrType.CMR;
                    break;
                case 1: myBaseStation.DiCo = DiffCorrType.RTCMv2;
                    break;
                case 2: myBaseStation.DiCo = DiffCorrType.RTCMv3;
                    break;
            }
            // Names shorter than three characters are rejected; the name is still copied into the
            // working station.
            if (string.IsNullOrEmpty(txtName.Text) || txtName.Text.Length < 3)
            {
                txtName.BackColor = Color.Red;
                result = false;
            }
            myBaseStation.Name = txtName.Text;
            myBaseStation.Region = txtRegion.Text;


            // Each station that passes through this method is marked visible, whether or not
            // validation passes.
            myBaseStation.Visible = true;
            if (!result)
                controller.ShowMessageBox("msgWrongValueBase", MessageBoxButtons.OK);
            return result;
        }

        /// <summary>
        /// Disables the frequency, link speed, channel and protocol controls, then enables and
        /// fills only those used by the chosen radio: index 0 maps to Satel, 1 to TrimTalk and 2 to
        /// External.
        /// </summary>
        private void cmbRadioType_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtFrequency.Enabled = false;
            cmbLinkSpeed.Enabled = false;
            txtChannel.Enabled = false;
            cmbProtocol.Enabled = false;
            switch (cmbRadioType.SelectedIndex)
            {
                case 0:
                    selectedRadioType = RadioType.Satel;
                    txtFrequency.Enabled = true;
                    cmbProtocol.BeginUpdate();
                    // Satel gets a single protocol entry and a single fixed link speed, so both
                    // combos stay disabled.
                    cmbProtocol.Items.Clear();
                    cmbProtocol.Items.Add("Satel");
                    cmbProtocol.SelectedIndex = 0;
                    cmbProtocol.EndUpdate();
                    cmbLinkSpeed.BeginUpdate();
                    cmbLinkSpeed.Items.Clear();
                    cmbLinkSpeed.Items.Add("4800/12.5kHz");
                    cmbLinkSpeed.SelectedIndex = 0;
                    cmbLinkSpeed.EndUpdate();
                    cmbLinkSpeed.Enabled = false;
                    break;
                case 1:
                    selectedRadioType = RadioType.TrimTalk;
                    txtFrequency.Enabled = true;
                    cmbProtocol.BeginUpdate();
                    cmbProtocol.Items.Clear();
                    cmbProtocol.Items.Add("Satel");
                    cmbProtocol.Items.Add("TrimTalk");
                    cmbProtocol.SelectedIndex = 0;
                    cmbProtocol.EndUpdate();
                    cmbProtocol.Enabled = true;
                    cmbLinkSpeed.BeginUpdate();
                    cmbLinkSpeed.Items.Clear();
                    cmbLinkSpeed.Items.Add("9600/12.5kHz");
                    cmbLinkSpeed.Items.Add("19200/25kHz");
                    cmbLinkSpeed.SelectedIndex = 0;
                    cmbLinkSpeed.EndUpdate();
                    cmbLinkSpeed.Enabled = true;
                    break;
                case 2:
                    // External enables the channel box and offers Transparent or TrimTalk with
                    // 4800 or 9600, defaulting to 9600.
                    selectedRadioType = RadioType.External;
                    cmbLinkSpeed.Enabled = true;
                    txtChannel.Enabled = true;
                    cmbProtocol.BeginUpdate();
                    cmbProtocol.Items.Clear();
                    cmbProtocol.Items.Add("Transparent");
                    cmbProtocol.Items.Add("TrimTalk");
                    cmbProtocol.SelectedIndex = 0;
                    cmbProtocol.EndUpdate();
                    cmbProtocol.Enabled = true;
                    cmbLinkSpeed.BeginUpdate();
                    cmbLinkSpeed.Items.Clear();
                    cmbLinkSpeed.Items.Add("4800");
                    cmbLinkSpeed.Items.Add("9600");
                    cmbLinkSpeed.SelectedIndex = 1;
                    cmbLinkSpeed.EndUpdate();
                    break;
            }

            // Here max is a step count, not a frequency: Satel gets 241 steps of 0.0125 MHz from
            // 438, ending at 438 + 240 × 0.0125 = 441, and TrimTalk gets 5601 steps from 403,
            // ending at 403 + 5600 × 0.0125 = 473.
            int min = 438;
            int max = 240;
            if (selectedRadioType == RadioType.TrimTalk)
            {
                min = 403;
                max = 5600;
            }
            frequencies = new List<double>();

            //fill up the list with all possible frequencies that can be used for radio base stations
            for (int i = 0; i <= max; i++)
            {
                frequencies.Add(min + i * 0.0125);
            }

        }

        /// <summary>
        /// Shared click handler for all text boxes: it sets up the on-screen keyboard for the
        /// clicked box by its Name, shows it modally, and writes the result back formatted per
        /// field.
        /// </summary>
        private void txtKeyboard_Click(object sender, EventArgs e)
        {
            TextBox txtBox = (sender as TextBox);
            frmKeyboard keyboard = new frmKeyboard();
            var kbd = new KeyboardSetup()
            {
                DefaultValue = txtBox.Text
            };

            switch (txtBox.Name)
            {
                case "txtBaseId":
                    kbd.Type = KeyboardType.Int;
                    kbd.Negative = false;
                    kbd.Minimum = 0;
                    // The ID limit follows the selected correction type: 254 for CMR, 1023 for
                    // RTCMv2 and 4095 for RTCMv3.
                    if (cmbDiCoType.SelectedIndex == 0)
                        kbd.Maximum = 254;
                    else if (cmbDiCoType.SelectedIndex == 1)
                        kbd.Maximum = 1023;
                    else if (cmbDiCoType.SelectedIndex == 2)
                        kbd.Maximum = 4095;
                    kbd.Comment = lblId.Text;
                    break;

                // Latitude and longitude are entered as magnitudes from 0 to 90 and 0 to 180,
                // since the sign is held by the hemisphere buttons.
                case "txtLatitude":
                    kbd.Type = KeyboardType.Double;
                    kbd.Decimals = 7;
                    kbd.Negative = false;
                    kbd.Minimum = 0;
                    kbd.Maximum = 90;
                    kbd.Comment = lblLatitude.Text;
                    break;

                case "txtLongitude":
                    kbd.Type = KeyboardType.Double;
                    kbd.Decimals = 7;
                    kbd.Negative = false;
                    kbd.Minimum = 0;
                    kbd.Maximum = 180;
                    kbd.Comment = lblLongitude.Text;
                    break;

                case "txtAltitude":
                    kbd.Type = KeyboardType.Double;
                    kbd.Decimals = 3;
                    kbd.Negative = true;
                    kbd.Minimum = 0;
                    kbd.Maximum = 9000;
                    kbd.Comment = lblAltitude.Text;
                    break;

                case "txtName":
                    kbd.Type = KeyboardType.Text;
                    kbd.AllowedCharacters = 20;
                    kbd.Negative = false;
                    kbd.Comment = lblName.Text;
                    kbd.AllowRussian = true;
                    break;

                case "txtRegion":
                    kbd.Type = KeyboardType.Text;
                    kbd.AllowedCharacters = 20;
                    kbd.Negative = false;
                    kbd.Comment = lblRegion.Text;
                    kbd.AllowRussian = true;
                    break;

                case "txtFrequency":
                    kbd.Type = KeyboardType.Double;
                    kbd.Decimals = 4;
                    kbd.Negative = false;
                    // The limits match the ends of the frequency grid built for the current radio
                    // type.
                    if (selectedRadioType == RadioType.TrimTalk)
                    {
                        kbd.Minimum = 403;
                        kbd.Maximum = 473;
                    }
                    else
                    {
                        kbd.Minimum = 438;
                        kbd.Maximum = 441;
                    }
                    kbd.Comment = lblFrequency.Text;
                    // Only the part before the first space is passed as the starting value.
                    kbd.DefaultValue= txtFrequency.Text.Split(' ')[0];
                    break;

                case "txtChannel":
                    kbd.Type = KeyboardType.Int;
                    kbd.Negative = false;
                    kbd.Minimum = 0;
                    kbd.Maximum = 14;
                    kbd.Comment = lblChannel.Text;
                    break;
            }
            keyboard.SetLayout(kbd);
            DialogResult dr = keyboard.ShowDialog();

            // Nothing changes when the keyboard is cancelled or returns no result.
            if (keyboard.Result != null && dr == DialogResult.OK)
            {
                
                if (txtBox.Name == "txtFrequency")
                {
                    txtBox.Text = Convert.ToDouble(keyboard.Result).ToString("F4");
                    if (keyboard.Result.ToString() != "")
                    {
                        txtBox.BackColor = SystemColors.Control;
                        // Snaps the entry down to the grid: with 438.013 the loop passes 438.0000,
                        // then 438.0125, then stops at 438.0250 and shows 438.0125; a value above
                        // the last grid entry keeps its own four-decimal text.
                        foreach (var frequency in frequencies)
                        {
                            if (frequency == Convert.ToDouble(keyboard.Result))
                            {
                                txtBox.Text = frequency.ToString("F4");
                                break;
                            }
                            if (frequency > Convert.ToDouble(keyboard.Result))
                            {
                                txtBox.Text = (frequency - 0.0125).ToString("F4");
                                break;
                            }
                        }
                    }
                    else
                    {
                        txtBox.BackColor = Color.Red;
                    }
                }
                else
                {
                    switch (txtBox.Name)
                    {
                        case "txtLatitude":
                        case "txtLongitude":
                            // Coordinates are shown with seven decimals and altitude with three,
                            // matching the constructor's display format.
                            txtBox.Text = Convert.ToDouble(keyboard.Result).ToString("F7");
                            break;

                        case "txtAltitude":
                            txtBox.Text = Convert.ToDouble(keyboard.Result).ToString("F3");
                            break;

                        default:
                            txtBox.Text = keyboard.Result.ToString();
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Each click flips the longitude hemisphere between E and W; any other text becomes W.
        /// </summary>
        private void btnLongitudeHemisphere_Click(object sender, EventArgs e)
        {
            btnLongitudeHemisphere.Text = btnLongitudeHemisphere.Text.Equals("W") ? "E" : "W";
        }

        /// <summary>
        /// Each click flips the latitude hemisphere between N and S; any other text becomes S.
        /// </summary>
        private void btnLatitudeHemisphere_Click(object sender, EventArgs e)
        {
            btnLatitudeHemisphere.Text = btnLatitudeHemisphere.Text.Equals("N") ? "S" : "N";
        }

        /// <summary>
        /// The enabled state of txtLatitude acts as the mobile flag: turning mobile on zeroes the
        /// position so validateValues accepts it, and turning it off re-enables the fields but
        /// keeps the zero values.
        /// </summary>
        private void pctMobileBase_Click(object sender, EventArgs e)
        {
            if (txtLatitude.Enabled)
            {
                //Enabling mobile base, disabling position fields
                pctMobileBase.Image = Controller.GetResourceBitmap("check.png");
                txtLatitude.Text = "0";
                txtLongitude.Text = "0";
                txtAltitude.Text = "0";
                txtLatitude.Enabled = false;
                txtLongitude.Enabled = false;
                txtAltitude.Enabled = false;
                btnLatitudeHemisphere.Enabled = false;
                btnLongitudeHemisphere.Enabled = false;
            }
            else
            {
                //Disabling mobile base, enabling position fields
                pctMobileBase.Image = Controller.GetResourceBitmap("uncheck.png");
                txtLatitude.Enabled = true;
                txtLongitude.Enabled = true;
                txtAltitude.Enabled = true;
                btnLatitudeHemisphere.Enabled = true;
                btnLongitudeHemisphere.Enabled = true;
            }
        }

        /// <summary>
        /// Only the TrimTalk radio offers a protocol-dependent link speed list; for other radio
        /// types the list set by the radio handler is kept.
        /// </summary>
        private void cmbProtocol_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (selectedRadioType != RadioType.TrimTalk)
                return;
            // Index 0 offers 9600 at 12.5 kHz or 19200 at 25 kHz, index 1 offers 4800 at 12.5 kHz
            // or 9600 at 25 kHz, and both select the first entry.
            if (cmbProtocol.SelectedIndex == 0) //Satel selected
            {
                cmbLinkSpeed.BeginUpdate();
                cmbLinkSpeed.Items.Clear();
                cmbLinkSpeed.Items.Add("9600/12.5kHz");
                cmbLinkSpeed.Items.Add("19200/25kHz");
                cmbLinkSpeed.SelectedIndex = 0;
                cmbLinkSpeed.EndUpdate();
            }
            else //TrimTalk selected
            {
                cmbLinkSpeed.BeginUpdate();
                cmbLinkSpeed.Items.Clear();
                cmbLinkSpeed.Items.Add("4800/12.5kHz");
                cmbLinkSpeed.Items.Add("9600/25kHz");
                cmbLinkSpeed.SelectedIndex = 0;
                cmbLinkSpeed.EndUpdate();
            }
        }

        #endregion
    }
}
