/*
 * Copies a folder tree recursively, creating folders as it goes and overwriting files with the
 * same name. Files already in the target that are absent from the source are kept.
 */
using System.IO;

/// <summary>
/// 目录操作: 新建频道时把频道模板目录(~/Article 或 ~/Product)复制到频道目录。
/// </summary>
public class DoDirfile
{
    public DoDirfile()
    {
    }

    /// <summary>
    /// 把 srcPath 下的文件与子目录全部复制到 aimPath(已有的同名文件被覆盖)。
    /// 调用者用 "\" 拼接路径, 在以 "/" 分隔的系统上换成 "/"。
    /// </summary>
    public void CopyDir(string srcPath, string aimPath)
    {
        if (Path.DirectorySeparatorChar == '/')
        {
            srcPath = srcPath.Replace('\\', '/');
            aimPath = aimPath.Replace('\\', '/');
        }
        // A missing source returns at once, before any target folder is created.
        if (!Directory.Exists(srcPath))
            return;
        Directory.CreateDirectory(aimPath);
        foreach (string file in Directory.GetFiles(srcPath))
        {
            File.Copy(file, Path.Combine(aimPath, Path.GetFileName(file)), true);
        }
        foreach (string dir in Directory.GetDirectories(srcPath))
        {
            // Each subfolder recurses into the folder of the same name under the target.
            CopyDir(dir, Path.Combine(aimPath, Path.GetFileName(dir)));
        }
    }
}
