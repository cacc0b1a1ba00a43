/*
 * Static helpers for a WPF file program: disk cluster size through a kernel32 call, the program
 * folder, message-box prompts, number and size formatting, filename checks, splitting of
 * backslash-separated paths, a recursive file listing and typed settings under HKEY_CURRENT_USER.
 * The path helpers split at the last backslash but differ in whether the folder part keeps its
 * trailing backslash, so pick the one whose output shape the caller expects. The registry readers
 * and writers come in pairs that share a stored format. On an exception they show an error dialog
 * and return a default instead of throwing.
 */
using System;
using System.Windows;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace FM6000_Listview
{
    class Basis
    {
        // benötigt Zugriff auf eine DLL
        [DllImport("kernel32.dll", PreserveSig = true, SetLastError = true)]
        static extern int GetDiskFreeSpaceW([In, MarshalAs(UnmanagedType.LPWStr)] string lpRootPathName,
                                            out uint lpSectorsPerCluster, out uint lpBytesPerSector, out uint lpNumberOfFreeClusters, out uint lpTotalNumberOfClusters);

        // benötigt Zugriff auf eine DLL
        public static System.Int64 GetCluster(string root)
        {
            // The free and total cluster counts both land in temp1 and are discarded; only sectors
            // per cluster and bytes per sector are used.
            uint temp1, sectors, bytes;
            // The API returns zero on failure, and the parameterless Win32Exception then carries
            // the last Win32 error.
            if (GetDiskFreeSpaceW(root, out sectors, out bytes, out temp1, out temp1) == 0)
                throw new Win32Exception();
            // Bytes per cluster, e.g. 8 sectors × 512 bytes = 4096.
            return sectors * bytes;
        }

        public static string getProgPath()
        {
            string filename = System.Environment.GetCommandLineArgs()[0];       // ganzer Dateiname mit Pfad
            int i = filename.LastIndexOf("\\");                                 // letztes '\' suchen
            // Substring keeps the backslash, so the result already ends with one whenever a
            // backslash was found; the check below only adds one when none was, and the result is
            // then just "\".
            string pfad = filename.Substring(0, i+1);                                // ohne Dateinamen
            if( !pfad.EndsWith("\\"))
                pfad += "\\";

            return pfad;
        }

        /// <summary>
        /// Returns which of Yes, No or Cancel the user chose, for callers that need a third
        /// outcome.
        /// </summary>
        public static MessageBoxResult readYesNoCancel(string message, string title)
        {
            return System.Windows.MessageBox.Show(message, title, MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
        }

        public static Boolean readYesNo(string message, string title)
        {
            // True only for Yes; any other result counts as No.
            return (System.Windows.MessageBox.Show(message, title, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes);
        }

        public static void ErrorMsg(string text, string title)
        {
            System.Windows.MessageBox.Show(text, title, MessageBoxButton.OK, MessageBoxImage.Error);
        }

        public static void Message(string text, string title)
        {
            System.Windows.MessageBox.Show(text, title, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// Inserts thousands separators from right to left: for 1234567 the string has length 7, a
        /// comma goes in at index 4 ("1234,567"), then at index 1 ("1,234,567").
        /// </summary>
        public static string Long_Str_Komma(System.Int64 number)
        {
            int len;
            string erg = number.ToString();
            len = erg.Length;

            // Positions are taken from the original length; each earlier insert lies to the right
            // of the later ones, so the indices further left stay valid.
            if (number >= 1000) erg = erg.Insert(len - 3, ",");
            if (number >= 1000000) erg = erg.Insert(len - 6, ",");
            if (number >= 1000000000) erg = erg.Insert(len - 9, ",");

            return erg;
        }

        /// <summary>
        /// Divides by 1024 per step but moves to the next unit once the value reaches 1000, so the
        /// number stays short: 5,000,000 gives 4882.8 KB, which is too large, so the result is 4.8
        /// MB.
        /// </summary>
        public static string Best_KB(System.Int64 size)     // kleinste Einheit auswählen
        {
            double wert = size / 1024.0;

            // Values under 1000 stay whole bytes; the KB value computed above is only used past
            // this test.
            if (size < 1000)
                return size.ToString() + " Bytes";

            if (wert < 1000)
                return wert.ToString("#.#") + " KB";

            wert /= 1024.0;
            if(wert < 1000)
                return wert.ToString("#.#") + " MB";

            wert /= 1024.0;
            return wert.ToString("#.##") + " GB";
        }

        // Dateinamenstest ohne / \ : * ? " < > |
        public static Boolean CheckDateinamen(string filename)
        {
            if( filename.Length==0 )                                       // kein Dateiname vorgegeben
                return false;

            Boolean erg = true;
            // The loop does not stop at the first forbidden character; any hit leaves the result
            // false.
            for( int i=0; i<filename.Length; i++ )                         // nur erlaubte Zeichen
                switch( filename.Substring(i, 1))
                {
                    case "\\": erg = false; break;
                    case "/": erg = false; break;
                    case ":": erg = false; break;
                    case "?": erg = false; break;
                    case "*": erg = false; break;
                    case "\"": erg = false; break;
                    case "<": erg = false; break;
                    case ">": erg = false; break;
                    case "|": erg = false; break;
                }

            return erg;
        }

        // Dateinamenstest ohne / ? * " < > |
        public static Boolean CheckDateinamenWithPath(string filename)
        {
            if (filename.Length == 0)                                       // kein Dateiname vorgegeben
                return false;

            // This is the same test as CheckDateinamen, except that backslash and colon are
            // allowed, so a full path such as C:\dir\file.txt passes.
            Boolean erg = true;
            for (int i = 0; i < filename.Length; i++)                         // nur erlaubte Zeichen
                switch (filename.Substring(i, 1))
                {
                    case "/": erg = false; break;
                    case "?": erg = false; break;
                    case "*": erg = false; break;
                    case "\"": erg = false; break;
                    case "<": erg = false; break;
                    case ">": erg = false; break;
                    case "|": erg = false; break;
                }

            return erg;
        }

        /// <summary>
        /// The folder part keeps its trailing backslash: C:\a\b.txt gives path C:\a\ and filename
        /// b.txt. Without any backslash, path is empty.
        /// </summary>
        public static void splitFilename(string pathFilename, out string path, out string filename)        // Pfadnamen von Dateinamen trennen
        {
            int i = pathFilename.LastIndexOf("\\");
            if (i >= 0)
            {
                path = pathFilename.Substring(0, i + 1);
                filename = pathFilename.Substring(i + 1);
            }
            else
            {
                filename = pathFilename;
                path = "";
            }
        }

        // Pfad für die Titelzeile aufs Wesentliche kürzen
        public static string HeaderFolder(string path)
        {
            // Roots such as C:\ come back unchanged, trailing backslash included.
            if (path.Length <= 3)
                return path;

            // The trailing backslash is dropped so that LastIndexOf finds the separator before the
            // last folder rather than the one at the end.
            if( path.EndsWith("\\") )
                path = path.Substring(0, path.Length - 1);


            int i = path.LastIndexOf("\\");
            if (i >= 0)
            {
                string[] s = {"\\"};
                string[] subs = path.Split(s, StringSplitOptions.None);
                // Two parts means a drive plus one folder, e.g. C:\a, which is already short.
                if (subs.Length <= 2)
                    return path;

                // Keeps the first three characters (the drive root) and the last folder: C:\a\b\c
                // becomes C:\...c.
                return path.Substring(0, 3) + "..." + path.Substring(i + 1);
            }

            return path;
        }

        public static string getLastFolder(string path)         // letzten Ordner aus einem Pfad
        {
            // Short paths such as C:\ are returned as they are.
            if (path.Length <= 3)
                return path;

            if( path.EndsWith("\\") )                   // nochmal ohne '\\'
                path = path.Substring(0, path.Length - 1);

            int i = path.LastIndexOf("\\");
            // C:\a\b\ gives b; with no backslash the whole input comes back.
            if (i >= 0)
                return path.Substring(i + 1);
            else 
                return path;
        }

        /// <summary>
        /// Returns the folder part with its trailing backslash, e.g. C:\a\b.txt gives C:\a\. Input
        /// without a backslash comes back unchanged, whereas splitFilename yields an empty path.
        /// </summary>
        public static string getPath(string filename)          // Pfad und Dateinamen trennen
        {
            int i = filename.LastIndexOf("\\");
            if (i >= 0)
                return filename.Substring(0, i + 1);
            else
                return filename;
        }

        /// <summary>
        /// Returns the text after the last dot in lower case, e.g. b.TXT gives txt; no dot gives an
        /// empty string.
        /// </summary>
        public static string getFilenameExt(string sPathFilename)
        {
            int p = sPathFilename.LastIndexOf('.');
            
            if (p >= 0)
                return sPathFilename.Substring(p+1).ToLower();

            return "";
        }

        /// <summary>
        /// Unlike splitFilename, the path here has no trailing backslash: C:\a\b.tar.gz gives C:\a,
        /// b.tar and gz, and the extension keeps its case.
        /// </summary>
        public static void getPathNameExt(string pathfilename, out string path, out string name, out string ext) // Name und Erweiterung trennen
        {                   // nur aufrufen wenn es eine Datei ist
            int p = pathfilename.LastIndexOf('\\');
            if (p >= 0)
                path = pathfilename.Substring(0, p);
            else
                path = "";

            // With no backslash p is -1, so Substring(0) takes the whole input.
            string pfad_name_ext = pathfilename.Substring(p+1);           // Dateiname (mit ext) ohne Pfad

            p = pfad_name_ext.LastIndexOf('.');
            if (p >= 0)
            {
                name = pfad_name_ext.Substring(0, p);
                ext = pfad_name_ext.Substring(p+1);
            }
            else
            {
                name = pfad_name_ext;
                ext = "";
            }
        }

        public static string changeFilenameExt(string filename, string ext)     // gleicher Name mit anderer Erweiterung
        {
            string path, name, oldExt;
            getPathNameExt(filename, out path, out name, out oldExt);
            // The backslash is put back because getPathNameExt strips it, and ext is passed
            // without a dot: C:\a\b.txt with bak gives C:\a\b.bak.
            return (path.Length > 0 ? path + "\\" : "") + name + "." + ext;
        }

        public static string[] getLines(string text)                            // Text in Zeilen zerlegen
        {
            // "\r\n" is listed first so Windows line ends are split whole instead of leaving a
            // trailing "\r". Empty text yields one empty line.
            return text.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
        }

        public static string getFilename(string sPathFilename)
        {
            int p = sPathFilename.LastIndexOf('\\');
            if (p < 0)
                return sPathFilename;

            return sPathFilename.Substring(p + 1);
        }

        /// <summary>
        /// Works depth-first: a folder's own files come before those of its subfolders.
        /// </summary>
        public static string[] getFilesRekursiv(string path)                   // alle Dateien darunter, Ordner ohne Leserecht werden übersprungen
        {
            System.Collections.Generic.List<string> files = new System.Collections.Generic.List<string>();
            // Only UnauthorizedAccessException is caught, and each recursive call catches its own.
            // A locked subfolder therefore drops just its part while its siblings continue, and
            // other IO errors reach the caller.
            try
            {
                // If GetDirectories then fails, the files already added at this level are still
                // returned.
                files.AddRange(System.IO.Directory.GetFiles(path));
                foreach (string dir in System.IO.Directory.GetDirectories(path))
                    files.AddRange(getFilesRekursiv(dir));
            }
            catch (UnauthorizedAccessException)
            {
            }
            return files.ToArray();
        }

        /// <summary>
        /// Reads under HKEY_CURRENT_USER. A missing key or value gives an empty string, and any
        /// exception shows its text in an error dialog and also returns empty.
        /// </summary>
        public static string ReadRegString(string root, string KeyName)
        {
            try
            {
                string keyValue;
                using (Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(root))
                {
                    if (rk == null)
                        return "";
                    if (rk.GetValue(KeyName) == null)
                        keyValue = "";
                    else
                        keyValue = rk.GetValue(KeyName).ToString();

                    return keyValue;
                }
            }
            catch (Exception e)
            {
                Basis.ErrorMsg(e.ToString(), "Writing registry " + KeyName.ToUpper());
                return "";
            }
        }

        /// <summary>
        /// Parses the value's text as an unsigned 64-bit number and casts it to Int64. A missing
        /// key or value gives 0.
        /// </summary>
        public static System.Int64 ReadRegLong(string root, string KeyName)
        {
            try
            {
                System.Int64 keyValue;
                using (Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(root))
                {
                    if (rk == null) return 0;
                    if (rk.GetValue(KeyName) == null)
                        keyValue = 0;
                    else
                        keyValue = (System.Int64)Convert.ToUInt64(rk.GetValue(KeyName).ToString());

                    return keyValue;
                }
            }
            catch (Exception e)
            {
                Basis.ErrorMsg(e.ToString(), "Reading registry long" + KeyName.ToUpper());
                return 0;
            }
        }

        /// <summary>
        /// Works for DWord values and numeric strings alike, since the value goes through ToString
        /// before Convert.ToInt32. Text that doesn't parse ends in the error dialog and 0.
        /// </summary>
        public static int ReadRegInt(string root, string KeyName)
        {
            try
            {
                int keyValue;
                using (Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(root))
                {
                    if (rk == null) return 0;
                    if (rk.GetValue(KeyName) == null)
                        keyValue = 0;
                    else
                        keyValue = Convert.ToInt32(rk.GetValue(KeyName).ToString());

                    return keyValue;
                }
            }
            catch (Exception e)
            {
                Basis.ErrorMsg(e.ToString(), "Reading registry int" + KeyName.ToUpper());
                return 0;
            }
        }

        /// <summary>
        /// Counterpart of WriteRegULong: the QWord stored there is read back through its text form.
        /// </summary>
        public static System.UInt64 ReadRegULong(string root, string KeyName)
        {
            System.UInt64 keyValue = 0;
            try
            {
                using (Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(root))
                {
                    if (rk == null) return 0;
                    if (rk.GetValue(KeyName) == null)
                        keyValue = 0;
                    else
                        keyValue = System.Convert.ToUInt64(rk.GetValue(KeyName).ToString());

                    return keyValue;
                }
            }
            catch (Exception e)
            {
                Basis.ErrorMsg(e.ToString(), "Reading registry double" + KeyName.ToUpper());
                return 0;
            }
        }

        public static double ReadRegDouble(string root, string KeyName)
        {
            double keyValue = 0;
            try
            {
                using (Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(root))
                {
                    if (rk == null) return 0;
                    if (rk.GetValue(KeyName) == null)
                        keyValue = 0;
                    else
                        keyValue = System.Convert.ToDouble(rk.GetValue(KeyName).ToString());

                    return keyValue;
                }
            }
            catch (Exception e)
            {
                Basis.ErrorMsg(e.ToString(), "Reading registry double" + KeyName.ToUpper());
                return 0;
            }
        }

        /// <summary>
        /// CreateSubKey creates any missing keys on the way, so writing needs no prior setup.
        /// </summary>
        public static Boolean WriteRegString(string root, string KeyName, string Value)
        {
            try
            {
                using (Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(root))
                {
                    if (rk == null) return false;
                    rk.SetValue(KeyName, Value, Microsoft.Win32.RegistryValueKind.String);
                    return true;
                }
            }
            catch (Exception e)
            {
                Basis.ErrorMsg(e.ToString(), "Writing registry string" + KeyName.ToUpper());
                return false;
            }
        }

        /// <summary>
        /// Stored as QWord so the full 64-bit range fits.
        /// </summary>
        public static Boolean WriteRegULong(string root, string KeyName, System.UInt64 Value)
        {
            try
            {
                using (Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(root))
                {
                    if (rk == null) return false;
                    rk.SetValue(KeyName, Value, Microsoft.Win32.RegistryValueKind.QWord);
                    return true;
                }
            }
            catch (Exception e)
            {
                Basis.ErrorMsg(e.ToString(), "Writing registry long" + KeyName.ToUpper());
                return false;
            }
        }

        public static Boolean WriteRegInt(string root, string KeyName, int Value)
        {
            try
            {
                using (Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(root))
                {
                    if (rk == null) return false;
                    rk.SetValue(KeyName, Value, Microsoft.Win32.RegistryValueKind.DWord);
                    return true;
                }
            }
            catch (Exception e)
            {
                Basis.ErrorMsg(e.ToString(), "Writing registry int" + KeyName.ToUpper());
                return false;
            }
        }

        public static Boolean WriteRegDouble(string root, string KeyName, double Value)
        {
            try
            {
                using (Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(root))
                {
                    if (rk == null) return false;
                    // Written as a string rather than a binary value; ReadRegDouble parses it
                    // back.
                    rk.SetValue(KeyName, Value.ToString(), Microsoft.Win32.RegistryValueKind.String);
                    return true;
                }
            }
            catch (Exception e)
            {
                Basis.ErrorMsg(e.ToString(), "Writing registry double" + KeyName.ToUpper());
                return false;
            }
        }

        /// <summary>
        /// Expects the DWord written by WriteRegBool: the value is cast to int, and only 1 counts
        /// as true. A value of another kind makes the cast throw, which ends in the error dialog
        /// and false.
        /// </summary>
        public static Boolean ReadRegBool(string root, string KeyName)
        {
            try
            {
                Boolean keyValue;
                using (Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(root))
                {
                    if (rk == null)
                        return false;
                    if (rk.GetValue(KeyName) == null)
                        keyValue = false;
                    else
                        keyValue = ((int)rk.GetValue(KeyName) == 1);

                    return keyValue;
                }
            }
            catch (Exception e)
            {
                Basis.ErrorMsg(e.ToString(), "Reading registry bool" + KeyName.ToUpper());
                return false;
            }
        }

        public static Boolean WriteRegBool(string root, string KeyName, Boolean Value)
        {
            try
            {
                using (Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(root))
                {
                    if (rk == null) return false;
                    // Booleans are stored as DWord 1 or 0, the form ReadRegBool checks for.
                    if (Value)
                        rk.SetValue(KeyName, 1, Microsoft.Win32.RegistryValueKind.DWord);
                    else
                        rk.SetValue(KeyName, 0, Microsoft.Win32.RegistryValueKind.DWord);
                    return true;
                }
            }
            catch (Exception e)
            {
                Basis.ErrorMsg(e.ToString(), "Writing registry bool" + KeyName.ToUpper());
                return false;
            }
        }

    }
}
