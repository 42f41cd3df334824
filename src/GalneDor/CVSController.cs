/*
 * Keeps one shared table of comma-split text rows. loadFile fills the table from a file, and
 * getString reads single cells, giving an empty string for any cell outside the table.
 */
using System.Collections.Generic;
using System.IO;

namespace GalneDor
{
    /// <summary>
    /// 读取 CSV 表：每行按逗号分开，第 0 行为表头
    /// </summary>
    public class CVSController
    {
        static CVSController instance;

        public List<string[]> arrayData = new List<string[]>();

        public static CVSController GetInstance()
        {
            if (instance == null)
            {
                instance = new CVSController();
            }
            return instance;
        }

        /// <summary>
        /// 读取 path/fileName，替换已读的数据；空行跳过
        /// </summary>
        public void loadFile(string path, string fileName)
        {
            // The table is cleared before the file is read, so if the read throws, the table is
            // left empty rather than holding the previous file's rows.
            arrayData.Clear();
            foreach (string line in File.ReadAllLines(Path.Combine(path, fileName)))
            {
                // Lines that are only whitespace add no row, so row numbers count non-blank lines
                // only.
                if (line.Trim().Length == 0)
                {
                    continue;
                }
                // Rows may differ in length; the line "a,,b" gives three cells, and the middle one
                // is empty.
                arrayData.Add(line.TrimEnd('\r').Split(','));
            }
        }

        /// <summary>
        /// 第 row 行第 col 列，没有时为空串
        /// </summary>
        public string getString(int row, int col)
        {
            if (row < 0 || row >= arrayData.Count || col < 0 || col >= arrayData[row].Length)
            {
                return "";
            }
            return arrayData[row][col];
        }
    }
}
