/*
 * Sets up LAYLOCKSEL in the 64-bit view of HKEY_LOCAL_MACHINE. It walks each release key under the
 * AutoCAD key and keeps those from R19.0 on, then writes the LAYLOCKSEL key and its three values
 * under every product key that matches the pattern.
 */
using System.Text.RegularExpressions;
using Microsoft.Win32;

namespace RegisterLayLockSel
{
    class Program
    {
        static void Main(string[] args)
        {
            var key = "SOFTWARE\\Autodesk\\AutoCAD";
            RegistryKey local_key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);

            foreach (string root in local_key.OpenSubKey(key).GetSubKeyNames())
            {
                // The comparison ignores case and goes character by character, so R20.1 gives a
                // positive result and is kept, while R18.0 gives a negative one and is skipped.
                if (0 <= string.Compare(root, "R19.0", true))
                {
                    foreach (string sub in local_key.OpenSubKey(key + "\\" + root).GetSubKeyNames())
                    {
                        // The pattern is anchored only at the start and each dot matches any one
                        // character, so any trailing text after the three characters still
                        // matches.
                        if (Regex.IsMatch(sub, "^ACAD-....:...", RegexOptions.IgnoreCase))
                        {
                            // CreateSubKey also opens a key that already exists, so running this
                            // again overwrites the same values.
                            using (RegistryKey current_key = local_key.CreateSubKey(key + "\\" + root + "\\" + sub + "\\Variables\\LAYLOCKSEL"))
                            {
                                current_key.SetValue("", "1");
                                current_key.SetValue("PrimaryType", 5003, RegistryValueKind.DWord);
                                current_key.SetValue("StorageType", 2, RegistryValueKind.DWord);
                            }
                        }
                    }
                }
            }
        }
    }
}
