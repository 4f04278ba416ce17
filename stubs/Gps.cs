// Stand-in for the maker's library Sbg.Gps and the GPS receivers behind it (not to be had).
// No protocol: the receiver's state is read from gps.txt (key=value lines) in the folder given
// to the constructor, and each configuration command is appended to gps-commands.log there.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Sbg.Common;
using Sbg.Crs;

namespace Sbg.Gps
{
    public delegate void GpsModeChangedEventHandler(SolutionType mode, AntennaType antenna);

    public struct GeoPosition { public double lat, lon, alt; }

    public struct MainInfo { public int TOW; public GeoPosition geoPos; public SolutionType Mode; }

    public struct SatelliteInfo { public int gpsAvail, gpsUsed, gloAvail, gloUsed; }

    public struct BaseInfo
    {
        public int TOW;
        public int BaseID;
        public float BaseLine;
        public DiffCorrType DiffCorrType;
        public int DiffCorrAccepted;
        public int DiffCorrReceived;
        public float DiffCorrAge;
    }

    public class GpsReceiver
    {
        private readonly string folder;
        private DateTime connectTime;

        public MainInfo Main;
        public SatelliteInfo Sats_Main;
        public BaseInfo Base;

        public event GpsModeChangedEventHandler GpsModeChanged;

        public string Port { get; set; }
        public int Baudrate { get; set; }
        public bool IsConnected { get; private set; }
        public double CPULoad { get; private set; }

        /// <summary>Start of this GPS week plus the time of week.</summary>
        public DateTime UTC
        {
            get
            {
                DateTime today = DateTime.UtcNow.Date;
                return DateTime.SpecifyKind(today.AddDays(-(int)today.DayOfWeek).AddSeconds(Main.TOW), DateTimeKind.Utc);
            }
        }

        protected GpsReceiver(string folder)
        {
            this.folder = folder;
        }

        private string DataFile { get { return Path.Combine(folder, "gps.txt"); } }

        public void Connect()
        {
            IsConnected = File.Exists(DataFile);
            connectTime = DateTime.Now;
        }

        public void Disconnect()
        {
            IsConnected = false;
        }

        /// <summary>Takes in the receiver's latest data; while gps.txt is gone no data comes and the last values stay.</summary>
        public void Update()
        {
            if (!IsConnected || !File.Exists(DataFile)) return;
            Dictionary<string, string> values = DeviceFile.Read(DataFile);
            int seconds = (int)(DateTime.Now - connectTime).TotalSeconds;

            Main.TOW = TimeOfWeek(values, "tow", seconds);
            Main.geoPos.lat = Number(values, "lat") * CrsDefs.DEG_2_RAD;
            Main.geoPos.lon = Number(values, "lon") * CrsDefs.DEG_2_RAD;
            Main.geoPos.alt = Number(values, "alt");
            CPULoad = Number(values, "cpu");
            Sats_Main.gpsAvail = (int)Number(values, "gpsAvail");
            Sats_Main.gpsUsed = (int)Number(values, "gpsUsed");
            Sats_Main.gloAvail = (int)Number(values, "gloAvail");
            Sats_Main.gloUsed = (int)Number(values, "gloUsed");

            Base.TOW = TimeOfWeek(values, "baseTow", seconds);
            Base.BaseID = (int)Number(values, "baseId");
            Base.BaseLine = (float)Number(values, "baseline");
            Base.DiffCorrType = Name(values, "diffCorrType", DiffCorrType.DifferentialPseudorange);
            Base.DiffCorrAccepted = (int)Number(values, "accepted");
            Base.DiffCorrReceived = (int)Number(values, "received");

            SolutionType mode = Name(values, "mode", SolutionType.Invalid);
            if (mode != Main.Mode)
            {
                Main.Mode = mode;
                if (GpsModeChanged != null) GpsModeChanged(mode, AntennaType.Main);
            }
        }

        public void EnableMessages() { Command("EnableMessages"); }
        public void DisableMessages() { Command("DisableMessages"); }
        public void SetupMaxDiffAge(int seconds) { Command("SetupMaxDiffAge " + seconds); }
        public void SetupDiffCorr(string port, DiffCorrType type) { Command(string.Format("SetupDiffCorr {0} {1}", port, type)); }
        public void SaveCurrentConfiguration() { Command("SaveCurrentConfiguration"); }
        public void Send(string command) { Command("Send " + command); }
        public void Reset(ResetType type) { Command("Reset " + type); }

        private void Command(string line)
        {
            File.AppendAllText(Path.Combine(folder, "gps-commands.log"), line + Environment.NewLine);
        }

        private static double Number(Dictionary<string, string> values, string key)
        {
            string value;
            return values.TryGetValue(key, out value) ? double.Parse(value, CultureInfo.InvariantCulture) : 0;
        }

        private static int TimeOfWeek(Dictionary<string, string> values, string key, int seconds)
        {
            int tow = (int)Number(values, key);
            return tow == 0 ? 0 : tow + seconds;
        }

        private static T Name<T>(Dictionary<string, string> values, string key, T none)
        {
            string value;
            return values.TryGetValue(key, out value) ? (T)Enum.Parse(typeof(T), value) : none;
        }
    }

    public class AsteRx : GpsReceiver
    {
        public AsteRx(string folder, string correctionPort, bool simulate, PositionFixMode fixMode) : base(folder) { }
    }

    public class PolaRx : GpsReceiver
    {
        public PolaRx(string folder, bool simulate) : base(folder) { }
    }

    public class OEM628 : GpsReceiver
    {
        public OEM628(string folder, bool simulate) : base(folder) { }
    }
}
