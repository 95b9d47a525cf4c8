// Stand-in for the Windows Shell's automation object (ProgID Shell.Application) and the interop
// types that MyApplication.GetPlayTime names. Mono cannot activate the Shell, so GetPlayTime
// takes the type Shell outside Windows. A folder shows two detail columns, 名前 and 長さ, as the
// Japanese Explorer names them; 長さ is the playing time as h:mm:ss, from Stubs.MediaFile.
using System;
using System.IO;

namespace Shell32
{
    public interface FolderItem
    {
    }

    public interface Folder
    {
        string GetDetailsOf(object vItem, int iColumn);

        FolderItem ParseName(string bName);
    }

    public class Shell
    {
        public Folder NameSpace(object vDir)
        {
            return Directory.Exists((string)vDir) ? new ShellFolder((string)vDir) : null;
        }

        private class ShellFolder : Folder
        {
            private static readonly string[] columns = { "名前", "長さ" };
            private readonly string path;

            public ShellFolder(string path)
            {
                this.path = path;
            }

            /// <summary>
            /// A column's name for an item that is not one of this folder's, else the item's
            /// name or playing time; "" past the last column or for a file with no length.
            /// </summary>
            public string GetDetailsOf(object vItem, int iColumn)
            {
                ShellFolderItem item = vItem as ShellFolderItem;
                if (iColumn < 0 || iColumn >= columns.Length)
                {
                    return "";
                }
                if (item == null)
                {
                    return columns[iColumn];
                }
                if (iColumn == 0)
                {
                    return Path.GetFileName(item.FileName);
                }
                int length = Stubs.MediaFile.GetLength(item.FileName);
                if (length < 0)
                {
                    return "";
                }
                TimeSpan time = TimeSpan.FromMilliseconds(length);
                return string.Format("{0}:{1:00}:{2:00}", (int)time.TotalHours, time.Minutes, time.Seconds);
            }

            public FolderItem ParseName(string bName)
            {
                string fileName = Path.Combine(path, bName);
                return File.Exists(fileName) ? new ShellFolderItem(fileName) : null;
            }
        }

        private class ShellFolderItem : FolderItem
        {
            public ShellFolderItem(string fileName)
            {
                FileName = fileName;
            }

            public string FileName { get; private set; }
        }
    }
}
