/*
 * Defines the file-manager operations: setting the mask, filling the directory tree, showing drive
 * info and activating a list view.
 */
namespace FM6000_Listview
{
    interface IFileManager
    {
        void setActualMask(Middleware.Masken mask, string ownerdef);
        void insertSubDirsIntoTree(string path, bool clearSubs);
        void showDriveInfo(string drive);
        void activeUListView(UListView listview);
    }
}
