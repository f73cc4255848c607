using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace LicenseBase
{
    /// <summary>
    /// 本机硬件标识: the ClientGuid the catalogue server counts seats by.
    /// </summary>
    public class HardwareUtil
    {
        /// <summary>
        /// 32 hex characters, the MD5 of the machine name and the sorted hardware addresses of its
        /// network adapters, so the same machine gives the same id on every run.
        /// </summary>
        public static string GetUniqueId()
        {
            var macs = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(n => n.GetPhysicalAddress().ToString())
                .Where(m => m.Length > 0)
                .OrderBy(m => m, StringComparer.Ordinal);
            string source = Environment.MachineName + "|" + string.Join("|", macs);

            using (var md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(source));
                return string.Concat(hash.Select(b => b.ToString("X2")));
            }
        }
    }
}
