// Stand-in for the maker's library Sbg.Common (not to be had): the enums, the
// settings paths and the keyboard types that Base Manager calls, written from its callers.
using System;
using System.IO;

namespace Sbg.Common
{
    public enum RadioType { None = 0, Unknown = 0, Satel = 1, SATEL = 1, PDL = 2, KDS = 2, External = 2, SatelBPlus = 3, SATEL_GTX = 3, TrimTalk = 3, Wineman = 3 }

    public enum KeyboardType { Alphabetic, Text = Alphabetic, Numeric, Int = Numeric, Double }

    public enum KeyboardAlphabet { Azerty, Qwerty, Alphabetical, Russian }

    public enum SolutionType { Invalid, DeadReckoning, Code, Ionofree, FloatRTK, SBG_SOLUTION_TYPE_RTK_FLOAT = FloatRTK, SBG_SOLUTION_TYPE_RTK_FIXED }

    public enum DiffCorrType { DifferentialPseudorange, CMR, RTCMv2, RTCMv3 }

    public enum PdlProtocol { Transparent, TrimTalk, PDL }

    public enum SatelProtocol { Transparent, TrimTalk }

    public enum SatelChannelSpacing { ce12ChannelSpacing, ce25ChannelSpacing }

    public enum ReceiverType { AsteRx2, AsteRx2e, AsteRx2eH, AsteRx2eL, AsteRx4, PolaRx2eH, OEM628 }

    public enum CanManufacturer { None, Viper4, Viper4Plus }

    public enum PositionFixMode { Fix3D }

    public enum ResetType { Receiver }

    public enum AntennaType { Main }

    /// <summary>
    /// Folders and files of the terminal, under the folder named by SBG_HOME, else the program's folder.
    /// </summary>
    public static class SbgEnvironment
    {
        public enum SpecialFiles { System, User, GeneratedBaseXml, BaseManager }
        public enum SettingsFolder { User, Common }
        public enum DiagnosticFolder { GpsReceiver }

        private static string Folder(string name)
        {
            string root = Environment.GetEnvironmentVariable("SBG_HOME");
            if (string.IsNullOrEmpty(root)) root = AppDomain.CurrentDomain.BaseDirectory;
            return Path.Combine(root, name) + Path.DirectorySeparatorChar;
        }

        public static string GetPath(SpecialFiles file)
        {
            switch (file)
            {
                case SpecialFiles.System: return Folder("settings") + "system.xml";
                case SpecialFiles.User: return Folder("settings") + "user.xml";
                default: return Folder("settings") + "basestations.xml";
            }
        }

        public static string GetFolderPath(SettingsFolder folder)
        {
            return Folder("settings");
        }

        public static string GetFolderPath(DiagnosticFolder folder)
        {
            return Folder("devices");
        }
    }
}
