/*
 * Callback that receives the file or directory of a project to load.
 */
using ZetaLongPaths;

namespace SybeNix.Main.Backup
{
    public delegate void NeedLoadProjectDelegate(ZlpFileOrDirectoryInfo filePath);
}
