/*
 * Shared static names: a registry-style key path, the parent-directory entry label, and three list
 * file names.
 */
namespace FM6000_Listview
{
    public class Konstanten
    {
        public Konstanten() {}

        public static string C_REG_ADR = "SOFTWARE\\SOLTANIX\\FILEMANAGER";

        public static string C_TOP_DIR = "< ..";

        public static string C_FAVORITEN = "Favoriten.txt";
        public static string C_PROGS = "Progs.txt";
        public static string C_LINKS = "Files.txt";
    }
}
