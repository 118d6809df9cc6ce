// The .ini files of the stand-ins (MarsServerProvider, PlutoTerminal): key=value lines, ';' comments,
// and equipment lines COMx=model ID,device count.
using System;
using System.Collections.Generic;
using System.IO;
using SyveTra.Message.Client;

namespace MarsServerProvider
{
    public static class StubConfig
    {
        /// <summary>The key=value lines of the file, in order.</summary>
        public static List<KeyValuePair<string, string>> Read(string file)
        {
            List<KeyValuePair<string, string>> lines = new List<KeyValuePair<string, string>>();
            foreach (string raw in File.ReadAllLines(file))
            {
                string line = raw.Trim();
                int eq = line.IndexOf('=');
                if (!line.StartsWith(";") && eq > 0)
                {
                    lines.Add(new KeyValuePair<string, string>(line.Substring(0, eq).Trim(), line.Substring(eq + 1).Trim()));
                }
            }
            return lines;
        }

        /// <summary>Adds an equipment line (COMx=model ID,device count) to the table; false for any other key.</summary>
        public static bool AddEquipment(Dictionary<string, EquipmentInfo> table, string key, string value)
        {
            if (!key.StartsWith("COM", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            string[] parts = value.Split(',');
            EquipmentInfo info = new EquipmentInfo();
            info.ModuleID = int.Parse(parts[0]);
            info.EquipTypeCount = parts.Length > 1 ? int.Parse(parts[1]) : 1;
            table[key] = info;
            return true;
        }
    }
}
