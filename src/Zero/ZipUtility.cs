using System;
using System.IO.Compression;

namespace Zero
{
    public static class ZipUtility
    {
        /// <summary>
        /// Extracts zipFile into outputDir, replacing files already there, then calls onFinished.
        /// </summary>
        public static void UnzipFile(string zipFile, string outputDir, Action onFinished)
        {
            ZipFile.ExtractToDirectory(zipFile, outputDir, true);
            if (onFinished != null)
            {
                onFinished();
            }
        }
    }
}
