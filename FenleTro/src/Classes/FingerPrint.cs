/*
 * Builds a machine identifier from hardware data and exposes basic machine details. Value joins
 * the CPU, BIOS, baseboard and network-adapter readings into one labelled text and hashes it with
 * GetHash. It keeps the result in a static field, so the hardware is queried only on the first
 * call. Each reader falls back to an empty string when its source fails, and CpuId falls back to
 * the machine name, so the value can still be built where some sources are missing. GetMachineInfo
 * is separate: it fills a Machine from Environment and does not touch the hash.
 */
using System;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using FenleTro.UpdateService;

namespace FenleTro.Classes
{
    /// <summary>
    /// Makineye özgü kimlik. Değer, donanım bilgilerinin özetinden (MD5) üretilir ve 8 grup
    /// 4 hex karakter olarak verilir (ör. 4876-8DB5-EE85-69D3-FE52-8CF7-395D-2EA9).
    /// </summary>
    public static class FingerPrint
    {
        /// <summary>
        /// Cache for Value. Empty means not yet computed. GetHash always returns a non-empty
        /// string, so after the first call this never goes back to empty.
        /// </summary>
        private static string _fingerPrint = string.Empty;

        public static string Value()
        {
            if (string.IsNullOrEmpty(_fingerPrint))
            {
                // The labels and line breaks are part of the hashed text. Changing this format, or
                // the order of the four parts, changes the value on every machine.
                _fingerPrint = GetHash(string.Format("CPU >> {0}\nBIOS >> {1}\nBASE >> {2}\nMAC >> {3}",
                    CpuId(), BiosId(), BaseId(), MacId()));
            }
            return _fingerPrint;
        }

        /// <summary>
        /// Fills Machine from the process environment only. No WMI or hardware query is involved,
        /// so this does not fail where WMI is missing.
        /// </summary>
        internal static Machine GetMachineInfo()
        {
            Machine machine = new Machine();
            machine.MachineName = Environment.MachineName;
            machine.UserName = Environment.UserName;
            machine.OSVersion = Environment.OSVersion.ToString();
            machine.ProcessorCount = Environment.ProcessorCount;
            return machine;
        }

        private static string GetHash(string s)
        {
            using (MD5 md5 = MD5.Create())
            {
                // The input text is encoded as UTF-8 before hashing, so non-ASCII machine names
                // give the same bytes on every run.
                byte[] bt = md5.ComputeHash(Encoding.UTF8.GetBytes(s));
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < bt.Length; i++)
                {
                    // A dash goes before every even byte index except 0. For the 16 MD5 bytes that
                    // gives dashes before bytes 2, 4 … 14: seven dashes and eight groups of two
                    // bytes, each written as four uppercase hex digits.
                    if (i > 0 && i % 2 == 0)
                        sb.Append('-');
                    sb.Append(bt[i].ToString("X2"));
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Reads one WMI property. Where WMI is missing (Mono on Linux) it returns "" and the
        /// other machine data below make up the value.
        /// </summary>
        private static string Identifier(string wmiClass, string wmiProperty)
        {
            try
            {
                using (ManagementClass mc = new ManagementClass(wmiClass))
                {
                    // Instances are scanned in order and the first non-null property wins. Later
                    // instances, such as a second CPU, are ignored.
                    foreach (ManagementObject mo in mc.GetInstances())
                    {
                        object value = mo[wmiProperty];
                        if (value != null)
                            return value.ToString();
                    }
                }
            }
            catch
            {
            }
            return string.Empty;
        }

        private static string CpuId()
        {
            string id = Identifier("Win32_Processor", "ProcessorId");
            // Without a processor id, the machine name stands in. Renaming such a machine
            // therefore changes its Value.
            return id != string.Empty ? id : Environment.MachineName;
        }

        private static string BiosId()
        {
            return Identifier("Win32_BIOS", "SerialNumber");
        }

        private static string BaseId()
        {
            return Identifier("Win32_BaseBoard", "SerialNumber");
        }

        private static string MacId()
        {
            try
            {
                // Loopback adapters and adapters without a hardware address are skipped. Sorting
                // by Id makes the choice independent of the order the system lists adapters in, so
                // repeated calls pick the same adapter.
                NetworkInterface nic = NetworkInterface.GetAllNetworkInterfaces()
                    .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.GetPhysicalAddress().GetAddressBytes().Length > 0)
                    .OrderBy(n => n.Id)
                    .FirstOrDefault();
                // PhysicalAddress.ToString gives the bytes as hex digits with no separators. The
                // result is empty when no adapter qualifies or enumeration throws.
                return nic != null ? nic.GetPhysicalAddress().ToString() : string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }
    }
}
