/*
 * Small static file helpers that share no state and can be called in any order. One reads an
 * executable's product version. One cuts a path down to the part after its last backslash. One
 * searches the uninstall entries under HKEY_LOCAL_MACHINE for a program's install folder, falling
 * back to the application's base directory. One creates a folder only when it is missing.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using System.Diagnostics;

namespace BRADARA.Common.Libs
{
    /// <summary>
    /// 文件操作辅助类
    /// </summary>
    public class FileUtils
    {

        #region Methods (4) 

        // Public Methods (4) 

        /// <summary>
        /// 获取 Exe 文件的 ProductVersion(如果不是 exe 文件，则为 String.Empty)(利用FileVersionInfo.ProductVersion属性)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetExeFileVersion(string exeFile)
        {
            // The extension test ignores case, so "App.EXE" counts. Any other extension, or none,
            // returns an empty string without opening the file.
            if (string.Equals(Path.GetExtension(exeFile), ".exe", StringComparison.OrdinalIgnoreCase))
            {
                return FileVersionInfo.GetVersionInfo(exeFile).ProductVersion;
            }

            return string.Empty;
        }

        /// <summary>
        /// 取得文件名
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetSafeFileName(string fileName)
        {
            // With no backslash, LastIndexOf gives -1, so Substring(0) returns the whole input;
            // for "C:\a\b.txt" the result is "b.txt".
            return fileName.Substring(fileName.LastIndexOf(@"\") + 1);
        }

        /// <summary>
        /// 获得软件安装路径
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetInstalledDirectory(string name)
        {
            string SetupDirectory = string.Empty;
            try
            {
                RegistryKey Key = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Uninstall");
                string[] SubkeyNames = Key.GetSubKeyNames();
                foreach (string s in SubkeyNames)
                {
                    Key = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Uninstall\" + s);
                    string DisplayName = Key.GetValue("DisplayName", "").ToString();
                    // Matching is a case-sensitive substring test, so a short name can hit the
                    // first of several entries. An entry that matches but has an empty
                    // InstallLocation is skipped, and the search goes on.
                    if (DisplayName.Contains(name))
                    {
                        DisplayName = Key.GetValue("InstallLocation", "").ToString();
                        if (DisplayName.Length > 0)
                        {
                            SetupDirectory = DisplayName;
                            break;
                        }
                    }
                    Key.Close();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Loger.Write(ex);
            }
            //应用程序列表信息不存在需要从相对路径进行查找
            if (string.IsNullOrEmpty(SetupDirectory)) SetupDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // Registry failures are only logged, so callers always get a path: the first non-empty
            // InstallLocation found, otherwise the application base directory.
            return SetupDirectory;
        }


        /// <summary>
        /// 检测目录是否存在不存在则创建指定的文件目录
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckDirectory(string dirName)
        {
            if (!Directory.Exists(dirName))
            {
                Directory.CreateDirectory(dirName);
            }
        }

        #endregion Methods 
    }
}
