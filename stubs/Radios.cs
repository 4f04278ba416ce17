// Stand-in for the maker's radio modem classes (Satel, PDL) and the modems behind them (not to be had).
// No protocol: Connect opens the port whether or not a modem is there, as a serial port does (IsOpen until
// Disconnect); a modem is there while its file (satel.txt, pdl.txt) in <root>/devices/ exists, which shows
// only in its answers. As a serial reply comes after its request, each request first takes in the answer to
// the previous one (if the file is still there), then sends the new one. Program() writes the programmed values
// into the file of a modem that is there.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace Sbg.Common
{
    public delegate void DataReceivedEventHandler();

    public abstract class Modem
    {
        private readonly string fileName;
        private bool requestSent;

        public event DataReceivedEventHandler DataReceived;

        public bool IsOpen { get; private set; }

        protected Modem(string fileName)
        {
            this.fileName = fileName;
        }

        private string DataFile
        {
            get { return SbgEnvironment.GetFolderPath(SbgEnvironment.DiagnosticFolder.GpsReceiver) + fileName; }
        }

        public void Connect(string port, int baudrate)
        {
            IsOpen = true;
            requestSent = false;
        }

        public void Disconnect()
        {
            IsOpen = false;
        }

        /// <summary>Takes in the answer (the value of key) to the previous request, if any, and sends a new one.</summary>
        protected string Request(string key)
        {
            string answer = null;
            if (requestSent && File.Exists(DataFile)) DeviceFile.Read(DataFile).TryGetValue(key, out answer);
            requestSent = true;
            return answer;
        }

        protected void OnDataReceived()
        {
            if (DataReceived != null) DataReceived();
        }

        protected void Write(Dictionary<string, string> values)
        {
            if (IsOpen && File.Exists(DataFile)) DeviceFile.Write(DataFile, values);
        }
    }

    public class Satel : Modem
    {
        public int cntFStrId;

        public Satel() : base("satel.txt") { }

        public string FieldStrength { get; private set; }
        public string Frequency { get; set; }
        public SatelProtocol Protocol { get; set; }
        public SatelChannelSpacing ChannelSpacing { get; set; }

        public void RequestFieldStrength()
        {
            string answer = Request("fieldstrength");
            if (answer == null) return;
            FieldStrength = answer + " dBm";
            cntFStrId++;
            OnDataReceived();
        }

        public void Program()
        {
            Write(new Dictionary<string, string> {
                { "frequency", Frequency }, { "protocol", Protocol.ToString() }, { "channelspacing", ChannelSpacing.ToString() } });
        }
    }

    public class PdlMessageCounter
    {
        public int getRSSI;
    }

    public class PDLConfig : Modem
    {
        public PDLConfig(ISynchronizeInvoke synchronizingObject) : base("pdl.txt")
        {
            MsgCounter = new PdlMessageCounter();
        }

        public PdlMessageCounter MsgCounter { get; private set; }
        public bool AutoRequestRSSI { get; set; }
        public bool CommandMode { get; set; }
        public int SignalStrength { get; private set; }
        public PdlProtocol Protocol { get; set; }
        public bool Scrambling { get; set; }
        public byte Channel { get; set; }

        public void RequestRSSI()
        {
            if (!CommandMode) return;
            string answer = Request("rssi");
            if (answer == null) return;
            SignalStrength = int.Parse(answer);
            MsgCounter.getRSSI++;
            OnDataReceived();
        }

        public void Program()
        {
            Write(new Dictionary<string, string> {
                { "protocol", Protocol.ToString() }, { "channel", Channel.ToString() }, { "scrambling", Scrambling.ToString() } });
        }
    }
}
