/*
 * Builds the local storage paths for saved data under a LocalData folder inside
 * Config.ConfigFolder, creating folders on demand so callers can write straight to the returned
 * path. Shared list files sit directly in that folder, while per-user settings and data go in a
 * subfolder named by the user id. It also reads and writes one user record there through
 * ProtoBufHelper.
 */
using System;
using System.IO;
using BRADARA.Common.Models;
namespace BRADARA.Common.Libs
{
    public class ProgramData
    {
        /// <summary>
        /// Computed once, when the class is first used. The folder itself is created only by the
        /// DataDirectory getter.
        /// </summary>
        private static string _DataDirectory = Path.Combine(Config.ConfigFolder, "LocalData");

        public static string GetDesktopFolderPath()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        }
        public static string GetMyDocumentsFolderPath()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        }
        public static string GetFavoritesFolderPath()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.Favorites);
        }
        public static string DataDirectory
        {
            get
            {
                // Checked on every read, so a folder deleted while the program runs is recreated
                // the next time any path is built.
                if (!Directory.Exists(_DataDirectory))
                {
                    Directory.CreateDirectory(_DataDirectory);
                }

                return _DataDirectory;
            }

        }

        public static string UserHistoryDataPath
        {
            get
            {
                return Path.Combine(DataDirectory, "users.dat");
            }
        }

        public static string LocalUserDataPath
        {
            get
            {
                return Path.Combine(DataDirectory, "ali1688list.elt");
            }
        }

        public static string TaobaoUserDataPath
        {
            get
            {
                return Path.Combine(DataDirectory, "taobaolist.elt");
            }
        }

        /// <summary>
        /// Returns an empty string for an id of zero or below instead of throwing. For example, 42
        /// gives DataDirectory\42, which is created if missing.
        /// </summary>
        private static string GetUserDataDirectory(int userid)
        {
            if (userid > 0)
            {
                string path = Path.Combine(DataDirectory, userid.ToString());
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                return path;
            }
            else return string.Empty;
        }

        public static string GetLoginLogoutSettingDataPath(int userid)
        {
            string path = GetUserDataDirectory(userid);
            // The empty result for an invalid id is passed on, so callers must test for it before
            // opening a file.
            if (!string.IsNullOrEmpty(path))
            {
                return Path.Combine(path, "LoginSetting.dat");
            }
            else return string.Empty;

        }
        public static string GetUserDataPath(int userid)
        {
            string path = GetUserDataDirectory(userid);
            if (!string.IsNullOrEmpty(path))
            {
                return Path.Combine(path, "UserData.dat");
            }
            else return string.Empty;

        }


        public static string GetLocalUserDataPath()
        {
            return LocalUserDataPath;
        }

        public static string GetTaobaoUserDataPath()
        {
            return TaobaoUserDataPath;
        }



        #region //返利客
        public static TaobaoUser GetTaobaoUserData()
        {
            // The path always leads to the same fixed list file in DataDirectory, so the load and
            // save methods here share a single stored record.
            return ProtoBufHelper.DeSerializeFile<TaobaoUser>(GetTaobaoUserDataPath());
        }

        public static void SaveTaobaoUserData(TaobaoUser taobaoUser)
        {
            ProtoBufHelper.SerializeFile<TaobaoUser>(GetTaobaoUserDataPath(), taobaoUser);
        }
        #endregion
    }
}
