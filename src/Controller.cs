/*
 * Runs a base-station manager for a GPS receiver and one radio modem. The constructor opens a
 * size-capped log and picks a UI language. Initialize then reads the system, user and base-station
 * XML files, connects the GPS receiver, and only then connects the default radio modem. Two
 * WinForms timers watch the links: the GPS timer retries the receiver, and the radio timer polls
 * the active modem for field strength and falls back to the other modem type when its port closes.
 * ConnectToBase retunes the connected modem and the receiver's differential correction for a
 * chosen base, and Terminate stops the timers and disconnects before closing the log.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Sbg.Common;
using Sbg.Gps;


namespace BaseManager
{
    public class Controller
    {
        #region constants
        /// <summary>
        /// Joined to the user settings folder in the constructor to form the log path.
        /// </summary>
        private const string LOG_FILE = "bm.log";
        /// <summary>
        /// Checked only at startup: an existing log over this size is deleted before the writer
        /// opens, so the file can still grow past it during a run.
        /// </summary>
        private const int MAX_LOG_SIZE = 100000;    // [bytes] = 100 kB
        #endregion

        #region member variables
        /// <summary>
        /// Raised when polling first sees replies from a modem type, or with RadioType.None when no
        /// modem is left to try.
        /// </summary>
        public event RadioTypeChangedEventHandler RadioTypeChanged;
        /// <summary>
        /// Raised synchronously with every message passed to WriteToLogFile.
        /// </summary>
        public event StatusChangedEventHandler StatusChanged;

        /// <summary>
        /// Opened in append mode with AutoFlush, so each line reaches disk at once; Terminate
        /// closes it, and it must be the last step there.
        /// </summary>
        private readonly StreamWriter debugFile;
        /// <summary>
        /// Chosen by InitGpsReceiver from the receiver type and platform flags; an empty value
        /// means no supported receiver and also stops the timer from reconnecting.
        /// </summary>
        private string gpsPort;
        /// <summary>
        /// Counts GPS timer ticks that find the receiver disconnected; it is never reset, so the
        /// retries and the error dialog happen at most once per run.
        /// </summary>
        private int gpsConnectionTries;
        /// <summary>
        /// Holds the most recent dialog made by ShowMessageBox so Terminate can dispose it.
        /// </summary>
        private frmMessageBox messageBox;
        /// <summary>
        /// Selects which modem the radio timer polls; the poll methods change it when they fall
        /// back to the other modem or give up.
        /// </summary>
        private RadioType pollingRadio;
        /// <summary>
        /// Cycles 0..99; the poll that wraps it to 0 only sends a request and skips the reply and
        /// timeout checks.
        /// </summary>
        private int pollCounter;
        /// <summary>
        /// Last seen value of the modem's reply counter (cntFStrId or MsgCounter.getRSSI); a
        /// different value means a new reply arrived.
        /// </summary>
        private int prevModemResponse;
        /// <summary>
        /// Time of the last modem reply, compared with Constants.MODEM_TIMEOUT in seconds to detect
        /// a silent modem.
        /// </summary>
        private DateTime modemResponseTime;
        private System.Windows.Forms.Timer tmrGpsConnectionCheck;
        private System.Windows.Forms.Timer tmrRadioConnectionCheck;
        #endregion

        #region member properties
        /// <summary>
        /// Must be assigned before Initialize starts the modems, because polling and DataReceived
        /// set its BlinkRadioLed.
        /// </summary>
        public frmMain FMain { get; set; }
        public Satel mySatelRadio { get; private set; }
        public PDLConfig myPdlRadio { get; private set; }
        /// <summary>
        /// Set by polling once a modem replies; ConnectToBase chooses how to retune by this value.
        /// </summary>
        public RadioType myConnectedRadioType { get; set; }
        public GpsReceiver myGpsReceiver { get; private set; }
        public ReceiverType myGpsReceiverType { get; set; }
        public List<BaseStation> myBaseStations { get; set; }
        public string fileVersion { get; private set; }
        public int FieldStrength { get; private set; }
        public bool IsViper4 { get; private set; }
        public bool IsViper4Plus { get; private set; }
        /// <summary>
        /// Loaded from attribute A of RadioType in the base file; allows falling back to the Satel
        /// modem when the PDL port is closed.
        /// </summary>
        public bool HasSatel { get; set; }
        /// <summary>
        /// Loaded from attribute B; allows falling back to the PDL modem when the Satel port is
        /// closed.
        /// </summary>
        public bool HasPDL { get; set; }
        public bool BasicOpMode { get; set; }
        /// <summary>
        /// Loaded from attribute C: "A" gives Satel and any other text gives KDS; InitRadioModem
        /// tries this modem first.
        /// </summary>
        public RadioType DefaultRadio { get; set; }
        #endregion

        #region static properties
        /// <summary>
        /// Each read builds a new bold 11-point sans-serif Font.
        /// </summary>
        public static System.Drawing.Font StandardFont
        {
            get
            {
                return new System.Drawing.Font(new System.Drawing.FontFamily(System.Drawing.Text.GenericFontFamilies.SansSerif), 11, System.Drawing.FontStyle.Bold);
            }
        }
        /// <summary>
        /// Each read returns a new style object, so callers can change it without affecting other
        /// cells.
        /// </summary>
        public static DataGridViewCellStyle CellStyleDisconnected
        {
            get
            {
                return new DataGridViewCellStyle
                {
                    Font = StandardFont,
                    ForeColor = System.Drawing.Color.Black,
                    BackColor = System.Drawing.Color.Empty
                };
            }
        }
        public static DataGridViewCellStyle CellStyleConnected
        {
            get
            {
                return new DataGridViewCellStyle
                {
                    Font = StandardFont,
                    ForeColor = System.Drawing.Color.DarkGreen,
                    BackColor = System.Drawing.Color.LightGreen
                };
            }
        }
        #endregion

        #region language

        /// <summary>
        /// Static and set by the constructor; GetResourceString uses it for every lookup.
        /// </summary>
        private static CultureInfo CultureInfo;
        /// <summary>
        /// Stays null until a Controller is built, and until then GetResourceString returns keys
        /// untranslated.
        /// </summary>
        private static ResourceManager ResourceManager;
        /// <summary>
        /// Language code from loader.xml, or "en" when it has no resource folder or cannot be read.
        /// </summary>
        public string Language { get; set; }

        #endregion

        #region properties

        public static string Version
        {
            get
            {
                Version version = Assembly.GetExecutingAssembly().GetName().Version;
                return version.ToString(3);
            }
        }

        public bool HighResDevelopment = false;
        #endregion

        #region constructor
        /// <summary>
        /// Starts the log first, so later steps can write to it, then sets the culture and resource
        /// manager that ShowMessageBox translates with.
        /// </summary>
        public Controller()
        {
            string logFile = Path.Combine(SbgEnvironment.GetFolderPath(SbgEnvironment.SettingsFolder.User), LOG_FILE);
            FileInfo fileInfo = new FileInfo(logFile);
            // For example, a 150000-byte log is deleted and a new one starts, while a 90000-byte
            // log is appended to.
            if (fileInfo.Exists && fileInfo.Length > MAX_LOG_SIZE) fileInfo.Delete();
            debugFile = new StreamWriter(fileInfo.FullName, true) { AutoFlush = true };

            try
            {
                Language = GetSystemLanguage();
                string assemblyFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                // The folder name is the lowercased code, so "NL" from loader.xml needs an "nl"
                // folder beside the assembly.
                if (!Directory.Exists(Path.Combine(assemblyFolder, Language.ToLower())))
                {
                    Language = "en";
                }
            }
            catch (Exception e)
            {
                // This text is not translated, because the resource manager is only created after
                // this block.
                string message = string.Format("Error loading settings file: {0}", e.Message);
                frmMessageBox frmMessageBox = new frmMessageBox(message, MessageBoxButtons.OK, false);
                frmMessageBox.ShowDialog();
                Language = "en";
            }

            CultureInfo = new CultureInfo(Language);
            ResourceManager = new ResourceManager("BaseManager.Resources.AssemblyResources", Assembly.GetExecutingAssembly());
        }

        /// <summary>
        /// Returns "EN" when loader.xml is missing or has no loader/language node.
        /// </summary>
        private static string GetSystemLanguage()
        {
            string language = "EN";
            string file = SbgEnvironment.GetFolderPath(SbgEnvironment.SettingsFolder.Common) + "loader.xml";
            if (File.Exists(file))
            {
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.Load(file);
                XmlNode xmlNode = xmlDocument.SelectSingleNode("loader/language");
                if (xmlNode != null) language = xmlNode.InnerText;
            }
            return language;
        }

        #endregion

        /// <summary>
        /// Als base applicatie goed geinitialiseerd is wordt true geretourneerd.
        /// </summary>
        /// <returns></returns>
        public bool Initialize()
        {
            // Steps run in order and stop at the first failure; radio problems never change the
            // result, because InitRadioModem catches its own exceptions.
            bool success = LoadSettings();
            if (success)
            {
                success = InitGpsReceiver();
                if (success)
                {
                    InitRadioModem();
                }
            }
            return success;
        }

        /// <summary>
        /// Programataure afsluiten en alle verbindingen netjes verbreken.
        /// </summary>
        public void Terminate()
        {
            // Timers stop before the disconnects, so no tick can poll or reconnect a device while
            // it is being closed.
            WriteToLogFile("Terminate application");

            if (messageBox != null) messageBox.Dispose();
            if (tmrGpsConnectionCheck != null) tmrGpsConnectionCheck.Stop();
            if (tmrRadioConnectionCheck != null) tmrRadioConnectionCheck.Stop();

            if (mySatelRadio != null && mySatelRadio.IsOpen)
            {
                WriteToLogFile("Disconnect Satel modem");
                mySatelRadio.Disconnect();
            }
            if (myPdlRadio != null && myPdlRadio.IsOpen)
            {
                WriteToLogFile("Disconnect PDL modem");
                myPdlRadio.Disconnect();
            }
            if (myGpsReceiver != null)
            {
                WriteToLogFile("Disconnect GPS receiver");
                myGpsReceiver.Disconnect();
            }

            WriteToLogFile("Closing log file");
            // Closed last so every disconnect step above can still be logged.
            debugFile.Close();
        }

        public bool LoadSettings()
        {
            WriteToLogFile("Loading settings");
            // Set before any reading, so it stays true when the method returns early or throws
            // before the user file is read.
            BasicOpMode = true;

            // Check basestations file
            if (!File.Exists(SbgEnvironment.GetPath(SbgEnvironment.SpecialFiles.GeneratedBaseXml)))
            {
                WriteToLogFile("File basestations.xml not found");
                ShowMessageBox("msgNoBaseXml", MessageBoxButtons.OK, false);
                return false;
            }

            XmlDocument xmlDocument = new XmlDocument();

            // Load system settings
            xmlDocument.Load(SbgEnvironment.GetPath(SbgEnvironment.SpecialFiles.System));
            // Stored as a number in the system file; a missing node makes InnerText throw, and the
            // exception leaves LoadSettings and Initialize.
            myGpsReceiverType = (ReceiverType)Convert.ToInt16(xmlDocument.SelectSingleNode("//settings/system/gps/type").InnerText);
            // Accepts exactly the seven receiver types that InitGpsReceiver can build.
            if (myGpsReceiverType != ReceiverType.AsteRx2 && myGpsReceiverType != ReceiverType.AsteRx2eH && myGpsReceiverType != ReceiverType.AsteRx2eL && myGpsReceiverType != ReceiverType.AsteRx4
                && myGpsReceiverType != ReceiverType.AsteRx2e && myGpsReceiverType != ReceiverType.PolaRx2eH && myGpsReceiverType != ReceiverType.OEM628)
            {
                ShowMessageBox("msgGpsRecieverError", MessageBoxButtons.OK, false);
                return false;
            }
            CanManufacturer can = (CanManufacturer)Convert.ToInt16(xmlDocument.SelectSingleNode("//settings/system/can").InnerText);
            // The CAN value sets at most one of the two platform flags, and these flags choose the
            // serial ports for the receiver and the modems.
            IsViper4 = (can == CanManufacturer.Viper4);
            IsViper4Plus = (can == CanManufacturer.Viper4Plus);

            // Load user settings
            xmlDocument.Load(SbgEnvironment.GetPath(SbgEnvironment.SpecialFiles.User));
            BasicOpMode = bool.Parse(xmlDocument.SelectSingleNode("//settings/user/basic_opmode").InnerText);

            // Load base settings
            xmlDocument.Load(SbgEnvironment.GetPath(SbgEnvironment.SpecialFiles.GeneratedBaseXml));
            fileVersion = xmlDocument.SelectSingleNode("//doc/@version").InnerText;
            HasSatel = bool.Parse(xmlDocument.SelectSingleNode("//settings/RadioType/@A").InnerText);
            HasPDL = bool.Parse(xmlDocument.SelectSingleNode("//settings/RadioType/@B").InnerText);
            String strDefaultRadio = xmlDocument.SelectSingleNode("//settings/RadioType/@C").InnerText;
            // For example, C="B" or any text other than "A" makes the PDL (KDS) modem the default.
            DefaultRadio = strDefaultRadio.Equals("A") ? RadioType.Satel : RadioType.KDS;
            myBaseStations = new List<BaseStation>();
            XmlNode xmlNode = xmlDocument.SelectSingleNode("//basestations");
            // Each child of basestations is parsed into a BaseStation, and the list is rebuilt
            // from scratch on every load.
            foreach (XmlElement e in xmlNode)
            {
                BaseStation base_ = new BaseStation();
                base_.FromXmlElement(e);
                myBaseStations.Add(base_);
            }
            return true;
        }

        /// <summary>
        /// A base matches only when both ID and name are equal; with no match it returns false
        /// without a message, and any exception is shown, logged and also gives false.
        /// </summary>
        public bool ConnectToBase(int baseId, string baseName)
        {
            try
            {
                BaseStation baseStation = null;
                foreach (BaseStation b in myBaseStations)
                {
                    if (b.ID == baseId && baseName.Equals(b.Name))
                    {
                        baseStation = b;
                        break;
                    }
                }

                if (baseStation != null)
                {
                    // Only this one mismatch is refused: a Satel base while the PDL (KDS) modem is
                    // connected.
                    if (baseStation.IsSatel && myConnectedRadioType == RadioType.KDS)
                    {
                        WriteToLogFile(string.Format("User tries to connect to a {0} modem", baseStation.RadioType));
                        ShowMessageBox("msgTypeModemError", MessageBoxButtons.OK, false);
                        return false;
                    }

                    // De instellingen om de verbinding te maken worden berekend
                    WriteToLogFile(string.Format("Connecting to base {0} - {1:F2}m", baseStation.Name, baseStation.Baseline));
                    // When no modem is connected, no modem settings change, but the receiver is
                    // still reconfigured below.
                    switch (myConnectedRadioType)
                    {
                        case RadioType.Satel:
                        case RadioType.Wineman:
                            // Sends settings one at a time with 100 ms pauses between the
                            // commands.
                            mySatelRadio.ChannelSpacing = SatelChannelSpacing.ce12ChannelSpacing;
                            Thread.Sleep(100);
                            WriteToLogFile(string.Format("Change Satel frequency: {0:F4}MHz", baseStation.Frequency));
                            // The frequency is written with four decimals, e.g. 438.125 becomes
                            // "438.1250".
                            mySatelRadio.Frequency = baseStation.Frequency.ToString("F4");
                            Thread.Sleep(100);
                            WriteToLogFile(string.Format("Change Satel protocol: " + baseStation.SatelProtocol));
                            mySatelRadio.Protocol = baseStation.SatelProtocol;
                            Thread.Sleep(100);
                            WriteToLogFile(string.Format("Change Satel Channel spacing: " + baseStation.LinkSpeed));
                            // A link speed of 4800 selects ce12ChannelSpacing; any other value,
                            // such as 9600, selects ce25ChannelSpacing.
                            mySatelRadio.ChannelSpacing = baseStation.LinkSpeed == 4800 ? SatelChannelSpacing.ce12ChannelSpacing : SatelChannelSpacing.ce25ChannelSpacing;
                            break;
                        case RadioType.KDS:
                            // Stops polling while the modem is reprogrammed; it restarts below
                            // with modemResponseTime reset, so the time spent programming does not
                            // count toward the timeout.
                            tmrRadioConnectionCheck.Stop();
                            if (myPdlRadio.Protocol != baseStation.PdlProtocol)
                            {
                                myPdlRadio.Protocol = baseStation.PdlProtocol;
                                WriteToLogFile(string.Format("Changing PDL protocol: {0}", baseStation.PdlProtocol));
                                // The dialog has a timeout and no buttons, and it blocks until it
                                // closes.
                                ShowMessageBox("msgChangingProtocol", MessageBoxButtons.OK, true, 4);
                                // Switching to plain PDL protocol also turns scrambling off; other
                                // protocols leave scrambling as it was.
                                if (baseStation.PdlProtocol == PdlProtocol.PDL)
                                {
                                    myPdlRadio.Scrambling = false;
                                    WriteToLogFile("Disable scrambling");
                                }
                            }
                            myPdlRadio.Channel = (byte)baseStation.Channel;
                            WriteToLogFile(string.Format("Changing PDL shannel: {0}", baseStation.Channel));
                            WriteToLogFile("Programming PDL...");
                            myPdlRadio.Program();
                            ShowMessageBox("msgModemSettingsSaved", MessageBoxButtons.OK, true, 4);
                            // Puts the modem back in command mode, as ConnectToPdlModem does, so
                            // RSSI requests work again.
                            myPdlRadio.CommandMode = true;
                            WriteToLogFile("Going into Command Mode...");
                            modemResponseTime = DateTime.Now;
                            tmrRadioConnectionCheck.Start();
                            break;
                    }

                    // Changing differential correction type
                    if (myGpsReceiver.Base.DiffCorrType != baseStation.DiCo)
                    {
                        // Output messages are stopped while the receiver is reconfigured, then the
                        // new setup is saved and messages are turned back on.
                        myGpsReceiver.DisableMessages();
                        myGpsReceiver.SetupMaxDiffAge(Constants.MAX_DIFF_AGE);
                        myGpsReceiver.SetupDiffCorr(Constants.PORT_DICO_IN, baseStation.DiCo);
                        myGpsReceiver.SaveCurrentConfiguration();
                        myGpsReceiver.EnableMessages();
                        WriteToLogFile(string.Format("Changed GPS diff. corr. type: {0}", baseStation.DiCo));
                    }
                    else
                    {
                        WriteToLogFile("No need to change GPS diff. corr. type");
                    }
                    // The system file is updated even when the receiver already had this
                    // correction type.
                    UpdateSystemDiCo(baseStation.DiCo);
                    return true;
                }
            }
            catch (Exception e)
            {
                // Exception text is not a resource key, so GetResourceString returns it unchanged.
                ShowMessageBox(e.Message, MessageBoxButtons.OK, false);
                WriteToLogFile("Failed to connect to base: " + e.Message);
            }
            return false;
        }

        /// <summary>
        /// Writes each message to the console, to the log file with date and time, and to
        /// StatusChanged handlers.
        /// </summary>
        public void WriteToLogFile(string message)
        {
            Console.WriteLine(message);
            debugFile.WriteLine("{0} {1} : {2}", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), message);
            if (StatusChanged != null) StatusChanged(message);
        }

        /// <summary>
        /// message is a resource key or plain text. With timeOut 0 it shows a modal dialog and
        /// returns the user's choice; with any other value it shows a timed dialog and always
        /// returns OK.
        /// </summary>
        public DialogResult ShowMessageBox(string message, MessageBoxButtons buttons, bool hideButtons = false, int timeOut = 0)
        {
            // lokalisatie
            string translatedMessage = GetResourceString(message);

            WriteToLogFile("Onscreen message: " + translatedMessage);
            if (timeOut == 0)
            {
                using (messageBox = new frmMessageBox(translatedMessage, buttons, hideButtons))
                    return messageBox.ShowDialog();
            }
            else
            {
                using (messageBox = new frmMessageBox(translatedMessage, timeOut))
                    messageBox.ShowDialog();
                return DialogResult.OK;
            }
        }

        /// <summary>
        /// Writes the in-memory base list back to the base file; nothing happens when the file is
        /// missing.
        /// </summary>
        public void UpdateBaseStations()
        {
            if (!File.Exists(SbgEnvironment.GetPath(SbgEnvironment.SpecialFiles.GeneratedBaseXml))) return;

            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.Load(SbgEnvironment.GetPath(SbgEnvironment.SpecialFiles.GeneratedBaseXml));
            XmlNode node = xmlDocument.SelectSingleNode("//basestations");
            // RemoveAll drops every child and attribute of the basestations element before the
            // current list is appended.
            node.RemoveAll();
            foreach (BaseStation baseStation in myBaseStations)
            {
                node.AppendChild(baseStation.ToXmlElement(xmlDocument));
            }
            xmlDocument.Save(SbgEnvironment.GetPath(SbgEnvironment.SpecialFiles.GeneratedBaseXml));
        }

        /// <summary>
        /// Writes the receiver type and radio options to the base file, then writes the receiver
        /// type to the system file as well, which is the one LoadSettings reads it from.
        /// </summary>
        public void UpdateSettings()
        {
            if (!File.Exists(SbgEnvironment.GetPath(SbgEnvironment.SpecialFiles.GeneratedBaseXml))) return;

            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.Load(SbgEnvironment.GetPath(SbgEnvironment.SpecialFiles.GeneratedBaseXml));
            xmlDocument.SelectSingleNode("//settings/ReceiverType").InnerText = ((int)myGpsReceiverType).ToString();
            xmlDocument.SelectSingleNode("//settings/RadioType/@A").InnerText = HasSatel.ToString();
            xmlDocument.SelectSingleNode("//settings/RadioType/@B").InnerText = HasPDL.ToString();
            // Any DefaultRadio other than Satel or KDS leaves attribute C unchanged.
            switch (DefaultRadio)
            {
                case RadioType.Satel:
                    xmlDocument.SelectSingleNode("//settings/RadioType/@C").InnerText = "A";
                    break;
                case RadioType.KDS:
                    xmlDocument.SelectSingleNode("//settings/RadioType/@C").InnerText = "B";
                    break;
            }
            xmlDocument.Save(SbgEnvironment.GetPath(SbgEnvironment.SpecialFiles.GeneratedBaseXml));

            xmlDocument.Load(SbgEnvironment.GetPath(SbgEnvironment.SpecialFiles.System));
            xmlDocument.SelectSingleNode("//settings/system/gps/type").InnerText = ((int)myGpsReceiverType).ToString();
            xmlDocument.Save(SbgEnvironment.GetPath(SbgEnvironment.SpecialFiles.System));
        }

        public void UpdateSystemDiCo(DiffCorrType diCo)
        {
            string systemFilePath = SbgEnvironment.GetPath(SbgEnvironment.SpecialFiles.System);
            if (!File.Exists(systemFilePath)) return;

            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.Load(systemFilePath);
            WriteToLogFile("Update dico type in system.xml: " + diCo);
            // Format "D" writes the enum's numeric value rather than its name.
            xmlDocument.SelectSingleNode("//settings/system/gps/radio/input_type").InnerText = diCo.ToString("D");
            xmlDocument.Save(systemFilePath);
        }

        #region privates

        /// <summary>
        /// AsteRx types use COM1 on Viper4, /dev/ttymxc2 on Viper4Plus and COM5 otherwise; the
        /// correction port is COM1 on either Viper platform and USB1 otherwise.
        /// </summary>
        private bool InitGpsReceiver()
        {
            WriteToLogFile("Initializing GPS receiver");

            string path = SbgEnvironment.GetFolderPath(SbgEnvironment.DiagnosticFolder.GpsReceiver);
            switch (myGpsReceiverType)
            {
                case ReceiverType.AsteRx2:
                case ReceiverType.AsteRx2e:
                case ReceiverType.AsteRx2eH:
                case ReceiverType.AsteRx4:
                case ReceiverType.AsteRx2eL:
                    gpsPort = IsViper4 ? "COM1" : "COM5";
                    gpsPort = IsViper4Plus ? "/dev/ttymxc2" : gpsPort;
                    string corrPort = (IsViper4 || IsViper4Plus) ? "COM1" : "USB1";
                    myGpsReceiver = new AsteRx(path, corrPort, false, PositionFixMode.Fix3D);
                    WriteToLogFile("Connecting to AsteRx2/AsteRx2e/AsteRx2eH/AsteRx2eL/AsteRx4");
                    break;

                case ReceiverType.PolaRx2eH:
                    myGpsReceiver = new PolaRx(path, false);
                    gpsPort = "COM2";
                    WriteToLogFile("Connecting to PolaRx2/PolaRx2eH");
                    break;

                case ReceiverType.OEM628:
                    myGpsReceiver = new OEM628(path, false);
                    gpsPort = "COM1";
                    WriteToLogFile("Connecting to OEM628");
                    break;

                default:
                    gpsPort = "";
                    WriteToLogFile("Invalid type of GPS receiver");
                    break;
            }

            // An unsupported receiver type gives an empty port, and the method returns false
            // before trying to connect.
            if (string.IsNullOrEmpty(gpsPort)) return false;

            try
            {
                myGpsReceiver.Port = gpsPort;
                // The timer tick reconnects with the same port and baud rate.
                myGpsReceiver.Baudrate = 115200;
                myGpsReceiver.Connect();
                myGpsReceiver.EnableMessages();
                // Started even after a successful connect; its first tick sees the receiver
                // connected, stops the timer and sets up GPIO on Viper platforms.
                tmrGpsConnectionCheck = new System.Windows.Forms.Timer();
                tmrGpsConnectionCheck.Tick += new EventHandler(tmrGpsConnectionCheck_Tick);
                tmrGpsConnectionCheck.Interval = 1000;
                tmrGpsConnectionCheck.Start();
                return true;
            }
            catch (Exception e)
            {
                WriteToLogFile("Connection with GPS receiver failed: " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Builds both modem objects whatever the default is, so either can be used when polling
        /// falls back; both report data to DataReceived to blink the LED.
        /// </summary>
        private void InitRadioModem()
        {
            mySatelRadio = new Satel();
            mySatelRadio.DataReceived += DataReceived;

            myPdlRadio = new PDLConfig(null);
            myPdlRadio.DataReceived += DataReceived;

            try
            {
                switch (DefaultRadio)
                {
                    case RadioType.Satel:
                        ConnectToSatelModem();
                        break;
                    case RadioType.KDS:
                        ConnectToPdlModem();
                        break;
                }

                WriteToLogFile("Start checking modem connection...");
                // Polls every 2 s; it is not created when connecting the default modem throws.
                tmrRadioConnectionCheck = new System.Windows.Forms.Timer();
                tmrRadioConnectionCheck.Tick += new EventHandler(tmrRadioConnectionCheck_Tick);
                tmrRadioConnectionCheck.Interval = 2000;
                tmrRadioConnectionCheck.Start();
            }
            catch (Exception e)
            {
                WriteToLogFile("Connection failed: " + e.Message);
            }
        }

        private void ConnectToSatelModem()
        {
            // The port is COM5 on Viper4, /dev/ttyUSB1 on Viper4Plus and COM3 otherwise, at 19200
            // baud.
            string port = IsViper4 ? "COM5" : "COM3";
            port = IsViper4Plus ? "/dev/ttyUSB1" : port;
            WriteToLogFile(string.Format("Connecting with Satel modem on {0}...", port));
            pollingRadio = RadioType.Satel;
            mySatelRadio.Connect(port, 19200);
            // Reply counters and timestamps are reset, so the first poll does not read stale
            // values from the previous modem as a new reply.
            mySatelRadio.cntFStrId = 0;
            FieldStrength = 0;
            pollCounter = 0;
            prevModemResponse = 0;
            modemResponseTime = DateTime.Now;
            PollSatelModem();
        }

        private void ConnectToPdlModem()
        {
            string port = IsViper4 ? "COM5" : "COM3";
            port = IsViper4Plus ? "/dev/ttyUSB1" : port;
            WriteToLogFile("Connecting with PDL modem...");
            pollingRadio = RadioType.KDS;
            myPdlRadio.Connect(port, 19200);
            WriteToLogFile("Going into Command Mode...");
            // Automatic RSSI requests are turned off because each poll calls RequestRSSI itself.
            myPdlRadio.AutoRequestRSSI = false;
            myPdlRadio.CommandMode = true;
            myPdlRadio.MsgCounter.getRSSI = 0;
            FieldStrength = 0;
            pollCounter = 0;
            prevModemResponse = 0;
            modemResponseTime = DateTime.Now;
            PollPdlModem();
        }

        /// <summary>
        /// When the PDL port is closed, it switches to the Satel modem if one is configured;
        /// otherwise it sets both radio states to None and raises RadioTypeChanged.
        /// </summary>
        private void PollPdlModem()
        {
            if (!myPdlRadio.IsOpen)
            {
                if (HasSatel)
                {
                    ConnectToSatelModem();
                }
                else
                {
                    pollingRadio = RadioType.None;
                    myConnectedRadioType = RadioType.None;
                    if (RadioTypeChanged != null) RadioTypeChanged(RadioType.None);
                }
            }
            else
            {
                myPdlRadio.RequestRSSI();
                // For example, poll 100 wraps pollCounter from 99 to 0, so only the request is
                // sent on that tick.
                pollCounter = (pollCounter + 1) % 100;
                if (pollCounter > 0)
                {
                    if (prevModemResponse != myPdlRadio.MsgCounter.getRSSI)
                    {
                        FieldStrength = myPdlRadio.SignalStrength;
                        prevModemResponse = myPdlRadio.MsgCounter.getRSSI;
                        modemResponseTime = DateTime.Now;
                        FMain.BlinkRadioLed = true;
                    }

                    // The first reply sets the connected type to KDS, and the event fires only
                    // when the type actually changes.
                    if (myPdlRadio.MsgCounter.getRSSI != 0 && myConnectedRadioType != RadioType.KDS)
                    {
                        myConnectedRadioType = RadioType.KDS;
                        if (RadioTypeChanged != null) RadioTypeChanged(RadioType.KDS);
                    }

                    // After more than MODEM_TIMEOUT seconds without a new reply the port is
                    // closed, so the next poll takes the closed-port branch and falls back.
                    if ((DateTime.Now - modemResponseTime).TotalSeconds > Constants.MODEM_TIMEOUT)
                    {
                        myPdlRadio.Disconnect();
                        WriteToLogFile("PDL modem timeout (disconnect)");
                    }
                }
            }
        }

        private void PollSatelModem()
        {
            // Mirrors PollPdlModem, with the Satel field-strength counter in place of the RSSI
            // counter.
            if (!mySatelRadio.IsOpen)
            {
                if (HasPDL)
                {
                    ConnectToPdlModem();
                }
                else
                {
                    pollingRadio = RadioType.None;
                    myConnectedRadioType = RadioType.None;
                    if (RadioTypeChanged != null) RadioTypeChanged(RadioType.None);
                }
            }
            else
            {
                mySatelRadio.RequestFieldStrength();
                pollCounter = (pollCounter + 1) % 100;
                if (pollCounter > 0)
                {
                    if (prevModemResponse != mySatelRadio.cntFStrId)
                    {
                        string fieldStr = mySatelRadio.FieldStrength;
                        if (!string.IsNullOrEmpty(fieldStr))
                        {
                            try
                            {
                                // Drops the last four characters before parsing, e.g. a
                                // 7-character reading leaves 3 characters; a short or non-numeric
                                // string is only logged and keeps the previous FieldStrength.
                                fieldStr = fieldStr.Remove(fieldStr.Length - 4);
                                FieldStrength = int.Parse(fieldStr);
                            }
                            catch (Exception) { WriteToLogFile("Fout bij het parsen van FieldStrength (Satel)"); }
                        }
                        // Recorded even when parsing failed, so the reply still resets the
                        // timeout.
                        prevModemResponse = mySatelRadio.cntFStrId;
                        modemResponseTime = DateTime.Now;
                        FMain.BlinkRadioLed = true;
                    }

                    if (mySatelRadio.cntFStrId != 0 && myConnectedRadioType != RadioType.Satel)
                    {
                        myConnectedRadioType = RadioType.Satel;
                        if (RadioTypeChanged != null) RadioTypeChanged(RadioType.Satel);
                    }

                    if ((DateTime.Now - modemResponseTime).TotalSeconds > Constants.MODEM_TIMEOUT)
                    {
                        mySatelRadio.Disconnect();
                        WriteToLogFile("Satel modem timeout (disconnect)");
                    }
                }
            }
        }

        /// <summary>
        /// While the receiver is disconnected, ticks 1 to 4 try to reconnect, tick 5 shows the
        /// error once, and later ticks only count; once connected the timer stops.
        /// </summary>
        private void tmrGpsConnectionCheck_Tick(object sender, EventArgs e)
        {
            if (!myGpsReceiver.IsConnected)
            {
                gpsConnectionTries++;

                if (gpsConnectionTries < 5)
                {
                    if (!string.IsNullOrEmpty(gpsPort))
                    {
                        try
                        {
                            myGpsReceiver.Port = gpsPort;
                            myGpsReceiver.Baudrate = 115200;
                            myGpsReceiver.Connect();
                            myGpsReceiver.EnableMessages();
                        }
                        catch (Exception ex)
                        {
                            WriteToLogFile("Connection with GPS receiver failed: " + ex.Message);
                        }
                    }
                }
                else if (gpsConnectionTries == 5)
                {
                    ShowMessageBox("msgGpsError", MessageBoxButtons.OK, false);
                }
            }
            else
            {
                tmrGpsConnectionCheck.Stop();
                if (IsViper4 || IsViper4Plus)
                {
                    WriteToLogFile("Enable GPIO1 on AsteRx4");
                    // Sends this command string to the receiver once the link is up on either
                    // Viper platform.
                    myGpsReceiver.Send("sgpf,GP1,Output,LevelHigh");
                }
            }
        }

        /// <summary>
        /// Both checks run in order, so if polling Satel switches pollingRadio to KDS, the PDL
        /// modem is polled in the same tick; exceptions are logged and the timer keeps running.
        /// </summary>
        private void tmrRadioConnectionCheck_Tick(object sender, EventArgs e)
        {
            try
            {
                if (pollingRadio == RadioType.Satel) PollSatelModem();
                if (pollingRadio == RadioType.KDS) PollPdlModem();
            }
            catch (Exception ex)
            {
                WriteToLogFile("Connection failed: " + ex.Message);
            }
        }

        private void DataReceived()
        {
            FMain.BlinkRadioLed = true;
        }
        #endregion

        #region statics
        /// <summary>
        /// Looks up the embedded resource "BaseManager.Resources." plus the given name; it returns
        /// null when no such resource exists, and any error while building the bitmap becomes an
        /// ArgumentException.
        /// </summary>
        public static System.Drawing.Bitmap GetResourceBitmap(string resourceName)
        {
            try
            {
                var img = Assembly.GetExecutingAssembly().GetManifestResourceStream(string.Format("BaseManager.Resources.{0}", resourceName));
                if (img != null) return new System.Drawing.Bitmap(img);
            }
            catch
            {
                throw new ArgumentException("Bitmap not found");
            }
            return null;
        }

        /// <summary>
        /// Returns the translation in the current culture, or the input itself when there is no
        /// resource manager, the key is empty, the lookup throws, or the result is empty, so plain
        /// text passes through unchanged.
        /// </summary>
        public static string GetResourceString(string resourceName)
        {
            if (ResourceManager != null)
            {
                if (resourceName != "")
                {
                    try
                    {
                        string message = ResourceManager.GetString(resourceName, CultureInfo);
                        if (!string.IsNullOrEmpty(message)) return message;
                    }
                    catch (Exception)
                    {
                        Console.WriteLine("Failed to get language resource: " + resourceName);
                    }
                }
            }
            return resourceName;
        }

        #endregion
    }

}
