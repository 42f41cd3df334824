/*
 * Turns text into a share code and back: UTF-8 bytes are gzip-compressed and then Base64-encoded,
 * and decoding reverses each step.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace BrinoVex
{
    /// <summary>
    /// Deck share codes: UTF-8 text, gzip, Base64.
    /// </summary>
    public class PublicGizpUtils
    {
        public static PublicGizpUtils Instance { get; } = new PublicGizpUtils();

        /// <summary>
        /// 压缩文本为分享码
        /// </summary>
        public string GZipCompressString(string text)
        {
            byte[] raw = Encoding.UTF8.GetBytes(text);
            using (MemoryStream output = new MemoryStream())
            {
                // The gzip stream is disposed before ToArray so its final block and trailer reach
                // the buffer; reading the buffer inside this block would give a truncated code.
                using (GZipStream gzip = new GZipStream(output, CompressionMode.Compress))
                {
                    gzip.Write(raw, 0, raw.Length);
                }
                return Convert.ToBase64String(output.ToArray());
            }
        }

        /// <summary>
        /// 分享码解压为文本；不是分享码时抛出异常
        /// </summary>
        public string GetStringByString(string code)
        {
            // Text that is not Base64 throws a FormatException here, and Base64 that is not gzip
            // data throws once the reader starts decompressing.
            byte[] zipped = Convert.FromBase64String(code);
            using (GZipStream gzip = new GZipStream(new MemoryStream(zipped), CompressionMode.Decompress))
            using (StreamReader reader = new StreamReader(gzip, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
