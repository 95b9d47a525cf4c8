// Stand-in for the interop types of the Windows Shell (Shell32) that MyApplication.GetPlayTime
// names. The Shell is a COM server that Mono cannot create, so nothing implements them here.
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
}
