/*
 * Runs the main window end to end on the device files that TestBase copies into each test's home:
 * the GPS file gps.txt, the Satel and PDL modem files, and the settings XML. A test changes a
 * device file or a private timestamp field, then calls Tick or PollRadio to run the timer handlers
 * once. It reads the outcome from labels, LED pixels, grid rows, the log and the saved settings
 * files. Dialogs the program opens are answered by queued Answer actions in the order they appear,
 * and message box texts end up in Messages.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using Sbg.Common;

namespace BaseManager.Tests
{
    [TestFixture]
    public class MainWindowTests : TestBase
    {
        /// <summary>
        /// Reference LED colours; LEDs are checked by sampling one pixel, so these must equal the
        /// drawn colours exactly.
        /// </summary>
        private static readonly Color Green = Color.FromArgb(0, 128, 0), Orange = Color.FromArgb(255, 165, 0),
            Red = Color.FromArgb(255, 0, 0), Grey = Color.FromArgb(190, 190, 190);

        private static void AssertColor(Color expected, Color actual)
        {
            // Comparing ToArgb values ignores whether a Color is named or built from components,
            // which Color.Equals would not ignore.
            Assert.AreEqual(expected.ToArgb(), actual.ToArgb());
        }

        private DataGridViewRow Row(string name)
        {
            // First throws when no row has this name, so a missing base fails the test at the
            // lookup.
            return Grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["Name"].Value == name);
        }

        private string Text(string label)
        {
            return Get<Label>(main, label).Text;
        }

        [Test]
        public void StartShowsTitleFileVersionSatelBasesAndWritesLog()
        {
            Start();
            Assert.AreEqual("ObroRix Base Manager 4.0.1", main.Text);
            Assert.AreEqual("XML - 1.2", Text("lblFileVersion"));
            // AreEquivalent checks the three names without their order; sorting by distance is
            // tested after a tick.
            CollectionAssert.AreEquivalent(new[] { "Utrecht", "Amersfoort", "Mobile" }, Names);
            StringAssert.Contains("***ObroRix Base Manager 4.0.1***", Read("settings", "bm.log"));
        }

        [Test]
        public void GpsStatusShowsTimePositionLoadAndGreenLed()
        {
            Start();
            // A single tick is enough to fill the position, altitude, load and time labels from
            // the receiver.
            Tick();
            Assert.AreEqual("52° 05' 28.44 N", Text("lblLatitude"));
            Assert.AreEqual("005° 07' 17.24 E", Text("lblLongitude"));
            Assert.AreEqual("12.35 m", Text("lblAltitude"));
            Assert.AreEqual("23%", Text("lblGpsLoad"));
            // The time label is compared with the receiver's own UTC converted to local time, so
            // the assertion holds in any time zone.
            Assert.AreEqual(controller.myGpsReceiver.UTC.ToLocalTime().ToLongTimeString(), Text("lblGpsTime"));
            // currGpsSats is a private field of the window, read through reflection.
            Assert.AreEqual(new[] { 10, 8, 7, 5 }, Get<int[]>(main, "currGpsSats"));
            AssertColor(Green, Led(Get<PictureBox>(main, "pctGPS")));
        }

        [Test]
        public void GpsLedOrangeWithoutFixRedWithReceiverResetWhenDataStops()
        {
            // Zero latitude and longitude leave the receiver without a position, which the LED
            // shows as orange.
            SetDevice("gps.txt", "lat", "0");
            SetDevice("gps.txt", "lon", "0");
            Start();
            Tick();
            AssertColor(Orange, Led(Get<PictureBox>(main, "pctGPS")));

            File.Delete(Path.Combine(Home, "devices", "gps.txt"));
            // Backdating lastGpsInfoReceived by six seconds makes the next tick treat the data as
            // stopped, without the test waiting in real time.
            Set(main, "lastGpsInfoReceived", DateTime.Now.AddSeconds(-6));
            Tick();
            AssertColor(Red, Led(Get<PictureBox>(main, "pctGPS")));
            Assert.AreEqual("00:00:00", Text("lblGpsTime"));
            // The reset command is found in gps-commands.log, the command log of the GPS device
            // file.
            StringAssert.Contains("Reset Receiver", Read("devices", "gps-commands.log"));
        }

        [Test]
        public void GpsMissingLedGreyAndFifthReconnectTryShowsGpsError()
        {
            File.Delete(Path.Combine(Home, "devices", "gps.txt"));
            Start();
            Tick();
            // With no receiver file at all, the LED is grey rather than red.
            AssertColor(Grey, Led(Get<PictureBox>(main, "pctGPS")));
            // The first four connection checks show nothing, which ties the error to a later
            // attempt rather than to the first failure.
            for (int i = 0; i < 4; i++) Call(controller, "tmrGpsConnectionCheck_Tick", null, EventArgs.Empty);
            Assert.IsEmpty(Messages);
            for (int i = 0; i < 3; i++) Call(controller, "tmrGpsConnectionCheck_Tick", null, EventArgs.Empty);
            Assert.AreEqual(new[] { "No connection with the GPS receiver." }, Messages); // once, not on every tick
        }

        [Test]
        public void CorrectionsShownAndReceivedBaseLightsItsRow()
        {
            Start();
            Tick();
            // The second tick is the one that matches the received base to a grid row.
            Tick();
            Assert.AreEqual("12", Text("lblBaseID"));
            Assert.AreEqual("RTCMv3", Text("lblDiCoType"));
            Assert.AreEqual("1.52 km", Text("lblBaseline"));
            Assert.AreEqual("98%", Text("lblRatio"));
            Assert.AreEqual("1000", Text("lblReceived"));
            StringAssert.StartsWith("Correction age: 0 s", Text("lblDiffAge"));
            AssertColor(Green, Led(Get<PictureBox>(main, "pctBase")));
            // The Connected cell holds a state number: 1 with a green LED when the received ID and
            // baseline match the row, and 2 with orange when only the baseline matches.
            Assert.AreEqual(1, Row("Utrecht").Cells["Connected"].Value);
            AssertColor(Green, Led32(Row("Utrecht")));

            SetDevice("gps.txt", "baseId", "99"); // same baseline, other ID: dubious
            Tick();
            Assert.AreEqual(2, Row("Utrecht").Cells["Connected"].Value);
            AssertColor(Orange, Led32(Row("Utrecht")));
            // A base that is not being received shows red.
            AssertColor(Red, Led32(Row("Amersfoort")));
        }

        private static Color Led32(DataGridViewRow row)
        {
            // Samples one pixel of the LED bitmap stored in the ConnectedLed cell, as Led does for
            // picture boxes.
            return ((Bitmap)row.Cells["ConnectedLed"].Value).GetPixel(4, 4);
        }

        [Test]
        public void SatelModemFoundByPollingShowsLabelAndFieldStrength()
        {
            Start();
            // One poll finds the Satel, because satel.txt is present by default.
            PollRadio(1);
            Assert.AreEqual(RadioType.Satel, controller.myConnectedRadioType);
            Assert.AreEqual("SATEL", Text("lblRadio"));
            Assert.AreEqual(-82, controller.FieldStrength);
            // The Advanced button stays hidden with a Satel; the PDL test below expects it
            // visible.
            Assert.IsFalse(Get<Button>(main, "btnAdvanced").Visible);
            Tick();
            Get<Panel>(main, "pnlFieldStrength").Refresh();
            Assert.AreEqual("-82 dBm", Text("lblFieldStrength"));
        }

        [Test]
        public void PdlFoundWhenSatelMissingAndAdvancedShowsBaseManagerMessage()
        {
            File.Delete(Path.Combine(Home, "devices", "satel.txt"));
            File.WriteAllText(Path.Combine(Home, "devices", "pdl.txt"), "rssi=-105\n");
            Start();
            Set(controller, "modemResponseTime", DateTime.Now.AddSeconds(-11)); // the default Satel does not answer
            // Three polls are needed: the backdated response time first makes the Satel time out,
            // and the PDL, with an rssi of -105, is found after that.
            PollRadio(3);
            Assert.AreEqual("PDL", Text("lblRadio"));
            Assert.AreEqual(-105, controller.FieldStrength);
            Button advanced = Get<Button>(main, "btnAdvanced"), help = Get<Button>(main, "btnHelp"), connect = Get<Button>(main, "btnConnect");
            Assert.IsTrue(advanced.Visible);
            Assert.AreEqual(new SizeF(6F, 13F), main.CurrentAutoScaleDimensions); // fonts.conf: forms at their designed size
            // The Advanced button must lie fully on screen, share Help's left edge, and fit
            // between the bottom of Help and the top of Connect.
            Assert.IsTrue(Screen.GetBounds(main).Contains(advanced.RectangleToScreen(advanced.ClientRectangle)));
            Assert.AreEqual(help.Left, advanced.Left); // between Help and Connect, as designed
            Assert.That(advanced.Top, Is.InRange(help.Bottom, connect.Top - advanced.Height));
            Click(main, "btnAdvanced");
            // Clicking Advanced shows the msgBaseManager text in a message box, which
            // AnswerDialogs records.
            CollectionAssert.Contains(Messages, Controller.GetResourceString("msgBaseManager"));
        }

        [Test]
        public void ModemThatStopsAnsweringTimesOutAndTheOtherIsFoundInTurn()
        {
            Start();
            PollRadio(1);
            Assert.AreEqual("SATEL", Text("lblRadio"));
            // After the swap, the Satel port is closed and the PDL is reported instead.
            SwapModem("satel.txt", "pdl.txt", "rssi=-99");
            Assert.IsFalse(controller.mySatelRadio.IsOpen);
            Assert.AreEqual("PDL", Text("lblRadio"));
            SwapModem("pdl.txt", "satel.txt", "fieldstrength=-80");
            Assert.AreEqual("SATEL", Text("lblRadio"));
            Assert.AreEqual(-80, controller.FieldStrength);
            string log = Read("settings", "bm.log");
            StringAssert.Contains("Satel modem timeout (disconnect)", log);
            StringAssert.Contains("PDL modem timeout (disconnect)", log);

            // With HasPDL false the Satel is the only modem, so once its file is gone two polls
            // fall back to the generic RADIO label.
            controller.HasPDL = false; // no other modem to try
            File.Delete(Path.Combine(Home, "devices", "satel.txt"));
            Set(controller, "modemResponseTime", DateTime.Now.AddSeconds(-11));
            PollRadio(2);
            Assert.AreEqual("RADIO", Text("lblRadio"));
        }

        /// <summary>The modem that answers stops, the other one starts answering, and the radio timer finds it.</summary>
        private void SwapModem(string gone, string file, string line)
        {
            // Backdating modemResponseTime makes the answering modem time out at the next poll,
            // and the remaining polls find the other one.
            File.Delete(Path.Combine(Home, "devices", gone));
            File.WriteAllText(Path.Combine(Home, "devices", file), line + "\n");
            Set(controller, "modemResponseTime", DateTime.Now.AddSeconds(-11));
            PollRadio(3);
        }

        [Test]
        public void BaseListSortedByDistanceKeepsSelectionAndScrollWraps()
        {
            Start();
            Tick();
            // Rows are ordered by distance from the rover; Mobile shows '-' as its distance and is
            // listed first.
            Assert.AreEqual(new[] { "Mobile", "Utrecht", "Amersfoort" }, Names);
            Assert.AreEqual("-", Row("Mobile").Cells["Distance"].Value);
            Assert.AreEqual("1.52 km", Row("Utrecht").Cells["Distance"].Value);

            Select("Amersfoort");
            // Scrolling down from the last row wraps to the first, and scrolling up from there
            // wraps back.
            Click(main, "btnScrollDown");
            Assert.AreEqual("Mobile", Grid.SelectedRows[0].Cells["Name"].Value);
            Click(main, "btnScrollUp");
            Assert.AreEqual("Amersfoort", Grid.SelectedRows[0].Cells["Name"].Value);

            SetDevice("gps.txt", "lat", "52.15");  // the rover drives to Amersfoort
            SetDevice("gps.txt", "lon", "5.38");
            Tick();
            Select("Utrecht");
            // A resort only happens once lastSortAction is old enough, so it is backdated by 31 s;
            // the selection made before that tick must survive the resort.
            Set(main, "lastSortAction", DateTime.Now.AddSeconds(-31));
            Tick();
            Assert.AreEqual(new[] { "Mobile", "Amersfoort", "Utrecht" }, Names);
            Assert.AreEqual("Utrecht", Grid.SelectedRows[0].Cells["Name"].Value);
        }

        [Test]
        public void ScrollButtonsBringEachSelectedRowIntoViewAlsoOnWrapAround()
        {
            string bases = Path.Combine(Home, "settings", "basestations.xml");
            // Twelve extra bases, IDs 100 to 111, make the list longer than the visible part of
            // the grid, so the scroll buttons have to move the view.
            string more = string.Concat(Enumerable.Range(100, 12).Select(id => string.Format("<Basestation ID=\"{0}\"><Name>Extra{0}</Name>" +
                "<Visible>True</Visible><Location>0 0 0</Location><DicoType>3</DicoType><RadioType>1</RadioType><Frequency>438.1250</Frequency></Basestation>", id)));
            File.WriteAllText(bases, File.ReadAllText(bases).Replace("</basestations>", more + "</basestations>"));
            Start();
            Assert.Less(Grid.DisplayedRowCount(false), Grid.Rows.Count);
            // Each button is clicked one more time than there are rows, so each wrap-around is
            // passed, and after every click the selected row must lie fully inside the grid's
            // client area.
            foreach (string button in new[] { "btnScrollDown", "btnScrollUp" })
                for (int i = 0; i <= Grid.Rows.Count; i++)
                {
                    Click(main, button);
                    Rectangle shown = Grid.GetRowDisplayRectangle(Grid.SelectedRows[0].Index, false);
                    Assert.IsTrue(!shown.IsEmpty && Grid.ClientRectangle.Contains(shown), "{0} {1}: row {2} out of view", button, i, Grid.SelectedRows[0].Index);
                }
        }

        [Test]
        public void OneRowSelectedAfterStartBaseMatchAndResort()
        {
            Start();
            Tick();
            // After the first tick exactly one row is selected.
            Assert.AreEqual(1, Grid.SelectedRows.Count);
            Tick(); // the received base matches Utrecht
            Assert.AreEqual("Utrecht", Grid.SelectedRows.Cast<DataGridViewRow>().Single().Cells["Name"].Value);
            // A manual choice of Amersfoort must outlast the resort, even though the received base
            // matches Utrecht.
            Select("Amersfoort");
            Set(main, "lastSortAction", DateTime.Now.AddSeconds(-31));
            Tick();
            Assert.AreEqual("Amersfoort", Grid.SelectedRows.Cast<DataGridViewRow>().Single().Cells["Name"].Value);
        }

        [Test]
        public void AddBaseRefusesShortNameThenSavesToFileAndList()
        {
            Start();
            // This answers the form opened by btnAdd; the first Save with the two-letter name is
            // refused, keeps the form open and shows msgWrongValueBase.
            Answer(form =>
            {
                Get<TextBox>(form, "txtBaseId").Text = "5";
                Get<TextBox>(form, "txtLatitude").Text = "52.0300000";
                Get<TextBox>(form, "txtLongitude").Text = "5.1700000";
                Get<TextBox>(form, "txtFrequency").Text = "403.5000";
                Get<TextBox>(form, "txtName").Text = "Ho";
                Click(form, "btnSave");
                Assert.IsTrue(form.Visible);
                Get<TextBox>(form, "txtName").Text = "Houten";
                Click(form, "btnSave");
            });
            Click(main, "btnAdd");
            CollectionAssert.Contains(Messages, Controller.GetResourceString("msgWrongValueBase"));
            var xml = new System.Xml.XmlDocument();
            xml.LoadXml(Read("settings", "basestations.xml"));
            Assert.AreEqual("Houten", xml.SelectSingleNode("//Basestation[@ID='5']/Name").InnerText);
            // The location is saved as latitude and longitude with seven decimals and a height of
            // 0.000, separated by spaces.
            Assert.AreEqual("52.0300000 5.1700000 0.000", xml.SelectSingleNode("//Basestation[@ID='5']/Location").InnerText);
            CollectionAssert.Contains(Names, "Houten");
        }

        [Test]
        public void EditBaseSavesNewName()
        {
            Start();
            Select("Utrecht");
            Answer(form =>
            {
                // The first edit dialog only tries a short name and leaves through Exit, so
                // nothing may change.
                Get<TextBox>(form, "txtName").Text = "Ut";
                Click(form, "btnSave"); // refused: the name is too short
                Click(form, "btnExit");
            });
            Click(main, "btnEdit");
            Assert.IsTrue(controller.myBaseStations.Exists(b => b.Name == "Utrecht"));
            Answer(form =>
            {
                Assert.AreEqual("12", Get<TextBox>(form, "txtBaseId").Text);
                Get<TextBox>(form, "txtName").Text = "Utrecht-Noord";
                Click(form, "btnSave");
            });
            Click(main, "btnEdit");
            string xml = Read("settings", "basestations.xml");
            StringAssert.Contains("<Name>Utrecht-Noord</Name>", xml);
            StringAssert.DoesNotContain("<Name>Utrecht</Name>", xml);
            CollectionAssert.Contains(Names, "Utrecht-Noord");
        }

        [Test]
        public void DeleteBaseAfterConfirmation()
        {
            string bases = Path.Combine(Home, "settings", "basestations.xml");
            // Renaming Utrecht to a name containing an apostrophe checks that such a base can also
            // be found and deleted.
            File.WriteAllText(bases, File.ReadAllText(bases).Replace("<Name>Utrecht</Name>", "<Name>'t Goy</Name>"));
            Start();
            Select("Amersfoort");
            Click(main, "btnDelete");
            // AnswerDialogs answers the confirmation with OK, so the delete goes ahead.
            CollectionAssert.Contains(Messages, "Delete base station Amersfoort?");
            StringAssert.DoesNotContain("Amersfoort", Read("settings", "basestations.xml"));
            CollectionAssert.DoesNotContain(Names, "Amersfoort");
            // The shipped file holds four bases, so one delete leaves three.
            Assert.AreEqual(3, controller.myBaseStations.Count);

            Select("'t Goy");
            Click(main, "btnDelete");
            StringAssert.DoesNotContain("Goy", Read("settings", "basestations.xml"));
            Assert.AreEqual(2, controller.myBaseStations.Count);
        }

        [Test]
        public void BaseFieldEnteredWithNumericKeyboardClampedToMaximum()
        {
            // The base form is opened on its own, with a fresh Controller and no main window.
            controller = new Controller();
            var form = new frmBase(controller);
            form.Show();
            Answer(keyboard =>
            {
                // Types 300 on the keyboard that the Base ID field opens, then presses OK.
                foreach (string key in new[] { "3", "0", "0" }) KeyboardTests.Key(keyboard, key).PerformClick();
                KeyboardTests.OkButton(keyboard).PerformClick();
            });
            TextBox baseId = Get<TextBox>(form, "txtBaseId");
            // Calling txtKeyboard_Click with the text box as sender opens the keyboard for that
            // field.
            Call(form, "txtKeyboard_Click", baseId, EventArgs.Empty);
            Assert.AreEqual("254", baseId.Text); // CMR base IDs go up to 254
            form.Close();
        }

        [Test]
        public void ConnectProgramsSatelAndReceiverAndLightsRow()
        {
            Start();
            PollRadio(1);
            Tick();
            // The received base is made to look exactly like Amersfoort, ID 7 and its stored
            // baseline, written with the invariant culture so the decimal separator is a dot.
            float baseline = (float)controller.myBaseStations.Find(b => b.Name == "Amersfoort").Baseline;
            SetDevice("gps.txt", "baseId", "7");
            SetDevice("gps.txt", "baseline", baseline.ToString(System.Globalization.CultureInfo.InvariantCulture));
            // Update is called directly so the receiver holds the new values before Connect runs.
            controller.myGpsReceiver.Update();
            Select("Amersfoort");
            // The wait window enables OK when its checks end; the answer pumps messages while
            // waiting up to ten seconds for that, then waits a little longer before clicking.
            Answer(wait =>
            {
                Button ok = Get<Button>(wait, "btnOK");
                DateTime end = DateTime.Now.AddSeconds(10);
                while (!ok.Enabled && DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(50); }
                Thread.Sleep(600);
                ok.PerformClick();
            });
            Click(main, "btnConnect");

            // A successful connect shows in three places: the Satel file gets frequency, protocol
            // and channel spacing, the receiver gets a CMR correction command, and system.xml
            // records the input type.
            string satel = Read("devices", "satel.txt");
            StringAssert.Contains("frequency=403.5000", satel);
            StringAssert.Contains("protocol=TrimTalk", satel);
            StringAssert.Contains("channelspacing=ce25ChannelSpacing", satel);
            StringAssert.Contains("SetupDiffCorr COM2 CMR", Read("devices", "gps-commands.log"));
            StringAssert.Contains("<input_type>1</input_type>", Read("settings", "system.xml"));
            Assert.AreEqual(1, Row("Amersfoort").Cells["Connected"].Value);
            AssertColor(Green, Led32(Row("Amersfoort")));
        }

        [Test]
        public void OkDuringTheChecksEndsTheWaitAsDubiousWithoutHanging()
        {
            Start();
            PollRadio(1);
            Tick();
            // A frmWait that is built but not shown must keep its base ID picture; 300 ms gives
            // its worker time to reach it.
            var early = new frmWait(controller, 7, 0);
            Image shown = Get<PictureBox>(early, "pcbBaseId").Image;
            Thread.Sleep(300);
            Assert.AreSame(shown, Get<PictureBox>(early, "pcbBaseId").Image); // the worker leaves the window's pictures to its thread
            early.Show();
            early.Close();

            Select("Amersfoort"); // the receiver hears base 12, so the checks go on
            bool hung = false;
            // The answer enables OK early and clicks it while the worker is busy; a watchdog
            // thread records a hang and sets the wait's resetEvent if the click has not returned
            // within three seconds.
            Answer(wait =>
            {
                Get<Button>(wait, "btnOK").Enabled = true; // as after 25 s
                Thread.Sleep(700); // the window is busy while the worker shows its checks
                var clicked = new ManualResetEvent(false);
                new Thread(() => { if (!clicked.WaitOne(3000)) { hung = true; Get<AutoResetEvent>(wait, "resetEvent").Set(); } }).Start();
                Click(wait, "btnOK");
                clicked.Set();
            });
            Click(main, "btnConnect");
            Assert.IsFalse(hung);
            // Ending the checks early leaves the row in the dubious state 2.
            Assert.AreEqual(2, Row("Amersfoort").Cells["Connected"].Value);
        }

        [Test]
        public void ConnectRefusals()
        {
            // Four refusals in turn, each adding one message: no modem found yet, the base already
            // being received, a PDL set against Amersfoort giving msgTypeModemError, and a name no
            // row has, which leaves nothing selected.
            Start();
            Click(main, "btnConnect");
            PollRadio(1);
            Tick();
            Select("Utrecht");
            Click(main, "btnConnect");
            controller.myConnectedRadioType = RadioType.PDL;
            Select("Amersfoort");
            Click(main, "btnConnect");
            Select("none");
            Click(main, "btnConnect");
            Assert.AreEqual(Texts("msgNoModemConnection", "msgAlreadyConnected", "msgTypeModemError", "msgChoseBase"), Messages);
            StringAssert.DoesNotContain("Programming Satel", Read("settings", "bm.log")); // a refused connect stops there
        }

        [Test]
        public void CtrlConnectOpensSettingsAndSavesThem()
        {
            Start();
            // Holding Ctrl makes btnConnect open the settings form instead of connecting.
            SetControlKey(true);
            Assert.AreEqual(Keys.Control, Control.ModifierKeys);
            Answer(form =>
            {
                Get<CheckBox>(form, "chkPdl").Checked = false;
                Get<ComboBox>(form, "cmbDefaultRadio").SelectedIndex = 1;
                Get<ComboBox>(form, "cmbReceiverType").SelectedIndex = (int)ReceiverType.OEM628;
                Click(form, "btnSave");
            });
            Click(main, "btnConnect");
            SetControlKey(false);
            Assert.IsFalse(controller.HasPDL);
            Assert.AreEqual(RadioType.PDL, controller.DefaultRadio);
            string xml = Read("settings", "basestations.xml");
            StringAssert.Contains("<RadioType A=\"True\" B=\"False\" C=\"B\" />", xml);
            StringAssert.Contains("<ReceiverType>6</ReceiverType>", xml);
            controller.myGpsReceiverType = ReceiverType.AsteRx4;
            // LoadSettings reads the receiver type back from the saved file and replaces the
            // AsteRx4 set just before.
            Assert.IsTrue(controller.LoadSettings());
            Assert.AreEqual(ReceiverType.OEM628, controller.myGpsReceiverType);
        }

        private void BasicMode()
        {
            // Every 'false' in user.xml becomes 'true', which puts the program in basic mode.
            string user = Path.Combine(Home, "settings", "user.xml");
            File.WriteAllText(user, File.ReadAllText(user).Replace("false", "true"));
        }

        [Test]
        public void HelpIsShorterBy276InBasicMode()
        {
            BasicMode();
            Start();
            int height = 0;
            Answer(help => { height = help.Height; Click(help, "btnExit"); });
            Click(main, "btnHelp");
            // A non-basic frmHelp is built for comparison, so the expected height follows the
            // form's designed size.
            Assert.AreEqual(new frmHelp(false).Height - 276, height);
        }

        [Test]
        public void BasicModeHidesAddEditDelete()
        {
            BasicMode();
            Start();
            foreach (string button in new[] { "btnAdd", "btnEdit", "btnDelete" })
                Assert.IsFalse(Get<Button>(main, button).Visible, button);
        }

        [Test]
        public void ControllerMessagesShownOneAfterAnotherInStatusLine()
        {
            Start();
            controller.WriteToLogFile("first message");
            controller.WriteToLogFile("second message");
            var shown = new System.Collections.Generic.List<string>();
            // Up to 40 ticks, each with lastStatusCleared backdated so the status can move on at
            // once, collect each new status text until the second message has been shown and the
            // line is back to '-'.
            for (int i = 0; i < 40 && !(shown.Contains("second message") && Text("lblStatus") == "-"); i++)
            {
                Set(main, "lastStatusCleared", DateTime.Now.AddSeconds(-10));
                Call(main, "tmrInfo_Tick", null, EventArgs.Empty);
                if (shown.LastOrDefault() != Text("lblStatus")) shown.Add(Text("lblStatus"));
            }
            int first = shown.IndexOf("first message");
            Assert.That(first, Is.GreaterThanOrEqualTo(0));
            // The second message must follow the first directly, with no other text between them.
            Assert.AreEqual("second message", shown[first + 1]);
            Assert.AreEqual("-", shown.Last());
        }

        [Test]
        public void ExitClosesWindowDisconnectsDevicesAndClosesLog()
        {
            Start();
            PollRadio(1);
            Click(main, "btnExit");
            // After Exit the window may be disposed or only hidden; either counts as closed.
            Assert.IsTrue(main.IsDisposed || !main.Visible);
            Assert.IsFalse(controller.mySatelRadio.IsOpen);
            Assert.IsFalse(controller.myGpsReceiver.IsConnected);
            string log = Read("settings", "bm.log");
            StringAssert.Contains("Disconnect Satel modem", log);
            StringAssert.Contains("Disconnect GPS receiver", log);
            // Closing the log must be the last line written.
            StringAssert.EndsWith("Closing log file", log.TrimEnd());
        }

        [Test]
        public void TextsFromResourcesInEnglishWhenLanguageMissingOrLoaderUnreadable()
        {
            string loader = Path.Combine(Home, "settings", "loader.xml");
            // An unclosed loader element makes the loader file unreadable; a Controller created
            // and terminated at once reports that in a single message.
            File.WriteAllText(loader, "<loader>");
            new Controller().Terminate();
            StringAssert.StartsWith("Error loading settings file", Messages.Single());
            // A language the resources do not provide falls back to English.
            File.WriteAllText(loader, "<loader><language>NL</language></loader>");
            Start();
            Assert.AreEqual("en", controller.Language);
            Assert.AreEqual("GPS time:", Text("lblGpsTimeText"));
            Assert.AreEqual("Base ID:", Text("lblBaseIdText"));
            // An unknown resource key comes back unchanged as its own text.
            Assert.AreEqual("noSuchText", Controller.GetResourceString("noSuchText"));
        }
    }
}
