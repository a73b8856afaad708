/*
 * Saves objects with protobuf-net, either to a string or to a file, and loads them back. The
 * string form is the protobuf bytes in Base64. DeSerializeStream decodes the Base64 before
 * reading, so the two string methods work as a pair. The file methods handle failure
 * themselves: saving shows an error alert, and loading returns default(T).
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ProtoBuf;
using BRADARA.Common.FormsAlert;
using System.Runtime.CompilerServices;
using q3uifC6dT931xg0UY6;

namespace BRADARA.Common.Libs
{
    public class ProtoBufHelper
    {
        /// <summary>
        /// 序列化数据至字符串
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string SerializeStream<T>(T t)
        {
            using (var stream = new MemoryStream())
            {
                // Serializes into memory first, and ToArray copies the whole buffer regardless of
                // the stream position.
                Serializer.Serialize(stream, t);
                return Convert.ToBase64String(stream.ToArray());
            }
        }

        /// <summary>
        /// 字符串序列化为实体类
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="content"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T DeSerializeStream<T>(string content)
        {
            using (var stream = new MemoryStream(Convert.FromBase64String(content)))
            {
                return Serializer.Deserialize<T>(stream);
            }
        }

        /// <summary>
        /// 序列化数据至文件
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="filePath"></param>
        /// <param name="t"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SerializeFile<T>(string filePath, T t)
        {
            // File.Create makes the file, or truncates an existing one, before serializing. A
            // failed save therefore leaves it empty or partly written. An invalid path throws
            // here, outside the try.
            using (var file = File.Create(filePath))
            {
                try
                {
                    Serializer.Serialize(file, t);
                }
                catch (Exception)
                {
                    // The alert has no owner and blocks until closed. The exception is not
                    // rethrown, so the caller cannot tell the save failed.
                    new FrmAlertInfo(KYJngMCOCJNSf8T7gH.Ushn1vyok(2616), MessageLevel.Error, KYJngMCOCJNSf8T7gH.Ushn1vyok(2646), null, null).ShowDialog();
                }
            }
        }

        /// <summary>
        /// 从文件读取数据反序列化
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="filePath"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T DeSerializeFile<T>(string filePath)
        {
            if (!File.Exists(filePath))
            {
                // For reference types, a missing file returns null.
                return default(T);
            }
            using (var file = File.OpenRead(filePath))
            {
                try
                {
                    return Serializer.Deserialize<T>(file);
                }
                catch (Exception)
                {
                    // A file that cannot be read as T also gives default(T), the same result as a
                    // missing file.
                    return default(T);
                }
            }
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProtoBufHelper()
        {
            RuntimeSupport.RuntimeInitializer.Initialize();
        }
    }
}
