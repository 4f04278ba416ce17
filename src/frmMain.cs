/*
 * Runs the main window of a base station manager: a grid of stored stations filtered by radio
 * type, live receiver, correction and radio readouts, and three status LEDs. A one-second timer
 * pulls data from the controller's GPS receiver in a fixed order (rover position and satellites,
 * then base corrections, then field strength, then queued status text) and stores the results in
 * fields. Paint handlers and a 200 ms LED timer turn those fields into graphics. Each grid row's
 * byte "Connected" cell (0 none, 1 normal, 2 dubious) holds that station's connection state and is
 * mirrored into an image column. Controller events for radio type, status text and GPS mode feed
 * back into the form once Load has initialized the controller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Sbg.Common;
using Sbg.Crs;
using Sbg.Gps;
using BaseManager.Properties;
using Timer = System.Windows.Forms.Timer;
using System.Drawing.Drawing2D;
using BaseManager.Components;

namespace BaseManager
{
    public class frmMain : Form
    {
        #region Declarations

        /// <summary>
        /// Colour states for the three LED pictures; OFF is the first member, so the curr* fields
        /// start at OFF and tmrLed maps it to the grey image.
        /// </summary>
        private enum LedStatus
        {
            OFF,
            GREEN,
            RED,
            ORANGE
        };

        /// <summary>
        /// Shared controller that owns the GPS receiver, the radio, the station list and the log;
        /// the constructor also registers this form on it as FMain.
        /// </summary>
        private readonly Controller controller;

		/// <summary>
		/// Satellite counts in a fixed order: GPS available, GPS used, GLONASS available, GLONASS
		/// used; filled by UpdateGpsInfo and read by pnlSats_Paint.
		/// </summary>
		private readonly int[] currGpsSats;
		/// <summary>
		/// One brush shared by all three panel paint handlers, which change its colour before each
		/// fill, so its colour on entry to any handler is whatever the last handler left.
		/// </summary>
		private readonly SolidBrush myBrush;
        /// <summary>
        /// FIFO queue of status texts: OnStatusChanged appends and UpdateStatusMessage shows and
        /// removes them one at a time.
        /// </summary>
        private readonly List<string> statusMessages;

        /// <summary>
        /// Set only when controller.Initialize succeeds; tmrInfo_Tick does nothing while it is
        /// false.
        /// </summary>
        private bool initialized;

        /// <summary>
        /// Off-screen bitmap for the field strength bars, created on first paint at the panel's
        /// size and reused afterwards.
        /// </summary>
        private Bitmap backBuffer;

        /// <summary>
        /// Scratch copy of the grid's first displayed row index, used only by the scroll buttons.
        /// </summary>
        private int currBaseIndex;
		/// <summary>
		/// Latest base correction summary; it is replaced with a new BaseInfo whenever the base TOW
		/// reads 0 and otherwise updated in place.
		/// </summary>
		private BaseInfo currBaseInfo;
        /// <summary>
        /// Radio field strength in dBm as drawn by pnlFieldStrength_Paint; a value of 0 is drawn as
        /// the bottom of the scale.
        /// </summary>
        private int currFieldStrength;
		/// <summary>
		/// Default value is DateTime.MinValue, so the first call to UpdateBaselines sorts at once.
		/// </summary>
		private DateTime lastSortAction;
        private DateTime lastStatusCleared;
        /// <summary>
        /// Seconds the current status text must stay before UpdateStatusMessage replaces it.
        /// </summary>
        private float statusDelay;
        /// <summary>
        /// Call counter for UpdateBaselines, kept in 0..99; its parity decides which calls
        /// recompute distances.
        /// </summary>
        private int cntBaseline;

        /// <summary>
        /// Wanted LED states, written by the update code and event handlers and applied by
        /// tmrLed_Tick.
        /// </summary>
        private LedStatus currGpsLedState;
        private LedStatus currBaseLedState;
        private LedStatus currRadioLedState;
        /// <summary>
        /// States last applied to the LED pictures; they start at RED to match the red images set
        /// in InitializeComponent, so the first tick swaps in whatever the curr* fields hold.
        /// </summary>
        private LedStatus prevGpsLedState = LedStatus.RED;
        private LedStatus prevBaseLedState = LedStatus.RED;
        private LedStatus prevRadioLedState = LedStatus.RED;

		/// <summary>
		/// Last seen time-of-week of the rover and base solutions; a change counts as fresh data,
		/// and 0 means none received yet or the watchdog has cleared it.
		/// </summary>
		private int prevTowGpsInfo;
		private int prevTowBaseInfo;
		/// <summary>
		/// Wall-clock times of the last TOW change; UpdateRadioInfo also reads lastBaseInfoReceived
		/// to decide whether the field strength is stale.
		/// </summary>
		private DateTime lastGpsInfoReceived;
		private DateTime lastBaseInfoReceived;

		/// <summary>
		/// True when the screen is 800 or 1024 pixels wide; the window is then borderless with a
		/// hidden cursor, and dialogs show the cursor only while they are open.
		/// </summary>
		private readonly bool fullScreen;
        /// <summary>
        /// Set from outside the form to request a single green flash of the radio LED on the next
        /// LED tick.
        /// </summary>
        public bool BlinkRadioLed;

    	/// <summary>
    	/// Set after the GPS watchdog resets the receiver; it stops repeat resets and keeps the GPS
    	/// LED red until the rover TOW changes again.
    	/// </summary>
    	private bool invalidatedGpsReceiver;
    	private Button btnExit;
		private CustomDataGridView dgvBasisStations;
		private Button btnScrollDown;
		private Button btnScrollUp;
		private Timer tmrInfo;
		private Label lblAltitude;
		private Label lblLongitude;
        private Label lblLatitude;
		private Label lblGpsTime;
        private Label lblRatio;
		private Label lblFieldStrength;
		private Label lblBaseline;
        private Label lblDiCoType;
        private Label lblBaseID;
		private Panel pnlFieldStrength;
		private Panel pnlSats;
		private Panel pnlGpsMode;
		private Label lblGpsLoad;
        private Button btnConnect;
        private Label lblStatus;
		private Button btnAdvanced;
		private Panel pnlSBG;
        private Button btnHelp;
        private Label lblVersion;
		private ImageList imgListConnect;
        private PictureBox pctGPS;
        private Timer tmrLed;
        private PictureBox pctBase;
        private Label lblGps;
        private Label lblBase;
        private PictureBox pctRadio;
        private Label lblRadio;
        private Label lblFileVersion;
        private CustomLabel lblGpsTimeText;
        private CustomLabel lblPositionText;
        private CustomLabel lblCpuLoadText;
        private CustomLabel lblSatellitesText;
        private CustomLabel lblStatusText;
        private CustomLabel lblRadioSignalText;
        private CustomLabel lblBaselineText;
        private CustomLabel lblDiffCorrText;
        private CustomLabel lblBaseIdText;
        private CustomLabel lblRatioText;
        private Label lblDiffAge;
        private Button btnEdit;
        private Button btnDelete;
        private Button btnAdd;
        private Panel panel1;
        private CustomLabel lblReceivedText;
        private Label lblReceived;
        private IContainer components = null;
        #endregion

		#region Constructor and loading

        /// <summary>
        /// The controls must exist before anything else, since setLanguageResources writes into
        /// labels created by InitializeComponent.
        /// </summary>
        public frmMain(Controller controller)
        {
            InitializeComponent();

        	currGpsSats = new int[4];

			statusMessages = new List<string>();
			myBrush = new SolidBrush(Color.Tomato);

            this.controller = controller;
            controller.FMain = this;

            // Screen widths of exactly 800 or 1024 select full-screen kiosk layout; any other
            // width keeps the designer's fixed window, enlarged to 1030 x 794 when the controller
            // asks for high resolution development.
            if (Screen.GetBounds(this).Width == 800 || Screen.GetBounds(this).Width == 1024)
            {
                fullScreen = true;
                FormBorderStyle = FormBorderStyle.None;
                Size = new Size(Screen.GetBounds(this).Width, Screen.GetBounds(this).Height);
                Location = new Point(0, 0);
                Cursor.Hide();
            }
            else
            {
                if (controller.HighResDevelopment) Size = new Size(1030, 794);
            }

            setLanguageResources();

            controller.WriteToLogFile("Leave frmMain() constructor");
        }

        /// <summary>
        /// Replaces the designer's fixed caption and placeholder texts with resource strings for
        /// the current language.
        /// </summary>
        private void setLanguageResources()
        {
            lblBaseIdText.Text = Controller.GetResourceString("lblBaseIdText");
            lblDiffCorrText.Text = Controller.GetResourceString("lblDiffCorrText");
            lblBaselineText.Text = Controller.GetResourceString("lblBaselineText");
            lblRatioText.Text = Controller.GetResourceString("lblRatioText");
            lblReceivedText.Text = Controller.GetResourceString("lblReceivedText");

            lblBaseID.Text = Controller.GetResourceString("lblWaiting");
            lblDiCoType.Text = Controller.GetResourceString("lblWaiting");
            lblBaseline.Text = Controller.GetResourceString("lblWaiting");
            lblReceived.Text = Controller.GetResourceString("lblWaiting");
            lblRatio.Text = Controller.GetResourceString("lblWaiting");
            lblDiffAge.Text = Controller.GetResourceString("lblDiffAgeNoData");
        }

        /// <summary>
        /// The controller's Initialize call decides everything else here: only on success are the
        /// file version shown, the controller events wired, the grid filled and the info timer
        /// started. On failure the form stays up with placeholders and the LED timer still runs.
        /// Basic mode hides the add, edit and delete buttons in either case.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            Text = string.Format("ObroRix Base Manager {0}", Controller.Version);
            lblVersion.Text = string.Format("v{0}", Controller.Version);

            controller.WriteToLogFile(string.Format("***{0}***", Text));
            btnAdvanced.Left = btnHelp.Left; // Mono does not move the hidden, right-anchored button when the window is sized to the screen

            var result = controller.Initialize();
            if (result)
            {
                lblFileVersion.Text = "XML - " + controller.fileVersion;
                initialized = true;

            	controller.RadioTypeChanged += OnRadioTypeChanged;
            	controller.StatusChanged += OnStatusChanged;
			
                controller.myGpsReceiver.GpsModeChanged += OnGpsModeChanged;
				UpdateBaseList();
				tmrInfo.Enabled = true;
            }
            else
            {
                controller.WriteToLogFile("Failed to initialize!");
            }
            if (controller.BasicOpMode)
            {
                btnAdd.Visible = false;
                btnEdit.Visible = false;
                btnDelete.Visible = false;
            }
        }

    	/// <summary>
    	/// Shuts the controller down whenever the form closes, including through the exit button.
    	/// </summary>
    	private void frmMain_Closing(object sender, FormClosingEventArgs e)
        {
            controller.Terminate();
        }

        /// <summary>
        /// Fills the whole form with a vertical blue gradient; OnPaintBackground is overridden
        /// empty, so this handler alone draws the background.
        /// </summary>
        private void frmMain_Paint(object sender, PaintEventArgs e)
        {
            using (var brush = new LinearGradientBrush(new RectangleF(0, 0, Width, Height), Color.DodgerBlue, Color.MidnightBlue, LinearGradientMode.Vertical))
                e.Graphics.FillRectangle(brush, new RectangleF(0, 0, Width, Height));
        }

		#endregion

        #region Button Actions

		private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Moves the selection up one row and wraps from the first row to the last. Example:
        /// selected row 3 with top row 2 selects row 2 and scrolls the top to row 1. A top row of 0
        /// is first raised to 1 so the decrement never goes below 0. A grid with rows but no
        /// selection is not handled here.
        /// </summary>
        private void btnScrollUp_Click(object sender, EventArgs e)
		{
			if (dgvBasisStations.Rows.Count == 0) return;
			var dataIndex = dgvBasisStations.SelectedRows[0].Index;
			dgvBasisStations.Rows[dataIndex].Selected = false;
            if (dataIndex == 0)
            {
                dgvBasisStations.Rows[dgvBasisStations.Rows.Count - 1].Selected = true;
				dgvBasisStations.FirstDisplayedScrollingRowIndex = dgvBasisStations.Rows.Count - 1;
            }
            else
            {
                dgvBasisStations.Rows[--dataIndex].Selected = true;
				currBaseIndex = dgvBasisStations.FirstDisplayedScrollingRowIndex;
				if (currBaseIndex == 0) currBaseIndex = 1;
				dgvBasisStations.FirstDisplayedScrollingRowIndex = --currBaseIndex;
            }
        }

        /// <summary>
        /// Moves the selection down one row and wraps from the last row back to row 0, advancing
        /// the first displayed row by one each step.
        /// </summary>
        private void btnScrollDown_Click(object sender, EventArgs e)
		{
			if (dgvBasisStations.Rows.Count == 0) return;
			var dataIndex = dgvBasisStations.SelectedRows[0].Index;
			dgvBasisStations.Rows[dataIndex].Selected = false;
			if (dataIndex >= dgvBasisStations.Rows.Count - 1)
			{
				dgvBasisStations.Rows[0].Selected = true;
				dgvBasisStations.FirstDisplayedScrollingRowIndex = 0;
			}
            else
            {
                dgvBasisStations.Rows[++dataIndex].Selected = true;
				currBaseIndex = dgvBasisStations.FirstDisplayedScrollingRowIndex;
				dgvBasisStations.FirstDisplayedScrollingRowIndex = ++currBaseIndex;
            }
        }

		private void btnAdvanced_Click(object sender, EventArgs e)
		{
            controller.ShowMessageBox("msgBaseManager", MessageBoxButtons.OKCancel, false, 0);
		}

        /// <summary>
        /// Ctrl+click opens the settings dialog and then rebuilds the grid. A plain click connects
        /// to the selected station, refusing when nothing is selected, the radio type is Unknown,
        /// or the row's Connected cell is 1 (a dubious 2 may be retried).
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            if (Control.ModifierKeys == Keys.Control)
            {
                var settings = new frmSettings(controller);
                if (fullScreen) Cursor.Show();
                settings.ShowDialog();
                if (fullScreen) Cursor.Hide();

                UpdateBaseList();
            }
            else
            {
                controller.WriteToLogFile("Connecting to basestation...");
                if (dgvBasisStations.SelectedRows.Count == 0)
                {
                    controller.ShowMessageBox("msgChoseBase", MessageBoxButtons.OK, false, 0);
                    controller.WriteToLogFile("Failed: User didn't specifiy basisstation.");
                }
                else if (controller.myConnectedRadioType == RadioType.Unknown)
				{
					controller.ShowMessageBox("msgNoModemConnection", MessageBoxButtons.OK, false, 0);
					controller.WriteToLogFile("Failed: Unknown modem");
				}
				else
				{
					// The Connected cell is unboxed as byte, so it must always be written as a
					// byte, as every assignment in this form does.
					var connected = (byte)dgvBasisStations.SelectedRows[0].Cells["Connected"].Value == 1;
					if (connected)
					{
						controller.ShowMessageBox("msgAlreadyConnected", MessageBoxButtons.OK, false, 0);
						controller.WriteToLogFile("Failed: Already connected to selected basestation");
					}
					else
					{
						var selectedBaseID = (int)dgvBasisStations.SelectedRows[0].Cells["ID"].Value;
						var selectedBaseName = (string)dgvBasisStations.SelectedRows[0].Cells["Name"].Value;
						// The station is looked up by name, so it is the first list entry with
						// that name; the baseline passed to the wait dialog comes from that entry.
						var selectedBase = controller.myBaseStations.Find(baseStation => baseStation.Name == selectedBaseName);
						float baseline = (float)selectedBase.Baseline;

						// When ConnectToBase fails the method returns before any LED is reset or
						// the radio is programmed.
						if (!controller.ConnectToBase(selectedBaseID, selectedBaseName)) return;

                        // Every row is set to 0 and a red LED before waiting, so only the dialog
                        // result below, or a later OnBaseIdChanged, marks a station as connected.
                        resetConnectionLeds();
						var connectDisplay = new frmWait(controller, selectedBaseID, baseline);
						var result = connectDisplay.ShowDialog(this);
						connectDisplay.Dispose();

						// OK marks a normal connection and Ignore a dubious one; any other result
						// leaves the row at 0 from the reset above.
						if (result == DialogResult.OK)
						{
							dgvBasisStations.SelectedRows[0].Cells["Connected"].Value = (byte)1; //normal connection
						}
						else if (result == DialogResult.Ignore)
						{
							dgvBasisStations.SelectedRows[0].Cells["Connected"].Value = (byte)2; //dubious connection
						}

						controller.WriteToLogFile("Programming Satel");
						// The radio is programmed after the dialog whatever its result, and the
						// LEDs and connect button are then redrawn from the row values.
						controller.mySatelRadio.Program();
                        UpdateConnectionLeds();
						UpdateConnectButton();
					}
				}
            }
        }

        /// <summary>
        /// Shared click handler for Add, Edit and Delete, told apart by the sender's Name. Edit and
        /// Delete need a selected row and look the station up by its Name cell. Add and Edit open
        /// frmBase. Delete asks for confirmation and then removes the station from the stored XML
        /// and from the controller's list. The grid is rebuilt only when the dialog returns OK.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            DialogResult result;

            var obj = (Button)sender;
            if (obj.Name.Equals("btnEdit") || obj.Name.Equals("btnDelete"))
            {
                if (dgvBasisStations.SelectedRows.Count == 0)
                {
                    controller.ShowMessageBox("msgChoseBase", MessageBoxButtons.OK, false, 0);
                    controller.WriteToLogFile("Failed: User didn't specifiy basisstation.");
                    return;
                }
                var name = dgvBasisStations.SelectedRows[0].Cells["Name"].Value.ToString();
                var selectedBase = controller.myBaseStations.Find(baseStation => baseStation.Name == name);
                if (obj.Name.Equals("btnEdit"))
                {
                    var editBase = new frmBase(controller, selectedBase);
                    result = editBase.ShowDialog(this);
                    editBase.Dispose();
                }
                else
                {
                    var text = Controller.GetResourceString("msgRemoveBase");
                    var question = string.Format(text, selectedBase.Name);
                    var confirmDialog = new frmMessageBox(question, MessageBoxButtons.OKCancel, false);
                    result = confirmDialog.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        var root = new System.Xml.XmlDocument();
                        root.Load(SbgEnvironment.GetPath(SbgEnvironment.SpecialFiles.BaseManager));
                        // The XML node must match both the ID attribute and the Name child text,
                        // since two stations may share an ID. The in-memory entry is removed even
                        // when no node matches.
                        var currNode = root.SelectNodes(string.Format(@"//Basestation[@ID='{0}']", selectedBase.ID)).Cast<System.Xml.XmlNode>().FirstOrDefault(node => node["Name"] != null && node["Name"].InnerText == selectedBase.Name);
                        if (currNode != null)
                        {
                            root.SelectSingleNode(@"//basestations").RemoveChild(currNode);
                            root.Save(SbgEnvironment.GetPath(SbgEnvironment.SpecialFiles.BaseManager));
                        }
                        controller.myBaseStations.Remove(selectedBase);
                    }
                }
            }
            else
            {
                var newBase = new frmBase(controller);
                result = newBase.ShowDialog(this);
                newBase.Dispose();
            }
            if (result == DialogResult.OK)
            {
                UpdateBaseList();
            }
        }

        /// <summary>
        /// Clears every row to "no connection" with a red LED; the image is set directly rather
        /// than through UpdateConnectionLeds.
        /// </summary>
        private void resetConnectionLeds()
        {
            foreach (DataGridViewRow row in dgvBasisStations.Rows)
            {
                row.Cells["Connected"].Value = (byte)0; //no connection
                row.Cells["ConnectedLed"].Value = Resources.led_red32;
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // In basic mode the help dialog is shortened by a fixed 276 pixels before it is shown.
            var frmHelp = new frmHelp(controller.BasicOpMode);
            if (controller.BasicOpMode)
            {
                var height = frmHelp.Size.Height - 276;
                frmHelp.Size = new Size(frmHelp.Size.Width, height);
            }
            frmHelp.ShowDialog(this);
        }

        /// <summary>
        /// UpdateConnectButton indexes SelectedRows[0], so the empty selection that occurs while
        /// the grid is rebound must return early.
        /// </summary>
        private void dgvBasisStations_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvBasisStations.SelectedRows.Count == 0) return;

            UpdateConnectButton();
        }

        #endregion

        #region Updaters

        /// <summary>
        /// Predicates for List.FindAll; each keeps only stations whose Visible flag is set and
        /// whose radio flags match the name.
        /// </summary>
        private static bool IsSatelRadioType(BaseStation obj)
        {
            return obj.IsSatel && obj.Visible;
        }
        private static bool IsPDLRadioType(BaseStation obj)
        {
            return obj.IsPDL && obj.Visible;
        }
        private static bool IsUnknownRadioType(BaseStation obj)
        {
            return !obj.IsPDL && !obj.IsSatel && obj.Visible;
        }

        private static bool IsAnyRadioType(BaseStation obj)
        {
            return (obj.IsPDL || obj.IsSatel) && obj.Visible;
        }

        /// <summary>
        /// Rebuilds the grid from scratch. Unbinding and clearing the columns first stops the
        /// hand-added ConnectedLed column from being added a second time. FindAll returns a new
        /// list, so the grid shows a snapshot: later Sort or Remove calls on myBaseStations appear
        /// only after this runs again. The column lookups by name depend on BaseStation exposing
        /// properties with exactly these names.
        /// </summary>
        private void UpdateBaseList()
        {
            controller.WriteToLogFile("UpdateBaseList()");
            if (controller.myBaseStations == null) return;

            dgvBasisStations.DataSource = null;
            dgvBasisStations.Columns.Clear();

            switch (controller.myConnectedRadioType)
            {
            case RadioType.Satel:
                dgvBasisStations.DataSource = controller.myBaseStations.FindAll(IsSatelRadioType);
                break;
            case RadioType.PDL:
                dgvBasisStations.DataSource = controller.myBaseStations.FindAll(IsPDLRadioType);
                break;
            // Any other connected type, including SatelBPlus and Unknown, falls back to the
            // controller's DefaultRadio: stations of that type when it is Satel, otherwise the PDL
            // stations.
            default: // unknown
				if (controller.DefaultRadio == RadioType.Satel)
				{
					dgvBasisStations.DataSource = controller.myBaseStations.FindAll(IsSatelRadioType);
				}
				else
				{
					dgvBasisStations.DataSource = controller.myBaseStations.FindAll(IsPDLRadioType);
				}
                break;
            }
            
            if (dgvBasisStations.DataSource != null)
            {
                dgvBasisStations.Columns["ID"].Width = 16;
                dgvBasisStations.Columns["Name"].Width = 122;
                dgvBasisStations.Columns["Name"].HeaderText = Controller.GetResourceString("dgvName");
                dgvBasisStations.Columns["Distance"].HeaderText = Controller.GetResourceString("dgvDistance");
                dgvBasisStations.Columns["Baseline"].Visible = false;
                dgvBasisStations.Columns["Location"].Visible = false;
                dgvBasisStations.Columns["DiCo"].Visible = false;
                dgvBasisStations.Columns["RadioType"].Visible = false;
                dgvBasisStations.Columns["Channel"].Visible = false;
                dgvBasisStations.Columns["PdlProtocol"].Visible = false;
                dgvBasisStations.Columns["Frequency"].Visible = false;
                dgvBasisStations.Columns["Visible"].Visible = false;
                dgvBasisStations.Columns["Region"].Visible = false;
                dgvBasisStations.Columns["Connected"].Visible = false;
                dgvBasisStations.Columns["LinkSpeed"].Visible = false;
                dgvBasisStations.Columns["IsSatel"].Visible = false;
                dgvBasisStations.Columns["IsPDL"].Visible = false;
                dgvBasisStations.Columns["SatelProtocol"].Visible = false;
                // ConnectedLed is an unbound image column, so its per-row images are set by
                // UpdateConnectionLeds right after binding.
                dgvBasisStations.Columns.Add(new DataGridViewImageColumn
                                                 {
                                                     Name = "ConnectedLed",
                                                     HeaderText = Controller.GetResourceString("dgvConnectedLed"),
                                                     Image = Resources.led_grey32
                                                 });

                dgvBasisStations.Columns["ID"].DisplayIndex = 0;
                dgvBasisStations.Columns["Name"].DisplayIndex = 1;
                dgvBasisStations.Columns["Distance"].DisplayIndex = 2;
                dgvBasisStations.Columns["ConnectedLed"].DisplayIndex = 3;
            }
            // Redraws the LEDs from the Connected values that came with the bound station objects.
            UpdateConnectionLeds();
        }

		/// <summary>
		/// Pins the displayed field strength to -118 dBm when no base correction has arrived for
		/// over 5 s, and otherwise copies the controller's reading. The bar panel is repainted only
		/// when the value changes or is pinned. It relies on UpdateBaseInfo having already
		/// refreshed lastBaseInfoReceived in the same tick.
		/// </summary>
		private void UpdateRadioInfo()
		{
			int lowLimit;

			TimeSpan diff = DateTime.Now - lastBaseInfoReceived;
			if (diff.TotalSeconds > 5)
			{
                switch (controller.myConnectedRadioType)
				{
                    case RadioType.PDL:
						lowLimit = -118;
						break;
					default: // Satel or Unknown
						lowLimit = -118;
						break;
				}
				currFieldStrength = lowLimit;
			}
            else
            {
                if (currFieldStrength == controller.FieldStrength) return;

                currFieldStrength = controller.FieldStrength;
            }
            pnlFieldStrength.Invalidate();
        }
		
		/// <summary>
		/// Refreshes the rover readouts while the receiver is connected and otherwise only turns
		/// the GPS LED off. A TOW that has not changed for more than 5 s triggers one receiver
		/// reset and a red LED. After the reset the TOW is cleared to 0, so the next nonzero TOW
		/// counts as new and restarts the 5 s window. A valid position turns the LED green and
		/// updates the station distances; an invalid one turns it orange.
		/// </summary>
		private void UpdateGpsInfo()
		{
            if (!controller.myGpsReceiver.IsConnected)
            {
                currGpsLedState = LedStatus.OFF;
            }
            else
            {
                controller.myGpsReceiver.Update();

                if (prevTowGpsInfo != controller.myGpsReceiver.Main.TOW)
                {
                    prevTowGpsInfo = controller.myGpsReceiver.Main.TOW;
                    lastGpsInfoReceived = DateTime.Now;

                    invalidatedGpsReceiver = false;
                }

                if (prevTowGpsInfo != 0)
                {
                    if ((DateTime.Now - lastGpsInfoReceived).TotalSeconds > 5 && !invalidatedGpsReceiver)
                    {
                        currGpsLedState = LedStatus.RED;
                        controller.myGpsReceiver.Reset(ResetType.Receiver);
                        invalidatedGpsReceiver = true;
                        prevTowGpsInfo = 0;
                    }
                }

                // The clock shows the receiver's UTC converted to local time, or 00:00:00 while no
                // TOW is held.
                lblGpsTime.Text = prevTowGpsInfo != 0
                                      ? string.Format(@"{0}", controller.myGpsReceiver.UTC.ToLocalTime().ToLongTimeString())
                                      : "00:00:00";
                lblGpsLoad.Text = string.Format("{0:F0}%", controller.myGpsReceiver.CPULoad);

                var roverPos = new Geodetic();
                roverPos.FromRadians(controller.myGpsReceiver.Main.geoPos.lat, controller.myGpsReceiver.Main.geoPos.lon, controller.myGpsReceiver.Main.geoPos.alt);
                lblLatitude.Text = ToGeoString(controller.myGpsReceiver.Main.geoPos.lat, true);
                lblLongitude.Text = ToGeoString(controller.myGpsReceiver.Main.geoPos.lon, false);
                lblAltitude.Text = string.Format("{0:F2} m", roverPos.Height);
                
                if (!invalidatedGpsReceiver)
                {
                    if (roverPos.IsValid)
                    {
                        currGpsLedState = LedStatus.GREEN;
                        UpdateBaselines(roverPos);
                    }
                    else
                    {
                        currGpsLedState = LedStatus.ORANGE;
                    }
                }

                // The satellite panel is repainted only when at least one of the four counts
                // differs from the previous tick.
                var boolUpdateSats = false;
                var oldSats = new int[4];
                Array.Copy(currGpsSats, oldSats, 4);
                currGpsSats[0] = controller.myGpsReceiver.Sats_Main.gpsAvail;
                currGpsSats[1] = controller.myGpsReceiver.Sats_Main.gpsUsed;
                currGpsSats[2] = controller.myGpsReceiver.Sats_Main.gloAvail;
                currGpsSats[3] = controller.myGpsReceiver.Sats_Main.gloUsed;

                if (currGpsSats[0] != oldSats[0]) boolUpdateSats = true;
                if (currGpsSats[1] != oldSats[1]) boolUpdateSats = true;
                if (currGpsSats[2] != oldSats[2]) boolUpdateSats = true;
                if (currGpsSats[3] != oldSats[3]) boolUpdateSats = true;

                if (boolUpdateSats) pnlSats.Invalidate();
            }
        }

        /// <summary>
        /// Age is the time since the base TOW last changed, measured before this tick's change is
        /// recorded, so a base sending once a second reads about 1 s. On the first tick with data,
        /// prevTowBaseInfo is still 0 and the age is 0. A base TOW of 0 clears the summary and
        /// shows "no data".
        /// </summary>
        private void UpdateBaseInfo()
        {
            var age = 0f;
            if (prevTowBaseInfo != 0)
            {
                age = (float)(DateTime.Now - lastBaseInfoReceived).TotalSeconds;
            }

            if (prevTowBaseInfo != controller.myGpsReceiver.Base.TOW)
            {
                prevTowBaseInfo = controller.myGpsReceiver.Base.TOW;
                lastBaseInfoReceived = DateTime.Now;
            }

            if (controller.myGpsReceiver.Base.TOW == 0)
            {
                currBaseLedState = LedStatus.OFF;
                currBaseInfo = new BaseInfo();
                lblRatio.Text = "0%";
                lblDiffAge.Text = Controller.GetResourceString("lblDiffAgeNoData");
            }
            else
            {
                currBaseInfo.DiffCorrAccepted = controller.myGpsReceiver.Base.DiffCorrAccepted;
                currBaseInfo.DiffCorrReceived = controller.myGpsReceiver.Base.DiffCorrReceived;
                currBaseInfo.DiffCorrAge = age;
                // Accepted as a percentage of received; for example 45 accepted of 50 received
                // shows "90%". With nothing received it shows 0% to avoid dividing by zero.
                lblRatio.Text = currBaseInfo.DiffCorrReceived != 0
                                    ? string.Format("{0}%", 100 * currBaseInfo.DiffCorrAccepted / currBaseInfo.DiffCorrReceived)
                                    : "0%";

                // Ages under 60 s show in seconds and larger ages in whole minutes; for example 75
                // s floors to 1 minute. The LED goes green under 5 s, orange under 20 s and red
                // from 20 s, and it is off at exactly 0.
                if (age == 0)
                    lblDiffAge.Text = string.Format(Controller.GetResourceString("lblDiffAgeSec"), 0);
                else
                    if (age < 60)
                        lblDiffAge.Text = string.Format(Controller.GetResourceString("lblDiffAgeSec"), age);
                    else
                        lblDiffAge.Text = string.Format(Controller.GetResourceString("lblDiffAgeMin"), Math.Floor(age/60));
                
                if (age == 0) currBaseLedState = LedStatus.OFF;
                else if (age < 5) currBaseLedState = LedStatus.GREEN;
                else if (age < 20) currBaseLedState = LedStatus.ORANGE;
                else currBaseLedState = LedStatus.RED;

                var oldBaseID = currBaseInfo.BaseID;
                // A correction older than MAX_DIFF_AGE zeroes the base ID and baseline, which also
                // blanks the readouts below to "-".
                if (currBaseInfo.DiffCorrAge > Constants.MAX_DIFF_AGE)
                {
                    currBaseInfo.BaseID = 0;
                    currBaseInfo.BaseLine = 0;
                    currBaseInfo.DiffCorrType = DiffCorrType.DifferentialPseudorange;
                }
                else
                {
                    currBaseInfo.BaseID = controller.myGpsReceiver.Base.BaseID;
                    currBaseInfo.BaseLine = controller.myGpsReceiver.Base.BaseLine;
                    currBaseInfo.DiffCorrType = controller.myGpsReceiver.Base.DiffCorrType;
                }

                // A change of base ID, including the drop to 0 above, reruns the station matching
                // in OnBaseIdChanged.
                if (oldBaseID != currBaseInfo.BaseID)
                {
                    OnBaseIdChanged();
                }
            }

            // Baselines under 1000 m show in metres and larger ones in kilometres; for example
            // 2345.6 m shows as "2.35 km".
            if (currBaseInfo.BaseLine != 0)
            {
                lblBaseID.Text = currBaseInfo.BaseID.ToString();
                lblDiCoType.Text = currBaseInfo.DiffCorrType.ToString();
                lblBaseline.Text = currBaseInfo.BaseLine < 1000 ? string.Format("{0:F2} m", currBaseInfo.BaseLine)
                                       : string.Format("{0:F2} km", currBaseInfo.BaseLine/1000.0);
                lblReceived.Text = currBaseInfo.DiffCorrReceived.ToString();
            }
            else
            {
                lblBaseID.Text = "-";
                lblDiCoType.Text = "-";
                lblBaseline.Text = "-";
                lblReceived.Text = "-";
                lblRatio.Text = "0%";
            }
        }

        /// <summary>
        /// Recomputes every station's distance to the rover on even counts only, so with the
        /// one-second timer this happens every other tick. Every time more than 30 s have passed it
        /// sorts the list and rebuilds the grid. The selected station is found again by name and
        /// reselected, because rebuilding loses the selection. The counter wraps at 100; since 100
        /// is even, the odd/even alternation carries on through the wrap.
        /// </summary>
        private void UpdateBaselines(Geodetic pos)
        {
			var ts = DateTime.Now.Subtract(lastSortAction);
			if (cntBaseline % 2 == 0)
			{
				for (var i = 0; i < controller.myBaseStations.Count; i++)
				{
					controller.myBaseStations[i].UpdateBaseline(pos);
				}
				if (dgvBasisStations.Rows.Count > 0) dgvBasisStations.Refresh();
			}

			if (ts.TotalSeconds > 30.0)
			{
				// Sort uses the station type's default comparison; the grid shows the new order
				// only because UpdateBaseList rebinds below.
				controller.myBaseStations.Sort();
				if (dgvBasisStations.Rows.Count > 0)
                {
					var name = "";
					if (dgvBasisStations.SelectedRows.Count > 0)
					{
						name = (string)dgvBasisStations.SelectedRows[0].Cells["Name"].Value;
					}
					UpdateBaseList();
					if (dgvBasisStations.SelectedRows.Count > 0 && name != "")
					{
						var i = 0;
						foreach (DataGridViewRow row in dgvBasisStations.Rows)
						{
							if (row.Cells["Name"].Value.ToString() == name)
							{
								dgvBasisStations.Rows[i].Selected = true;
								dgvBasisStations.FirstDisplayedScrollingRowIndex = i;
								break;
							}
							++i;
						}
					}
                }

				lastSortAction = DateTime.Now;
				Console.WriteLine(@"Sort basestation list");
			}

			cntBaseline = (cntBaseline + 1) % 100;
        }

		/// <summary>
		/// Shows the oldest queued status text once the current one has stayed for statusDelay
		/// seconds. A text followed by others waits 0.6 s, a last text stays 5 s, and the "-" shown
		/// on an empty queue can be replaced after 0.2 s. Since the caller ticks once a second, the
		/// short delays in practice end on the next tick.
		/// </summary>
		private void UpdateStatusMessage()
		{
			var ts = DateTime.Now.Subtract(lastStatusCleared);
			if (ts.TotalSeconds > statusDelay)
			{
				string message;
				if (statusMessages.Count == 0)
				{
					message = "-";
					statusDelay = 0.2f;
				}
				else
				{
					message = statusMessages[0];
					statusMessages.RemoveAt(0);
					statusDelay = statusMessages.Count == 0 ? 5.0f : 0.6f;
				}
				lblStatus.Text = message;
				lastStatusCleared = DateTime.Now;
			}
		}

        /// <summary>
        /// Shows the connected image when the selected row is at 1 or 2, and the disconnected image
        /// when it is at 0. The caller must make sure a row is selected.
        /// </summary>
        private void UpdateConnectButton()
        {
            if (dgvBasisStations.SelectedRows[0] != null)
            {
                var connected = (byte)dgvBasisStations.SelectedRows[0].Cells["Connected"].Value == 1;
                if (!connected)
                {
                    connected = (byte)dgvBasisStations.SelectedRows[0].Cells["Connected"].Value == 2;
                }                
                btnConnect.Image = connected ? Resources.connected : Resources.disconnected;
            }
        }

        /// <summary>
        /// Maps each row's Connected byte to an LED image: 1 green, 2 orange, anything else red.
        /// </summary>
        private void UpdateConnectionLeds()
        {
            foreach (DataGridViewRow row in dgvBasisStations.Rows)
            {
                switch ((byte)row.Cells["Connected"].Value)
                {
                    case 1:
                        row.Cells["ConnectedLed"].Value = Resources.led_green32;
                        break;
                    case 2:
                        row.Cells["ConnectedLed"].Value = Resources.led_orange32;
                        break;
                    default:
                        row.Cells["ConnectedLed"].Value = Resources.led_red32;
                        break;
                }
            }
        }

        /// <summary>
        /// Converts radians to degrees, minutes and seconds with a hemisphere letter. For example
        /// 52.5 degrees of latitude gives "52° 30' 00.00 N", and -4.25 degrees of longitude gives
        /// "004° 15' 00.00 W", with longitude degrees padded to three digits.
        /// </summary>
        private static string ToGeoString(double coord, bool islatitude)
        {
            var direction = 'N';
            var sCoord = coord * (180 / Math.PI);

            if (sCoord < 0 && islatitude) direction = 'S';
            if (sCoord >= 0 && islatitude) direction = 'N';
            if (sCoord < 0 && !islatitude) direction = 'W';
            if (sCoord >= 0 && !islatitude) direction = 'E';

            var degreesI = (int)Math.Floor(Math.Abs(sCoord));
            var degreesD = (Math.Abs(sCoord) - degreesI) * 60;
            var minutes = (int)Math.Floor(degreesD);
            var seconds = (degreesD - minutes) * 60;

            return !islatitude
                       ? string.Format("{0:000}° {1:00}' {2:00.00} {3}", degreesI, minutes, seconds, direction)
                       : string.Format("{0:00}° {1:00}' {2:00.00} {3}", degreesI, minutes, seconds, direction);
        }
        #endregion Update

        /// <summary>
        /// The order matters: UpdateBaseInfo sets the timestamp that UpdateRadioInfo reads, and
        /// UpdateGpsInfo may rebuild the grid before the base matching runs.
        /// </summary>
        private void tmrInfo_Tick(object sender, EventArgs e)
        {
            if (!initialized) return;

            UpdateGpsInfo();
            UpdateBaseInfo();
            UpdateRadioInfo();
            UpdateStatusMessage();
        }

        /// <summary>
        /// Runs every 200 ms and replaces a picture only when its wanted state differs from the one
        /// last applied, so unchanged LEDs are not reloaded.
        /// </summary>
        private void tmrLed_Tick(object sender, EventArgs e)
        {
        	if (prevGpsLedState != currGpsLedState)
			{
				prevGpsLedState = currGpsLedState;
				switch (currGpsLedState)
				{
					case LedStatus.GREEN:
						pctGPS.Image = Resources.led_green;
						break;
					case LedStatus.RED:
						pctGPS.Image = Resources.led_red;
						break;
					case LedStatus.ORANGE:
						pctGPS.Image = Resources.led_orange;
						break;
					default:
						pctGPS.Image = Resources.led_grey;
						break;
				}
			}

			if (prevBaseLedState != currBaseLedState)
			{
				prevBaseLedState = currBaseLedState;
				switch (currBaseLedState)
				{
					case LedStatus.GREEN:
						pctBase.Image = Resources.led_green;
						break;
					case LedStatus.RED:
						pctBase.Image = Resources.led_red;
						break;
					case LedStatus.ORANGE:
						pctBase.Image = Resources.led_orange;
						break;
					default:
						pctBase.Image = Resources.led_grey;
						break;
				}
			}

			if (prevRadioLedState != currRadioLedState)
			{
				prevRadioLedState = currRadioLedState;
				switch (currRadioLedState)
				{
					case LedStatus.GREEN:
						pctRadio.Image = Resources.led_green;
						break;
					case LedStatus.RED:
						pctRadio.Image = Resources.led_red;
						break;
					case LedStatus.ORANGE:
						pctRadio.Image = Resources.led_orange;
						break;
					default:
						pctRadio.Image = Resources.led_grey;
						break;
				}
			}
            // The flash sets the image to green and records GREEN as applied. If the wanted radio
            // state is anything else, the next tick restores it, so the flash lasts one 200 ms
            // tick.
            if(BlinkRadioLed)
            {
                //flicker green led for one time
                pctRadio.Image = Resources.led_green;
                prevRadioLedState = LedStatus.GREEN;
                BlinkRadioLed = false;
            }
        }

        /// <summary>
        /// Draws the signal bars into the back buffer and then copies it to the screen in one call.
        /// The scale runs from -118 to -49 dBm, or to -99 dBm for PDL, and widens to include
        /// out-of-range readings. With the 326 pixel panel and 7 pixel bar pitch there are 46 bars,
        /// and -80 dBm on the default scale maps to bar 25. The lower third is red, the middle gold
        /// and the top third lime, each in a dark shade when unlit.
        /// </summary>
        private void pnlFieldStrength_Paint(object sender, PaintEventArgs e)
        {
            if (backBuffer == null)
            {
                backBuffer = new Bitmap(
                    pnlFieldStrength.Width,
                    pnlFieldStrength.Height);
            }
            var g2D = Graphics.FromImage(backBuffer);

            var myBar = new Rectangle(0, 0, 5, pnlFieldStrength.Height);
            
            var minSignal = -118;
            var maxSignal = -49;
			if (controller.myConnectedRadioType == RadioType.PDL)
			{
                minSignal = -118;
                maxSignal = -99;
			}
            // A reading of 0 is treated as the bottom of the scale and written back into
            // currFieldStrength, so the label then shows the minimum too.
            if (currFieldStrength == 0) currFieldStrength = minSignal;
            minSignal = Math.Min(minSignal, currFieldStrength);
            maxSignal = Math.Max(maxSignal, currFieldStrength);
            var nrOfBars = pnlFieldStrength.Width / (myBar.Width + 2);

            var mult = (float)((double)nrOfBars / (maxSignal - minSignal));
            var add = -(mult * minSignal);
            var currentBar = (int)(mult * currFieldStrength + add); 
            var idx = 0;
            do
            {
                if (idx <= currentBar)
                {
                    if (idx >= (nrOfBars * 2) / 3) myBrush.Color = Color.Lime;
                    else myBrush.Color = idx < (nrOfBars / 3) ? Color.Red : Color.Gold;
                }
                else
                {
                    if (idx >= (nrOfBars * 2) / 3) myBrush.Color = Color.DarkGreen;
                    else myBrush.Color = idx < (nrOfBars / 3) ? Color.Maroon : Color.SaddleBrown;
                }
                g2D.FillRectangle(myBrush, myBar);
                myBar.Offset(myBar.Width + 2, 0);
                idx++;
            } while (myBar.Left < pnlFieldStrength.Width - 2 * myBar.Width);

            g2D.Dispose();

            e.Graphics.DrawImageUnscaled(backBuffer, 0, 0);
            lblFieldStrength.Text = string.Format("{0} dBm", currFieldStrength);
        }

        /// <summary>
        /// Draws up to total = GPS + GLONASS available slots, 16 pixels apart with an extra 4 pixel
        /// gap after slots 5 and 10. The top row is GPS (lime used, dark green available) and the
        /// bottom row GLONASS (gold used, brown available). For example 8 GPS available with 6 used
        /// fills top slots 1 to 6 lime and 7 to 8 dark green. With no GLONASS in view, the bottom
        /// row repeats the GPS counts in green shades.
        /// </summary>
        private void pnlSats_Paint(object sender, PaintEventArgs e)
        {
            byte sat;
            bool usedInGsv = false;
            var gpsAvail = currGpsSats[0];
            var gpsUsed = currGpsSats[1];
            var gloAvail = currGpsSats[2];
            var gloUsed = currGpsSats[3];
            var total = gpsAvail + gloAvail;
		    
            if (gloAvail == 0)
            {
                usedInGsv = true;
                gloAvail = gpsAvail;
				gloUsed = gpsUsed;
            }

            for (sat = 1; sat <= total; ++sat)
            {
                var pos = (sat - 1)*16;
                if (sat > 5) pos += 4;
                if (sat > 10) pos += 4;
                if (sat <= gpsUsed)
                {
                    e.Graphics.FillRectangle(Brushes.Lime, pos, 4, 12, 6);
                }
                else if (sat <= gpsAvail)
                {
                    e.Graphics.FillRectangle(Brushes.DarkGreen, pos, 4, 12, 6);
                }
                if (sat <= gloUsed)
                {
                    if (usedInGsv)
                        e.Graphics.FillRectangle(Brushes.Lime, pos, 12, 12, 6);
                    else
                        e.Graphics.FillRectangle(Brushes.Gold, pos, 12, 12, 6);
                }
                else if (sat <= gloAvail)
                {
                    if (usedInGsv)
                       e.Graphics.FillRectangle(Brushes.DarkGreen, pos, 12, 12, 6);
                    else
                        e.Graphics.FillRectangle(Brushes.SaddleBrown, pos, 12, 12, 6);
                }
            }
        }

        /// <summary>
        /// Outlines four bars 13 pixels wide at a 16 pixel pitch, each 4 pixels taller than the one
        /// before (3, 7, 11, then 15 pixels) with a shared bottom edge. The bars are filled
        /// according to the solution mode: none when invalid or with no receiver, one for dead
        /// reckoning, two for code, three for float RTK or iono-free, and all four for any other
        /// mode.
        /// </summary>
        private void pnlGpsMode_Paint(object sender, PaintEventArgs e)
        {
            var x = 13;
            var y = 3;
            var height = 2;
            var rectangle = new Rectangle(0, 25, x, 3);
            var pen = new Pen(myBrush);
            e.Graphics.DrawRectangle(pen, rectangle);

            rectangle.Offset(x + y, -height);
            rectangle.Inflate(0, height);
            myBrush.Color = Color.Orange;
            pen.Brush = myBrush;
            e.Graphics.DrawRectangle(pen, rectangle);

            rectangle.Offset(x + y, -height);
            rectangle.Inflate(0, height);
            myBrush.Color = Color.Yellow;
            pen.Brush = myBrush;
            e.Graphics.DrawRectangle(pen, rectangle);

            rectangle.Offset(x + y, -height);
            rectangle.Inflate(0, height);
            myBrush.Color = Color.Lime;
            pen.Brush = myBrush;
            e.Graphics.DrawRectangle(pen, rectangle);
            pen.Dispose();

            if (controller.myGpsReceiver == null || controller.myGpsReceiver.Main.Mode == SolutionType.Invalid)
                return;

            rectangle = new Rectangle(0, 25, x, 3);
            myBrush.Color = Color.Red;
            e.Graphics.FillRectangle(myBrush, rectangle);
            
            if (controller.myGpsReceiver.Main.Mode == SolutionType.DeadReckoning) //DR
            {
                return;
            }
			
            rectangle.Offset(x + y, -height);
            rectangle.Inflate(0, height);
            myBrush.Color = Color.Orange;
            e.Graphics.FillRectangle(myBrush, rectangle);
            
			if (controller.myGpsReceiver.Main.Mode == SolutionType.Code) //Position SPP
            {
                return;
            }

            rectangle.Offset(x + y, -height);
            rectangle.Inflate(0, height);
            myBrush.Color = Color.Yellow;
            e.Graphics.FillRectangle(myBrush, rectangle);
			
			if (controller.myGpsReceiver.Main.Mode == SolutionType.FloatRTK ||
				controller.myGpsReceiver.Main.Mode == SolutionType.Ionofree) //FloatRTK or IonoFree
            {
                return;
            }

            rectangle.Offset(x + y, -height);
            rectangle.Inflate(0, height);
            myBrush.Color = Color.Lime;
            e.Graphics.FillRectangle(myBrush, rectangle);
		}

		/// <summary>
		/// Left empty so the default background erase does not run; frmMain_Paint paints the full
		/// background itself.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
		}

		public void OnGpsModeChanged(SolutionType mode, AntennaType antenna)
		{
			pnlGpsMode.Invalidate();
		}

		/// <summary>
		/// Shows the advanced button only for a PDL modem. Both Satel variants share one label, and
		/// a known modem sets the radio LED to orange while an unknown one sets it to red.
		/// </summary>
		private void OnRadioTypeChanged(RadioType radio)
		{
			btnAdvanced.Visible = radio == RadioType.PDL;

			switch (radio)
			{
				case RadioType.Satel:
				case RadioType.SatelBPlus:
					lblRadio.Text = @"SATEL";
					currRadioLedState = LedStatus.ORANGE;
					controller.WriteToLogFile("Modem is SATEL");
					break;
				case RadioType.PDL:
					lblRadio.Text = @"PDL";
					currRadioLedState = LedStatus.ORANGE;
					controller.WriteToLogFile("Modem is PDL");
					break;
				default:
					lblRadio.Text = @"RADIO";
					currRadioLedState = LedStatus.RED;
					controller.WriteToLogFile("Modem is Unknown");
					break;
			}
		}

        /// <summary>
        /// Compares the received base ID and baseline with each row. A row's stored baseline
        /// matches when it lies within BASELINE_MARGIN of the received one. A row whose stored
        /// baseline is 0 gives a difference equal to the received baseline and is never taken as a
        /// match. ID plus baseline gives a normal connection and a baseline alone a dubious one.
        /// </summary>
        private void OnBaseIdChanged()
        {
            foreach (DataGridViewRow row in dgvBasisStations.Rows)
            {
                var idMatch = false;
                if (currBaseInfo.BaseID == Convert.ToInt16(row.Cells["ID"].Value))
                    idMatch = true;

                var baseline = Math.Abs(currBaseInfo.BaseLine -
                                        Convert.ToSingle(row.Cells["Baseline"].Value,
                                                         System.Globalization.CultureInfo.InvariantCulture));
                var baselineMatch = false;
                if (baseline != currBaseInfo.BaseLine)
                    baselineMatch = (baseline <= Constants.BASELINE_MARGIN);

                if (idMatch && baselineMatch)
                {
                    controller.WriteToLogFile(string.Format("Basestation match: ID {0}, Baseline {1:F2}m", currBaseInfo.BaseID, baseline));
                    row.Cells["Connected"].Value = (byte)1; //normal connection
                    // Deselecting and then selecting the row leaves it selected, and the change
                    // raises SelectionChanged, which refreshes the connect button image.
                    row.Selected = false; //deselect
                    row.Selected = true;  //select
                }
                else if (baselineMatch)
                {
                    controller.WriteToLogFile(string.Format("Dubious basestation match: ReceivedId {0}, StoredId {1}, Baseline {2:F2}m", currBaseInfo.BaseID, row.Cells["ID"].Value, baseline));
                    row.Cells["Connected"].Value = (byte)2; //dubious connection
                }
                else
                {
                    row.Cells["Connected"].Value = (byte)0; //no connection
                }
            }
            UpdateConnectionLeds();
        }

        /// <summary>
        /// Only queues the text; UpdateStatusMessage shows it on a later info tick.
        /// </summary>
        private void OnStatusChanged(string message)
		{
			statusMessages.Add(message);
		}

        #region Designer

        /// <summary>
        /// Disposing components releases both timers and the image list, which were created inside
        /// that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires Add, Edit and Delete all to btnEdit_Click. It leaves tmrInfo at 1000 ms and
        /// disabled until Load succeeds, and enables tmrLed at 200 ms from the start.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            var resources = new ComponentResourceManager(typeof(frmMain));
            var dataGridViewCellStyle1 = new DataGridViewCellStyle();
            var dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.btnScrollDown = new Button();
            this.btnScrollUp = new Button();
            this.lblRatio = new Label();
            this.lblAltitude = new Label();
            this.lblLongitude = new Label();
            this.lblGpsTime = new Label();
            this.lblLatitude = new Label();
            this.btnExit = new Button();
            this.lblFieldStrength = new Label();
            this.tmrInfo = new Timer(this.components);
            this.lblBaseID = new Label();
            this.lblDiCoType = new Label();
            this.lblBaseline = new Label();
            this.pnlFieldStrength = new Panel();
            this.pnlSats = new Panel();
            this.pnlGpsMode = new Panel();
            this.lblGpsLoad = new Label();
            this.btnConnect = new Button();
            this.imgListConnect = new ImageList(this.components);
            this.lblStatus = new Label();
            this.btnAdvanced = new Button();
            this.pnlSBG = new Panel();
            this.btnHelp = new Button();
            this.lblVersion = new Label();
            this.pctGPS = new PictureBox();
            this.tmrLed = new Timer(this.components);
            this.pctBase = new PictureBox();
            this.lblGps = new Label();
            this.lblBase = new Label();
            this.pctRadio = new PictureBox();
            this.lblRadio = new Label();
            this.lblFileVersion = new Label();
            this.lblDiffAge = new Label();
            this.btnEdit = new Button();
            this.btnDelete = new Button();
            this.btnAdd = new Button();
            this.panel1 = new Panel();
            this.lblReceived = new Label();
            this.lblReceivedText = new CustomLabel();
            this.dgvBasisStations = new CustomDataGridView();
            this.lblStatusText = new CustomLabel();
            this.lblRatioText = new CustomLabel();
            this.lblBaseIdText = new CustomLabel();
            this.lblDiffCorrText = new CustomLabel();
            this.lblBaselineText = new CustomLabel();
            this.lblRadioSignalText = new CustomLabel();
            this.lblSatellitesText = new CustomLabel();
            this.lblCpuLoadText = new CustomLabel();
            this.lblPositionText = new CustomLabel();
            this.lblGpsTimeText = new CustomLabel();
            ((ISupportInitialize)(this.pctGPS)).BeginInit();
            ((ISupportInitialize)(this.pctBase)).BeginInit();
            ((ISupportInitialize)(this.pctRadio)).BeginInit();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.dgvBasisStations)).BeginInit();
            this.SuspendLayout();
            // 
            // btnScrollDown
            // 
            this.btnScrollDown.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnScrollDown.BackColor = SystemColors.Control;
            this.btnScrollDown.Image = Resources._0051;
            this.btnScrollDown.Location = new Point(610, 229);
            this.btnScrollDown.Name = "btnScrollDown";
            this.btnScrollDown.Size = new Size(60, 60);
            this.btnScrollDown.TabIndex = 2;
            this.btnScrollDown.UseVisualStyleBackColor = true;
            this.btnScrollDown.Click += new EventHandler(this.btnScrollDown_Click);
            // 
            // btnScrollUp
            // 
            this.btnScrollUp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnScrollUp.BackColor = SystemColors.Control;
            this.btnScrollUp.Image = Resources._0052;
            this.btnScrollUp.Location = new Point(610, 0);
            this.btnScrollUp.Name = "btnScrollUp";
            this.btnScrollUp.Size = new Size(60, 60);
            this.btnScrollUp.TabIndex = 1;
            this.btnScrollUp.UseVisualStyleBackColor = true;
            this.btnScrollUp.Click += new EventHandler(this.btnScrollUp_Click);
            // 
            // lblRatio
            // 
            this.lblRatio.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblRatio.AutoSize = true;
            this.lblRatio.BackColor = Color.Transparent;
            this.lblRatio.Font = new Font("Trebuchet MS", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblRatio.ForeColor = Color.White;
            this.lblRatio.Location = new Point(454, 425);
            this.lblRatio.Name = "lblRatio";
            this.lblRatio.Size = new Size(89, 22);
            this.lblRatio.TabIndex = 11;
            this.lblRatio.Text = "wachten...";
            // 
            // lblAltitude
            // 
            this.lblAltitude.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblAltitude.AutoSize = true;
            this.lblAltitude.BackColor = Color.Transparent;
            this.lblAltitude.Font = new Font("Trebuchet MS", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblAltitude.ForeColor = Color.White;
            this.lblAltitude.Location = new Point(114, 423);
            this.lblAltitude.Name = "lblAltitude";
            this.lblAltitude.Size = new Size(36, 22);
            this.lblAltitude.TabIndex = 11;
            this.lblAltitude.Text = "0 m";
            // 
            // lblLongitude
            // 
            this.lblLongitude.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblLongitude.AutoSize = true;
            this.lblLongitude.BackColor = Color.Transparent;
            this.lblLongitude.Font = new Font("Trebuchet MS", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblLongitude.ForeColor = Color.White;
            this.lblLongitude.Location = new Point(114, 400);
            this.lblLongitude.Name = "lblLongitude";
            this.lblLongitude.Size = new Size(40, 22);
            this.lblLongitude.TabIndex = 11;
            this.lblLongitude.Text = "0° E";
            // 
            // lblGpsTime
            // 
            this.lblGpsTime.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblGpsTime.AutoSize = true;
            this.lblGpsTime.BackColor = Color.Transparent;
            this.lblGpsTime.Font = new Font("Trebuchet MS", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblGpsTime.ForeColor = Color.White;
            this.lblGpsTime.Location = new Point(114, 355);
            this.lblGpsTime.Name = "lblGpsTime";
            this.lblGpsTime.Size = new Size(70, 22);
            this.lblGpsTime.TabIndex = 11;
            this.lblGpsTime.Text = "00:00:00";
            // 
            // lblLatitude
            // 
            this.lblLatitude.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblLatitude.AutoSize = true;
            this.lblLatitude.BackColor = Color.Transparent;
            this.lblLatitude.Font = new Font("Trebuchet MS", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblLatitude.ForeColor = Color.White;
            this.lblLatitude.Location = new Point(114, 377);
            this.lblLatitude.Name = "lblLatitude";
            this.lblLatitude.Size = new Size(41, 22);
            this.lblLatitude.TabIndex = 11;
            this.lblLatitude.Text = "0° N";
            // 
            // btnExit
            // 
            this.btnExit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnExit.BackColor = SystemColors.Control;
            this.btnExit.Image = Resources.exit48;
            this.btnExit.Location = new Point(728, 12);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(60, 60);
            this.btnExit.TabIndex = 0;
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // lblFieldStrength
            // 
            this.lblFieldStrength.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblFieldStrength.AutoSize = true;
            this.lblFieldStrength.BackColor = Color.Transparent;
            this.lblFieldStrength.Font = new Font("Trebuchet MS", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblFieldStrength.ForeColor = Color.White;
            this.lblFieldStrength.Location = new Point(450, 516);
            this.lblFieldStrength.Name = "lblFieldStrength";
            this.lblFieldStrength.Size = new Size(54, 22);
            this.lblFieldStrength.TabIndex = 11;
            this.lblFieldStrength.Text = "0 dBm";
            // 
            // tmrInfo
            // 
            this.tmrInfo.Interval = 1000;
            this.tmrInfo.Tick += new EventHandler(this.tmrInfo_Tick);
            // 
            // lblBaseID
            // 
            this.lblBaseID.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblBaseID.AutoSize = true;
            this.lblBaseID.BackColor = Color.Transparent;
            this.lblBaseID.Font = new Font("Trebuchet MS", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblBaseID.ForeColor = Color.White;
            this.lblBaseID.Location = new Point(454, 355);
            this.lblBaseID.Name = "lblBaseID";
            this.lblBaseID.Size = new Size(89, 22);
            this.lblBaseID.TabIndex = 11;
            this.lblBaseID.Text = "wachten...";
            // 
            // lblDiCoType
            // 
            this.lblDiCoType.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblDiCoType.AutoSize = true;
            this.lblDiCoType.BackColor = Color.Transparent;
            this.lblDiCoType.Font = new Font("Trebuchet MS", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDiCoType.ForeColor = Color.White;
            this.lblDiCoType.Location = new Point(454, 378);
            this.lblDiCoType.Name = "lblDiCoType";
            this.lblDiCoType.Size = new Size(89, 22);
            this.lblDiCoType.TabIndex = 11;
            this.lblDiCoType.Text = "wachten...";
            // 
            // lblBaseline
            // 
            this.lblBaseline.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblBaseline.AutoSize = true;
            this.lblBaseline.BackColor = Color.Transparent;
            this.lblBaseline.Font = new Font("Trebuchet MS", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblBaseline.ForeColor = Color.White;
            this.lblBaseline.Location = new Point(454, 401);
            this.lblBaseline.Name = "lblBaseline";
            this.lblBaseline.Size = new Size(89, 22);
            this.lblBaseline.TabIndex = 11;
            this.lblBaseline.Text = "wachten...";
            // 
            // pnlFieldStrength
            // 
            this.pnlFieldStrength.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.pnlFieldStrength.BackColor = Color.Transparent;
            this.pnlFieldStrength.Location = new Point(118, 520);
            this.pnlFieldStrength.Name = "pnlFieldStrength";
            this.pnlFieldStrength.Size = new Size(326, 16);
            this.pnlFieldStrength.TabIndex = 14;
            this.pnlFieldStrength.Paint += new PaintEventHandler(this.pnlFieldStrength_Paint);
            // 
            // pnlSats
            // 
            this.pnlSats.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.pnlSats.BackColor = Color.Transparent;
            this.pnlSats.Location = new Point(118, 470);
            this.pnlSats.Name = "pnlSats";
            this.pnlSats.Size = new Size(234, 20);
            this.pnlSats.TabIndex = 14;
            this.pnlSats.Paint += new PaintEventHandler(this.pnlSats_Paint);
            // 
            // pnlGpsMode
            // 
            this.pnlGpsMode.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.pnlGpsMode.BackColor = Color.Transparent;
            this.pnlGpsMode.Location = new Point(17, 403);
            this.pnlGpsMode.Name = "pnlGpsMode";
            this.pnlGpsMode.Size = new Size(76, 33);
            this.pnlGpsMode.TabIndex = 14;
            this.pnlGpsMode.Paint += new PaintEventHandler(this.pnlGpsMode_Paint);
            // 
            // lblGpsLoad
            // 
            this.lblGpsLoad.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblGpsLoad.AutoSize = true;
            this.lblGpsLoad.BackColor = Color.Transparent;
            this.lblGpsLoad.Font = new Font("Trebuchet MS", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblGpsLoad.ForeColor = Color.White;
            this.lblGpsLoad.Location = new Point(114, 446);
            this.lblGpsLoad.Name = "lblGpsLoad";
            this.lblGpsLoad.Size = new Size(33, 22);
            this.lblGpsLoad.TabIndex = 11;
            this.lblGpsLoad.Text = "0 %";
            // 
            // btnConnect
            // 
            this.btnConnect.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnConnect.BackColor = SystemColors.Control;
            this.btnConnect.Image = Resources.disconnected;
            this.btnConnect.Location = new Point(728, 243);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new Size(60, 60);
            this.btnConnect.TabIndex = 2;
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new EventHandler(this.btnConnect_Click);
            // 
            // imgListConnect
            // 
            this.imgListConnect.ImageStream = ((ImageListStreamer)(resources.GetObject("imgListConnect.ImageStream")));
            this.imgListConnect.TransparentColor = Color.Transparent;
            this.imgListConnect.Images.SetKeyName(0, "globeconnect3.png");
            this.imgListConnect.Images.SetKeyName(1, "globeconnect4.png");
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblStatus.AutoSize = true;
            this.lblStatus.BackColor = Color.Transparent;
            this.lblStatus.Font = new Font("Trebuchet MS", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.ForeColor = Color.White;
            this.lblStatus.Location = new Point(60, 304);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(16, 22);
            this.lblStatus.TabIndex = 11;
            this.lblStatus.Text = "-";
            // 
            // btnAdvanced
            // 
            this.btnAdvanced.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnAdvanced.BackColor = SystemColors.Control;
            this.btnAdvanced.Image = Resources.configure;
            this.btnAdvanced.Location = new Point(728, 166);
            this.btnAdvanced.Name = "btnAdvanced";
            this.btnAdvanced.Size = new Size(60, 60);
            this.btnAdvanced.TabIndex = 2;
            this.btnAdvanced.UseVisualStyleBackColor = true;
            this.btnAdvanced.Visible = false;
            this.btnAdvanced.Click += new EventHandler(this.btnAdvanced_Click);
            // 
            // pnlSBG
            // 
            this.pnlSBG.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.pnlSBG.BackColor = Color.Transparent;
            this.pnlSBG.BackgroundImage = Resources.sbg;
            this.pnlSBG.BackgroundImageLayout = ImageLayout.None;
            this.pnlSBG.Location = new Point(622, 480);
            this.pnlSBG.Name = "pnlSBG";
            this.pnlSBG.Size = new Size(166, 108);
            this.pnlSBG.TabIndex = 15;
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnHelp.BackColor = SystemColors.Control;
            this.btnHelp.Image = Resources.help;
            this.btnHelp.Location = new Point(728, 89);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new Size(60, 60);
            this.btnHelp.TabIndex = 2;
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblVersion.AutoSize = true;
            this.lblVersion.BackColor = Color.Transparent;
            this.lblVersion.Font = new Font("Trebuchet MS", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.ForeColor = Color.White;
            this.lblVersion.Location = new Point(4, 576);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(53, 16);
            this.lblVersion.TabIndex = 11;
            this.lblVersion.Text = "v3.0.RC1";
            this.lblVersion.TextAlign = ContentAlignment.BottomLeft;
            // 
            // pctGPS
            // 
            this.pctGPS.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.pctGPS.BackColor = Color.Transparent;
            this.pctGPS.Image = Resources.led_red;
            this.pctGPS.InitialImage = null;
            this.pctGPS.Location = new Point(222, 576);
            this.pctGPS.Name = "pctGPS";
            this.pctGPS.Size = new Size(16, 16);
            this.pctGPS.TabIndex = 0;
            this.pctGPS.TabStop = false;
            // 
            // tmrLed
            // 
            this.tmrLed.Enabled = true;
            this.tmrLed.Interval = 200;
            this.tmrLed.Tick += new EventHandler(this.tmrLed_Tick);
            // 
            // pctBase
            // 
            this.pctBase.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.pctBase.BackColor = Color.Transparent;
            this.pctBase.Image = Resources.led_red;
            this.pctBase.InitialImage = null;
            this.pctBase.Location = new Point(272, 576);
            this.pctBase.Name = "pctBase";
            this.pctBase.Size = new Size(16, 16);
            this.pctBase.TabIndex = 0;
            this.pctBase.TabStop = false;
            // 
            // lblGps
            // 
            this.lblGps.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblGps.AutoSize = true;
            this.lblGps.BackColor = Color.Transparent;
            this.lblGps.Font = new Font("Trebuchet MS", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblGps.ForeColor = Color.White;
            this.lblGps.Location = new Point(237, 576);
            this.lblGps.Name = "lblGps";
            this.lblGps.Size = new Size(26, 16);
            this.lblGps.TabIndex = 11;
            this.lblGps.Text = "GPS";
            this.lblGps.TextAlign = ContentAlignment.BottomLeft;
            // 
            // lblBase
            // 
            this.lblBase.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblBase.AutoSize = true;
            this.lblBase.BackColor = Color.Transparent;
            this.lblBase.Font = new Font("Trebuchet MS", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblBase.ForeColor = Color.White;
            this.lblBase.Location = new Point(287, 576);
            this.lblBase.Name = "lblBase";
            this.lblBase.Size = new Size(31, 16);
            this.lblBase.TabIndex = 11;
            this.lblBase.Text = "BASE";
            this.lblBase.TextAlign = ContentAlignment.BottomLeft;
            // 
            // pctRadio
            // 
            this.pctRadio.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.pctRadio.BackColor = Color.Transparent;
            this.pctRadio.Image = Resources.led_red;
            this.pctRadio.InitialImage = null;
            this.pctRadio.Location = new Point(324, 576);
            this.pctRadio.Name = "pctRadio";
            this.pctRadio.Size = new Size(16, 16);
            this.pctRadio.TabIndex = 0;
            this.pctRadio.TabStop = false;
            // 
            // lblRadio
            // 
            this.lblRadio.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblRadio.AutoSize = true;
            this.lblRadio.BackColor = Color.Transparent;
            this.lblRadio.Font = new Font("Trebuchet MS", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblRadio.ForeColor = Color.White;
            this.lblRadio.Location = new Point(340, 576);
            this.lblRadio.Name = "lblRadio";
            this.lblRadio.Size = new Size(39, 16);
            this.lblRadio.TabIndex = 11;
            this.lblRadio.Text = "RADIO";
            this.lblRadio.TextAlign = ContentAlignment.BottomLeft;
            // 
            // lblFileVersion
            // 
            this.lblFileVersion.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblFileVersion.AutoSize = true;
            this.lblFileVersion.BackColor = Color.Transparent;
            this.lblFileVersion.Font = new Font("Trebuchet MS", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblFileVersion.ForeColor = Color.White;
            this.lblFileVersion.Location = new Point(94, 576);
            this.lblFileVersion.Name = "lblFileVersion";
            this.lblFileVersion.Size = new Size(79, 16);
            this.lblFileVersion.TabIndex = 11;
            this.lblFileVersion.Text = "XML - yyyy-xx";
            this.lblFileVersion.TextAlign = ContentAlignment.BottomLeft;
            // 
            // lblDiffAge
            // 
            this.lblDiffAge.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblDiffAge.AutoSize = true;
            this.lblDiffAge.BackColor = Color.Transparent;
            this.lblDiffAge.Font = new Font("Trebuchet MS", 12F);
            this.lblDiffAge.ForeColor = Color.White;
            this.lblDiffAge.Location = new Point(357, 470);
            this.lblDiffAge.Name = "lblDiffAge";
            this.lblDiffAge.Size = new Size(218, 22);
            this.lblDiffAge.TabIndex = 26;
            this.lblDiffAge.Text = "Laatste bericht - sec geleden";
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnEdit.BackColor = SystemColors.Control;
            this.btnEdit.Image = Resources.config;
            this.btnEdit.Location = new Point(564, 295);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(40, 40);
            this.btnEdit.TabIndex = 27;
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnDelete.BackColor = SystemColors.Control;
            this.btnDelete.Image = Resources.remove;
            this.btnDelete.Location = new Point(518, 295);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(40, 40);
            this.btnDelete.TabIndex = 28;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnEdit_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnAdd.BackColor = SystemColors.Control;
            this.btnAdd.Image = Resources.add;
            this.btnAdd.Location = new Point(472, 295);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(40, 40);
            this.btnAdd.TabIndex = 29;
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnEdit_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.BackColor = Color.Transparent;
            this.panel1.Controls.Add(this.dgvBasisStations);
            this.panel1.Controls.Add(this.btnAdd);
            this.panel1.Controls.Add(this.btnScrollUp);
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Controls.Add(this.lblStatusText);
            this.panel1.Controls.Add(this.btnEdit);
            this.panel1.Controls.Add(this.lblStatus);
            this.panel1.Controls.Add(this.btnScrollDown);
            this.panel1.Location = new Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(670, 340);
            this.panel1.TabIndex = 30;
            // 
            // lblReceived
            // 
            this.lblReceived.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblReceived.AutoSize = true;
            this.lblReceived.BackColor = Color.Transparent;
            this.lblReceived.Font = new Font("Trebuchet MS", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblReceived.ForeColor = Color.White;
            this.lblReceived.Location = new Point(454, 448);
            this.lblReceived.Name = "lblReceived";
            this.lblReceived.Size = new Size(89, 22);
            this.lblReceived.TabIndex = 31;
            this.lblReceived.Text = "wachten...";
            // 
            // lblReceivedText
            // 
            this.lblReceivedText.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblReceivedText.AutoSize = true;
            this.lblReceivedText.BackColor = Color.Transparent;
            this.lblReceivedText.Font = new Font("Trebuchet MS", 12F);
            this.lblReceivedText.ForeColor = Color.White;
            this.lblReceivedText.Location = new Point(357, 446);
            this.lblReceivedText.Name = "lblReceivedText";
            this.lblReceivedText.ResourceName = null;
            this.lblReceivedText.Size = new Size(91, 22);
            this.lblReceivedText.TabIndex = 32;
            this.lblReceivedText.Text = "Ontvangen:";
            // 
            // dgvBasisStations
            // 
            this.dgvBasisStations.AllowUserToAddRows = false;
            this.dgvBasisStations.AllowUserToDeleteRows = false;
            this.dgvBasisStations.AllowUserToResizeColumns = false;
            this.dgvBasisStations.AllowUserToResizeRows = false;
            this.dgvBasisStations.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvBasisStations.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvBasisStations.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgvBasisStations.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvBasisStations.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = Color.LightSteelBlue;
            dataGridViewCellStyle2.SelectionForeColor = Color.DarkBlue;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgvBasisStations.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvBasisStations.Location = new Point(0, 0);
            this.dgvBasisStations.MultiSelect = false;
            this.dgvBasisStations.Name = "dgvBasisStations";
            this.dgvBasisStations.ReadOnly = true;
            this.dgvBasisStations.RowHeadersVisible = false;
            this.dgvBasisStations.RowTemplate.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold);
            this.dgvBasisStations.RowTemplate.Height = 35;
            this.dgvBasisStations.ScrollBars = ScrollBars.Vertical;
            this.dgvBasisStations.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvBasisStations.Size = new Size(604, 289);
            this.dgvBasisStations.TabIndex = 0;
            this.dgvBasisStations.SelectionChanged += new EventHandler(this.dgvBasisStations_SelectionChanged);
            // 
            // lblStatusText
            // 
            this.lblStatusText.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblStatusText.AutoSize = true;
            this.lblStatusText.BackColor = Color.Transparent;
            this.lblStatusText.Font = new Font("Trebuchet MS", 12F);
            this.lblStatusText.ForeColor = Color.White;
            this.lblStatusText.Location = new Point(1, 304);
            this.lblStatusText.Name = "lblStatusText";
            this.lblStatusText.ResourceName = null;
            this.lblStatusText.Size = new Size(58, 22);
            this.lblStatusText.TabIndex = 20;
            this.lblStatusText.Text = "Status:";
            // 
            // lblRatioText
            // 
            this.lblRatioText.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblRatioText.AutoSize = true;
            this.lblRatioText.BackColor = Color.Transparent;
            this.lblRatioText.Font = new Font("Trebuchet MS", 12F);
            this.lblRatioText.ForeColor = Color.White;
            this.lblRatioText.Location = new Point(357, 423);
            this.lblRatioText.Name = "lblRatioText";
            this.lblRatioText.ResourceName = null;
            this.lblRatioText.Size = new Size(53, 22);
            this.lblRatioText.TabIndex = 25;
            this.lblRatioText.Text = "Ratio:";
            // 
            // lblBaseIdText
            // 
            this.lblBaseIdText.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblBaseIdText.AutoSize = true;
            this.lblBaseIdText.BackColor = Color.Transparent;
            this.lblBaseIdText.Font = new Font("Trebuchet MS", 12F);
            this.lblBaseIdText.ForeColor = Color.White;
            this.lblBaseIdText.Location = new Point(357, 355);
            this.lblBaseIdText.Name = "lblBaseIdText";
            this.lblBaseIdText.ResourceName = null;
            this.lblBaseIdText.Size = new Size(67, 22);
            this.lblBaseIdText.TabIndex = 24;
            this.lblBaseIdText.Text = "Base ID:";
            // 
            // lblDiffCorrText
            // 
            this.lblDiffCorrText.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblDiffCorrText.AutoSize = true;
            this.lblDiffCorrText.BackColor = Color.Transparent;
            this.lblDiffCorrText.Font = new Font("Trebuchet MS", 12F);
            this.lblDiffCorrText.ForeColor = Color.White;
            this.lblDiffCorrText.Location = new Point(357, 377);
            this.lblDiffCorrText.Name = "lblDiffCorrText";
            this.lblDiffCorrText.ResourceName = null;
            this.lblDiffCorrText.Size = new Size(86, 22);
            this.lblDiffCorrText.TabIndex = 23;
            this.lblDiffCorrText.Text = "Diff.Corr.:";
            // 
            // lblBaselineText
            // 
            this.lblBaselineText.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblBaselineText.AutoSize = true;
            this.lblBaselineText.BackColor = Color.Transparent;
            this.lblBaselineText.Font = new Font("Trebuchet MS", 12F);
            this.lblBaselineText.ForeColor = Color.White;
            this.lblBaselineText.Location = new Point(357, 401);
            this.lblBaselineText.Name = "lblBaselineText";
            this.lblBaselineText.ResourceName = null;
            this.lblBaselineText.Size = new Size(68, 22);
            this.lblBaselineText.TabIndex = 22;
            this.lblBaselineText.Text = "Afstand:";
            // 
            // lblRadioSignalText
            // 
            this.lblRadioSignalText.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblRadioSignalText.AutoSize = true;
            this.lblRadioSignalText.BackColor = Color.Transparent;
            this.lblRadioSignalText.Font = new Font("Trebuchet MS", 12F);
            this.lblRadioSignalText.ForeColor = Color.White;
            this.lblRadioSignalText.Location = new Point(13, 516);
            this.lblRadioSignalText.Name = "lblRadioSignalText";
            this.lblRadioSignalText.ResourceName = null;
            this.lblRadioSignalText.Size = new Size(103, 22);
            this.lblRadioSignalText.TabIndex = 21;
            this.lblRadioSignalText.Text = "Radiosignaal:";
            // 
            // lblSatellitesText
            // 
            this.lblSatellitesText.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblSatellitesText.AutoSize = true;
            this.lblSatellitesText.BackColor = Color.Transparent;
            this.lblSatellitesText.Font = new Font("Trebuchet MS", 12F);
            this.lblSatellitesText.ForeColor = Color.White;
            this.lblSatellitesText.Location = new Point(13, 470);
            this.lblSatellitesText.Name = "lblSatellitesText";
            this.lblSatellitesText.ResourceName = null;
            this.lblSatellitesText.Size = new Size(92, 22);
            this.lblSatellitesText.TabIndex = 19;
            this.lblSatellitesText.Text = "Satellieten:";
            // 
            // lblCpuLoadText
            // 
            this.lblCpuLoadText.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblCpuLoadText.AutoSize = true;
            this.lblCpuLoadText.BackColor = Color.Transparent;
            this.lblCpuLoadText.Font = new Font("Trebuchet MS", 12F);
            this.lblCpuLoadText.ForeColor = Color.White;
            this.lblCpuLoadText.Location = new Point(13, 446);
            this.lblCpuLoadText.Name = "lblCpuLoadText";
            this.lblCpuLoadText.ResourceName = null;
            this.lblCpuLoadText.Size = new Size(80, 22);
            this.lblCpuLoadText.TabIndex = 18;
            this.lblCpuLoadText.Text = "CPU load:";
            // 
            // lblPositionText
            // 
            this.lblPositionText.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblPositionText.AutoSize = true;
            this.lblPositionText.BackColor = Color.Transparent;
            this.lblPositionText.Font = new Font("Trebuchet MS", 12F);
            this.lblPositionText.ForeColor = Color.White;
            this.lblPositionText.Location = new Point(13, 377);
            this.lblPositionText.Name = "lblPositionText";
            this.lblPositionText.ResourceName = null;
            this.lblPositionText.Size = new Size(65, 22);
            this.lblPositionText.TabIndex = 17;
            this.lblPositionText.Text = "Positie:";
            // 
            // lblGpsTimeText
            // 
            this.lblGpsTimeText.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblGpsTimeText.AutoSize = true;
            this.lblGpsTimeText.BackColor = Color.Transparent;
            this.lblGpsTimeText.Font = new Font("Trebuchet MS", 12F);
            this.lblGpsTimeText.ForeColor = Color.White;
            this.lblGpsTimeText.Location = new Point(13, 355);
            this.lblGpsTimeText.Name = "lblGpsTimeText";
            this.lblGpsTimeText.ResourceName = null;
            this.lblGpsTimeText.Size = new Size(75, 22);
            this.lblGpsTimeText.TabIndex = 16;
            this.lblGpsTimeText.Text = "GPS tijd:";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlDarkDark;
            this.ClientSize = new Size(800, 600);
            this.Controls.Add(this.lblReceivedText);
            this.Controls.Add(this.lblReceived);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblDiffAge);
            this.Controls.Add(this.lblRatioText);
            this.Controls.Add(this.lblBaseIdText);
            this.Controls.Add(this.lblDiffCorrText);
            this.Controls.Add(this.lblBaselineText);
            this.Controls.Add(this.lblRadioSignalText);
            this.Controls.Add(this.lblSatellitesText);
            this.Controls.Add(this.lblCpuLoadText);
            this.Controls.Add(this.lblPositionText);
            this.Controls.Add(this.lblGpsTimeText);
            this.Controls.Add(this.pctRadio);
            this.Controls.Add(this.pctBase);
            this.Controls.Add(this.lblGpsTime);
            this.Controls.Add(this.pnlGpsMode);
            this.Controls.Add(this.lblRatio);
            this.Controls.Add(this.pctGPS);
            this.Controls.Add(this.lblFieldStrength);
            this.Controls.Add(this.lblBaseID);
            this.Controls.Add(this.pnlSBG);
            this.Controls.Add(this.lblDiCoType);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.lblBaseline);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnAdvanced);
            this.Controls.Add(this.pnlSats);
            this.Controls.Add(this.lblGpsLoad);
            this.Controls.Add(this.lblAltitude);
            this.Controls.Add(this.lblLongitude);
            this.Controls.Add(this.lblRadio);
            this.Controls.Add(this.lblBase);
            this.Controls.Add(this.lblGps);
            this.Controls.Add(this.lblFileVersion);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.pnlFieldStrength);
            this.Controls.Add(this.lblLatitude);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Base Manager";
            this.FormClosing += new FormClosingEventHandler(this.frmMain_Closing);
            this.Load += new EventHandler(this.frmMain_Load);
            this.Paint += new PaintEventHandler(this.frmMain_Paint);
            ((ISupportInitialize)(this.pctGPS)).EndInit();
            ((ISupportInitialize)(this.pctBase)).EndInit();
            ((ISupportInitialize)(this.pctRadio)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.dgvBasisStations)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
