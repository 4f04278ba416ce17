// Stand-in helper: the devices (GPS receiver, Satel and PDL modems) can't be had, so each
// stand-in keeps its state in a text file of key=value lines in <root>/devices/.
using System;
using System.Collections.Generic;
using System.IO;

namespace Sbg.Common
{
    internal static class DeviceFile
    {
        public static Dictionary<string, string> Read(string path)
        {
            var values = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(path))
            {
                int split = line.IndexOf('=');
                if (split > 0) values[line.Substring(0, split).Trim()] = line.Substring(split + 1).Trim();
            }
            return values;
        }

        /// <summary>Sets the given keys in the file, keeping the other lines.</summary>
        public static void Write(string path, Dictionary<string, string> values)
        {
            var lines = new List<string>(File.Exists(path) ? File.ReadAllLines(path) : new string[0]);
            foreach (var pair in values)
            {
                int index = lines.FindIndex(line => line.Split('=')[0].Trim() == pair.Key);
                string line_ = pair.Key + "=" + pair.Value;
                if (index < 0) lines.Add(line_);
                else lines[index] = line_;
            }
            File.WriteAllLines(path, lines.ToArray());
        }
    }
}
