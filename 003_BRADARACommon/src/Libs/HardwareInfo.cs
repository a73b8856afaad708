/*
 * Collects identifiers of the local machine. The Windows version comes from Environment.OSVersion;
 * BIOS, CPU, disk and network adapter values come from WMI queries; an adapter address comes from
 * NetworkInterface plus the registry; and the host name comes from DNS. The methods are
 * independent and hold no state. Except for the OS version and host name, each method catches any
 * exception, logs it with LogHelper.Loger and returns its default: null for the BIOS number and an
 * empty string for the rest.
 */
using System;
using System.Management;
using Microsoft.Win32;
using System.Net;
using System.Runtime.CompilerServices;

namespace BRADARA.Common.Libs
{
    /// <summary>
    /// 硬件信息
    /// </summary>
    public class HardwareInfo
    {
        #region Methods (7) 

        /// <summary>
        /// 获取当前操作系统的版本
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static WinOSVersion GetWinOSVersion()
        {
            Version myOS = System.Environment.OSVersion.Version;
            // Only exact major/minor pairs are mapped. For example, version 6.1 gives Win7, and
            // any pair not listed, such as 10.0, falls through to Unknow.
            WinOSVersion osVersion = WinOSVersion.Unknow;
            if (myOS.Major == 5 && myOS.Minor == 1)
            {
                //Windows XP
                osVersion = WinOSVersion.WinXP;
            }
            else if (myOS.Major == 6 && myOS.Minor == 0)
            {
                //Windows Vista
                osVersion = WinOSVersion.Vista;
            }
            else if (myOS.Major == 6 && myOS.Minor == 1)
            {
                //Windows 7
                osVersion = WinOSVersion.Win7;
            }
            else if (myOS.Major == 6 && myOS.Minor == 2)
            {
                //Windows 8
                osVersion = WinOSVersion.Win8;
            }
            else if (myOS.Major == 5 && myOS.Minor == 0)
            {
                //Windows 2000
                osVersion = WinOSVersion.Win2000;
            }
            else
                osVersion = WinOSVersion.Unknow;
            return osVersion;
        }

        /// <summary>
        /// 获取BIOS硬件唯一编号
        /// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetBIOSNumber()
        {
            string biosNumber = null;
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_BIOS");
                // Only the first Win32_BIOS instance is read; if the query returns none,
                // biosNumber stays null.
                foreach (ManagementObject mo in searcher.Get())
                {
                    biosNumber = mo["SerialNumber"].ToString();
                    break;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Loger.Write(ex);
            }

            return biosNumber;
        }


        /// <summary>
        /// 获取网卡硬件唯一编号
        /// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetMoAddress()
        {
            string macAddress = "";
            try
            {
                using (var collection = new ManagementClass("Win32_NetworkAdapterConfiguration"))
                {
                    ManagementObjectCollection adapters = collection.GetInstances();
                    // There is no break, so when several adapters have IPEnabled set to true, the
                    // MAC of the last one enumerated is returned. With none, the result stays an
                    // empty string.
                    foreach (ManagementObject mo in adapters)
                    {
                        if ((bool)mo["IPEnabled"] == true)
                            macAddress = mo["MacAddress"].ToString();
                        mo.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Loger.Write(ex);
            }

            return macAddress;
        }


        /// <summary>
        /// 获取网卡硬件唯一编号
        /// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetNetPhysicalAddress()
        {
            // 网卡注册表位置 
            string cnetCfg = @"SYSTEM\CurrentControlSet\Control\Class\{4D36E972-E325-11CE-BFC1-08002BE10318}\";
            // 物理地址 
            string physicalAddress = string.Empty;
            try
            {
                // 取得本机上网卡总数 
                System.Net.NetworkInformation.NetworkInterface[] adaps = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();
                // 对每个网卡的注册表位置进行访问 
                foreach (System.Net.NetworkInformation.NetworkInterface adapter in adaps)
                {
                    // 过滤掉非以太网卡和物理地址为空的网卡 
                    if (adapter.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.Ethernet && adapter.GetPhysicalAddress().ToString().Length != 0)
                    {
                        // 以太网卡位置为 SYSTEM\CurrentControlSet\Control\Class\{4D36E972-E325-11CE-BFC1-08002BE10318}\ID,其中ID为这块卡的ID 
                        string regPath = cnetCfg + adapter.Id;
                        // 获取以太网卡的配置 
                        RegistryKey rk = Registry.LocalMachine.OpenSubKey(regPath, false);
                        // Adapters with no registry key under the built path are skipped without
                        // logging.
                        if (rk != null)
                        {
                            // 遍历要取得指定值，对这块卡进行过滤取得物理连接状态和网绝连接速度 
                            string mediaConnectState = rk.GetValue("MediaConnectState", "").ToString();
                            int speedDuplex = Convert.ToInt32(rk.GetValue("*SpeedDuplex", 0));
                            // 如果此连接正在使用 
                            if (mediaConnectState.Length > 3 && mediaConnectState.Substring(0, 3) == "100")
                            {
                                physicalAddress = adapter.GetPhysicalAddress().ToString();
                                // Inserting a colon at positions 2, 5, 8, 11 and 14 turns the
                                // 12-character string into colon-separated pairs: "001A2B3C4D5E"
                                // becomes "00:1A:2B:3C:4D:5E".
                                for (int i = 1; i < 6; i++)
                                {
                                    physicalAddress = physicalAddress.Insert(3 * i - 1, ":");
                                }
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Loger.Write(ex);
            }

            // Stays an empty string when no adapter passes every check.
            return physicalAddress;
        }

        /// <summary>
        /// 获取CPU处理器唯一编号
        /// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetCPUSerialNumber()
        {
            string cpuID = string.Empty;
            try
            {
                ManagementClass managementClass = new ManagementClass("Win32_Processor");//CPU序列号  
                ManagementObjectCollection processors = managementClass.GetInstances();
                // Only the first Win32_Processor instance is used, so on a machine with several
                // processors the first one's ProcessorId is returned.
                foreach (ManagementObject mo in processors)
                {
                    cpuID = mo.Properties["ProcessorId"].Value.ToString();
                    break;
                }
                managementClass.Dispose();
                processors.Dispose();
            }
            catch (Exception ex)
            {
                LogHelper.Loger.Write(ex);
            }

            return cpuID;
        }

        /// <summary>
        /// 获取硬盘号
        /// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetDiskSerialNumber()
        {
            string diskid = string.Empty;
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher();
                searcher.Query = new SelectQuery("Win32_PhysicalMedia", "", new string[] { "SerialNumber" });
                ManagementObjectCollection disks = searcher.Get();
                // The enumerator is advanced once and its Current is read, so only the first
                // Win32_PhysicalMedia entry's SerialNumber is used, with surrounding spaces
                // trimmed.
                ManagementObjectCollection.ManagementObjectEnumerator oEnum = disks.GetEnumerator();
                oEnum.MoveNext();
                ManagementBaseObject d = oEnum.Current;
                diskid = d.Properties["SerialNumber"].Value.ToString().Trim();
            }
            catch (Exception ex)
            {
                LogHelper.Loger.Write(ex);
            }

            return diskid;
        }

        /// <summary>
        /// 获取主机名称
        /// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetHostName()
        {
            // This call has no try/catch, so an exception from Dns.GetHostName reaches the caller.
            return Dns.GetHostName();
        }

        #endregion Methods 
    }
}
