/*
 * Defines one void callback type taking an archive path, a target folder and an overwrite flag.
 */
using System.Xml.Serialization;
using DSkin;
using System.Windows.Forms;
using DSkin.Forms;
using DSkin.Core;
using System.Timers;
using System.Security.Cryptography;
namespace BRADARA.Updater
{
    /// <summary>
    /// With a void return, callers can learn of failure only through exceptions.
    /// </summary>
    public delegate void UnZipAndReplaceFilesSyncDelegate(string zipFileName, string extractLocation, bool overWrite);
}
