/*
 * Moves binary data between streams, byte arrays and files by holding the whole content in memory.
 * StreamToBytes and StreamToFile rewind the stream, read its whole Length from the start, and then
 * rewind it again. The stream must therefore support Length and Seek, and it is left ready to be
 * read again from the start. FileToStream and BytesToStream return MemoryStream objects, so the
 * caller never holds a file handle.
 */
using System.IO;
using System.Runtime.CompilerServices;   // 用于 MethodImplOptions

namespace BRADARA.Common.Libs
{
    public class StreamUtils
    {
        /// <summary>
        /// body数据流转换成byte[]数据
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] StreamToBytes(Stream stream)
        {
            stream.Seek(0, SeekOrigin.Begin);
            byte[] bytes = new BinaryReader(stream).ReadBytes((int)stream.Length);
            // 设置当前流的位置为流的开始
            stream.Seek(0, SeekOrigin.Begin);

            return bytes;
        }

        /// <summary>
        /// body体byte数组转换成数据流
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Stream BytesToStream(byte[] bytes)
        {
            // A MemoryStream built over an array uses that array directly and cannot grow, so
            // later changes to the array show up in the stream.
            return new MemoryStream(bytes);
        }

        /// <summary>
        /// body体数据流保存到文件中保存
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="fileName"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void StreamToFile(Stream stream, string fileName)
        {
            stream.Seek(0, SeekOrigin.Begin);
            byte[] bytes = new BinaryReader(stream).ReadBytes((int)stream.Length);
            // 设置当前流的位置为流的开始
            stream.Seek(0, SeekOrigin.Begin);

            // 把byte[]写入文件
            using (FileStream fs = new FileStream(fileName, FileMode.Create))
            {
                // FileMode.Create means an existing file with this name is truncated and
                // overwritten.
                BinaryWriter bw = new BinaryWriter(fs);
                bw.Write(bytes);
            }
        }

        /// <summary>
        /// 将文件转换为数据流
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Stream FileToStream(string fileName)
        {
            // 打开文件
            FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            // 读取文件的byte[]
            byte[] bytes = new byte[fileStream.Length];
            fileStream.Read(bytes, 0, bytes.Length);
            // The file is closed here, so the returned MemoryStream is independent of the file.
            // FileShare.Read let other readers open the file while it was being read.
            fileStream.Close();
            // 把byte[]转换成Stream
            return new MemoryStream(bytes);
        }
    }
}
