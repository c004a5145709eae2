// Stand-in for the maker's SysCheckPrerequisite.exe, which can't be had. For the argument
// IsOutlook64Bit it prints "true" or "false" (whether the installed Outlook is 64-bit), then the
// Outlook version, both read from HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Office\<version>\Outlook.
using System;
using Microsoft.Win32;

namespace SysCheckPrerequisite
{
    static class Program
    {
        static void Main(string[] args)
        {
            if (args.Length != 1 || args[0] != "IsOutlook64Bit")
                return;

            string strVersion = "";
            string strBitness = "";
            using (RegistryKey objOfficeKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Office"))
            {
                if (objOfficeKey != null)
                {
                    foreach (string strName in objOfficeKey.GetSubKeyNames())
                    {
                        using (RegistryKey objOutlookKey = objOfficeKey.OpenSubKey(strName + @"\Outlook"))
                        {
                            object objBitness = objOutlookKey == null ? null : objOutlookKey.GetValue("Bitness");
                            if (objBitness != null)
                            {
                                strVersion = strName;
                                strBitness = objBitness.ToString();
                                break;
                            }
                        }
                    }
                }
            }
            Console.WriteLine(strBitness == "x64" ? "true" : "false");
            Console.WriteLine(strVersion);
        }
    }
}
