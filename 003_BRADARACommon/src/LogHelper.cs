/*
 * Provides one shared logger that appends time-stamped lines to daily text files named per log.
 * Every overload ends in Write(string, string), which builds the file name from the prefix, the
 * log name and today's date. It appends under the same static lock that guards creation of the
 * instance, so writes through this class run one at a time. The log folder is resolved on first
 * use and created if it is missing.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using BRADARA.Common.Libs;

namespace BRADARA.Common
{
    /// <summary>  
    /// 系统日志帮助类（遵循单例模式）  
    /// </summary>  
    public sealed class LogHelper
    {
        private static object syncObj = new object();
        private static LogHelper _Loger;

        public static LogHelper Loger
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Every access takes the lock, so only one instance is ever created; Monitor locks
                // are re-entrant, so the nested lock on the same object does not block the thread
                // that already holds it.
                lock (syncObj)
                {
                    if (_Loger == null)
                    {
                        lock (syncObj)
                        {
                            _Loger = new LogHelper();
                        }
                    }
                    return _Loger;
                }
            }
        }

        private string _logPath;
        public string LogPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // With no path set, the folder defaults to Log under Config.ConfigFolder and is
                // created on first read; an explicitly set path is returned as is, so that folder
                // must already exist before writing.
                if (string.IsNullOrEmpty(this._logPath))
                {
                    this._logPath = Path.Combine(Config.ConfigFolder, "Log");
                    if (!Directory.Exists(this._logPath))
                    {
                        Directory.CreateDirectory(this._logPath);
                    }
                }
                return this._logPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._logPath = value;
            }
        }

        private string _logFielPrefix;
        public string LogFielPrefix
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._logFielPrefix; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._logFielPrefix = value; }
        }

        /// <summary>  
        /// 写入.绝对路径，记得读写权限  
        /// </summary>  
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Write(string logFile, string msg)
        {
            lock (syncObj)
            {
                // For example, prefix App and log name Error give AppError_yyyy_MM_dd.txt with
                // today's date, and a null prefix concatenates as empty; AppendText creates the
                // file if absent, so each day starts a new file.
                StreamWriter sw = System.IO.File.AppendText(Path.Combine(this.LogPath, this.LogFielPrefix + logFile + "_" + DateTime.Now.ToString("yyyy_MM_dd") + ".txt"));
                try
                {
                    // Each line carries only the time of day; the date comes from the file name.
                    sw.WriteLine(DateTime.Now.ToString("HH:mm:ss : ") + msg);
                }
                finally
                {
                    if (sw != null)
                        sw.Dispose();
                }
            }

        }

        /// <summary>
        /// Write方法
        /// </summary>
        /// <param name="logFile"></param>
        /// <param name="msg"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Write(LogType logFile, string msg)
        {
            // The enum member's name becomes the log name, e.g. LogType.Error writes to the Error
            // file of the day.
            this.Write(logFile.ToString(), msg);
        }

        /// <summary>
        /// 格式化输入到日志中
        /// </summary>
        /// <param name="logFile"></param>
        /// <param name="format"></param>
        /// <param name="args"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteFormat(LogType logFile, string format, params object[] args)
        {
            // string.Format throws FormatException when placeholders don't match args, before any
            // file is opened.
            this.Write(logFile.ToString(), string.Format(format, args));
        }
        /// <summary>
        /// 输出异常信息
        /// </summary>
        /// <param name="ex"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Write(Exception ex)
        {
            this.Write(LogType.Error, ex.ToString());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Write(object e)
        {
            // Exceptions bind to the more specific Write(Exception) overload; other objects are
            // logged through ToString to the Error log, and a null argument throws
            // NullReferenceException.
            this.Write(LogType.Error, e.ToString());
        }
        /// <summary>
        /// 格式化记录关键信息
        /// </summary>
        /// <param name="format"></param>
        /// <param name="args"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TraceFormat(string format, params object[] args)
        {
            this.WriteFormat(LogType.Trace, format, args);
        }
        /// <summary>
        /// 记录关键信息
        /// </summary>
        /// <param name="trace"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Trace(string trace)
        {
            this.Write(LogType.Trace, trace);
        }
    }
}
