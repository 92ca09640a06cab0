// Stand-in for the registry values that the installer and the service write on a real machine
// (HKLM\SOFTWARE\CALTETIX\NECWSET: OSVersion, WirelessDevType, TaskIcon). Mono keeps the registry
// in files; this tool writes the values there through Microsoft.Win32.Registry so that each branch
// of the program can be run. Usage: mono SeedRegistry.exe OSVersion=1 WirelessDevType=1 TaskIcon=1
// A name with no value (e.g. "TaskIcon=") deletes that value.
using System;
using Microsoft.Win32;

static class SeedRegistry
{
    static void Main(string[] args)
    {
        using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\CALTETIX\NECWSET"))
        {
            foreach (string arg in args)
            {
                string[] pair = arg.Split('=');
                if (pair[1].Length == 0)
                    key.DeleteValue(pair[0], false);
                else
                    key.SetValue(pair[0], int.Parse(pair[1]), RegistryValueKind.DWord);
            }
        }
    }
}
