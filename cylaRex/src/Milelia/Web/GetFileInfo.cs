/*
 * Measures folders and lists their contents. Every size is in KB by integer division, so 1,500
 * bytes shows as 1 and anything under 1,024 bytes shows as 0. The private Size walks the tree, and
 * both the total and the per-folder rows of the listing use it.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;

namespace Milelia.Web
{
    /// <summary>
    /// 文件及目录信息: 网站空间占用(Admin/YX_ViewRoom)与目录下的文件名(店铺模板图片)。
    /// </summary>
    public class GetFileInfo
    {
        public GetFileInfo()
        {
        }

        /// <summary>
        /// 目录(含子目录)下全部文件的大小, 单位 KB
        /// </summary>
        public static long GetFileInformation(DirectoryInfo dir)
        {
            // A missing folder counts as 0.
            return Size(dir) / 1024;
        }

        /// <summary>
        /// 目录下的各子目录与文件: 名称(Name)、类型(Type)、大小(Size, KB)、修改时间(LastWriteTime)
        /// </summary>
        public DataTable GetDirectoryList(DirectoryInfo dir)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("Type", typeof(string));
            dt.Columns.Add("Size", typeof(long));
            dt.Columns.Add("LastWriteTime", typeof(DateTime));
            // A missing folder gives the empty four-column table instead of an error.
            if (!dir.Exists)
                return dt;
            // Folders are added before files.
            foreach (DirectoryInfo sub in dir.GetDirectories())
            {
                dt.Rows.Add(sub.Name, "目录", Size(sub) / 1024, sub.LastWriteTime);
            }
            foreach (FileInfo file in dir.GetFiles())
            {
                dt.Rows.Add(file.Name, "文件", file.Length / 1024, file.LastWriteTime);
            }
            return dt;
        }

        /// <summary>
        /// 目录下的文件名(不含子目录), 按名称排序; 目录不存在时为空
        /// </summary>
        public static ArrayList GetAllFileName(DirectoryInfo dir)
        {
            ArrayList names = new ArrayList();
            if (dir.Exists)
            {
                foreach (FileInfo file in dir.GetFiles())
                {
                    names.Add(file.Name);
                }
                // Ordinal order compares character codes, so "B.jpg" comes before "a.jpg".
                names.Sort(StringComparer.Ordinal);
            }
            return names;
        }

        private static long Size(DirectoryInfo dir)
        {
            long size = 0;
            if (!dir.Exists)
                return 0;
            // An access-denied folder stops its own count and returns what was summed so far. A
            // denied folder further down is caught in its own call, so its parent keeps counting.
            try
            {
                foreach (FileInfo file in dir.GetFiles())
                {
                    size += file.Length;
                }
                foreach (DirectoryInfo sub in dir.GetDirectories())
                {
                    // 链接目录不计, 以免重复计算或循环
                    if ((sub.Attributes & FileAttributes.ReparsePoint) == 0)
                        size += Size(sub);
                }
            }
            catch (UnauthorizedAccessException)
            {
            }
            return size;
        }
    }
}
