/*
 * Bundles helpers behind one eagerly created instance and several static methods. A pending copy,
 * move or delete is handed over through the registry subkey FileOp. insertSelectedFiles writes the
 * operation type, the count and File0 to FileN-1, and getSelectedFilesFromRegistry reads them back
 * as one NUL-separated string. readTexte loads favorites from a text file of label and path line
 * pairs. The Masken enum drives both checkFile, which tests a file name's extension, and getMasks,
 * which returns wildcard patterns for the same choice.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Collections;

namespace FM6000_Listview
{
    public class Middleware
    {
        /// <summary>
        /// Created during type initialization, and the constructor is private, so getInstance
        /// always returns this one object.
        /// </summary>
        private static Middleware _instance = new Middleware();

        private Middleware()
        {

        }
        public static Middleware getInstance()
        {
            return _instance;
        }

        /// <summary>
        /// Every element of liste must be a String, since each one is cast. Writing fewer files
        /// than an earlier call leaves the higher FileN values in place, but the reader stops at
        /// AnzFiles and ignores them.
        /// </summary>
        public void insertSelectedFiles(ArrayList liste, ThreadCopyDeleteMove.FileOperationType action)
        {
            Basis.WriteRegInt(Konstanten.C_REG_ADR + "\\FileOp", "FileOperationType", (int)action);
            Basis.WriteRegInt(Konstanten.C_REG_ADR + "\\FileOp", "AnzFiles", liste.Count);
            for (int ix = 0; ix < liste.Count; ix++)
            {
                String komplDatei = (String)liste[ix];
                Basis.WriteRegString(Konstanten.C_REG_ADR + "\\FileOp", "File" + ix, komplDatei);
            }
        }

        /// <summary>
        /// Returns the stored operation type as an int and puts the files in actionFileString, each
        /// one followed by a NUL. Files A and B give A, NUL, B, NUL, and a count of 0 gives an
        /// empty string.
        /// </summary>
        public int getSelectedFilesFromRegistry(out String actionFileString)
        {
            String actionFileitem;
            int actionFileType = Basis.ReadRegInt(Konstanten.C_REG_ADR + "\\FileOp", "FileOperationType");
            int anzahl = Basis.ReadRegInt(Konstanten.C_REG_ADR + "\\FileOp", "AnzFiles");
            StringBuilder actionFile = new StringBuilder();
            for (int ix = 0; ix < anzahl; ix++)
            {
                actionFileitem = Basis.ReadRegString(Konstanten.C_REG_ADR + "\\FileOp", "File" + ix);
                actionFile.Append(actionFileitem).Append("\x0");
            }
            actionFileString = actionFile.ToString();
            return actionFileType;
        }

        /// <summary>
        /// Reads path + filename, joined as is, so path needs its trailing separator. The file
        /// holds pairs of lines, label then path, and a Favorit is added for each pair whose path
        /// exists: as a directory when isDir is true, as a file otherwise. Nothing is added if the
        /// file is absent, and entries are appended to liste without clearing it.
        /// </summary>
        public static void readTexte(String path, String filename, bool isDir, ref ArrayList liste)
        {
            if (File.Exists(path + filename))
            {
                String[] lines = System.IO.File.ReadAllLines(path + filename);
                bool isExist;
                for (int ix = 0; ix < lines.Length; )
                {
                    if (lines[ix].Length > 0)
                    {
                        if (isDir)
                            isExist = System.IO.Directory.Exists(lines[ix+1]);
                        else
                            isExist = System.IO.File.Exists(lines[ix+1]);

                        // A missing path is reported with ErrorMsg and its pair is skipped, so one
                        // bad entry does not stop the rest.
                        if (!isExist)
                        {
                            Basis.ErrorMsg("Der Eintrag ist nicht vorhanden\r\n" + lines[ix + 1], "Eintragen der Favoriten-Verzeichnisse");
                            ix += 2;
                        }
                        else
                        {
                            Favorit fav = new Favorit();
                            fav.Bez = lines[ix];
                            ix++;
                            fav.Path = lines[ix];
                            ix++;
                            liste.Add(fav);
                        }
                    }
                    else
                    {
                        // An empty line in label position is skipped together with the line after
                        // it.
                        ix++;
                        ix++;
                    }

                }
            }
        }

        /// <summary>
        /// Values run from 0 to 9. Stern lets every file through, and ownerdef uses the caller's
        /// OwnerDefined text.
        /// </summary>
        public enum Masken { Stern = 0, ppt = 1, java = 2, txt = 3, doc = 4, xls = 5, pdf = 6, doku = 7, exe = 8, ownerdef = 9 };
        /// <summary>
        /// Matches on the text after the last dot, lower-cased and compared exactly with each
        /// trimmed mask entry, so entries carry no dot or wildcard. Example: "Report.DOCX" with doc
        /// gives "docx", which is in the list, so the result is true. A name without a dot is false
        /// for every mask except Stern.
        /// </summary>
        public static bool checkFile(Masken aktmask, String OwnerDefined, String filename)
        {
            bool fileOK = false;
            if (aktmask != Masken.Stern)
            {
                int pfadpunkt = filename.LastIndexOf(".");
                if (pfadpunkt < 0)
                    return fileOK;                      // --> Datei unwichtig
                String extension = filename.Substring(pfadpunkt+1).ToLower();
                String[] masken = null;
                if (aktmask == Masken.ownerdef)
                {
                    // OwnerDefined is split on ';' only when it contains one. Its entries are not
                    // lower-cased, while extension always is, so an entry such as "TXT" never
                    // matches.
                    if (OwnerDefined.IndexOf(';') >= 0)
                    {
                        masken = OwnerDefined.Split(';');
                    }
                    else
                    {
                        masken = new String[1];
                        masken[0] = OwnerDefined;
                    }
                }
                else switch (aktmask)
                {
                    case Middleware.Masken.java:
                        masken = new String[1] { "java" };
                        break;                              // --> Java  
                    case Middleware.Masken.ppt:
                        masken = new String[2] { "ppt", "pptx" };
                        break;                              // --> PowerPoint + 2007
                    case Middleware.Masken.doc:
                        masken = new String[2] { "doc", "docx" };
                        break;                              // --> Word + 2007
                    case Middleware.Masken.xls:
                        masken = new String[2] { "xls", "xlsx" };
                        break;                              // --> Excel + 2007
                    case Middleware.Masken.txt:
                        masken = new String[1] { "txt" };
                        break;                              // --> Textdateien
                    case Middleware.Masken.pdf:
                        masken = new String[1] { "pdf" };
                        break;                              // --> PDF-Dokumente
                    case Middleware.Masken.exe:
                        masken = new String[1] { "exe" };
                        break;                              // --> Exe & Executable
                    case Middleware.Masken.doku:
                        masken = new String[7] { "doc", "docx", "xls", "xlsx", "ppt", "pptx", "pdf" };
                        break;                              // --> Office & PDF-Dokumente
                    // Reached only by numbers not named in Masken, because Stern and ownerdef are
                    // handled before the switch.
                    default:
                        Basis.ErrorMsg("Fehlerhafter Eintrag in switch/case\r\n", "Methode checkFile");
                        break;
                }
                foreach (String filter in masken)
                {
                    // Combines all entries with OR and does not stop early; one match is enough.
                    fileOK |= extension.Equals(filter.Trim());
                }
            }
            else
                fileOK = true;                              // alles kommt durch

            return fileOK;
        }
        /// <summary>
        /// Returns wildcard patterns for the same choice as checkFile: "*.*" for Stern, "*.ext"
        /// entries for the fixed masks, and the OwnerDefined entries as written for ownerdef.
        /// </summary>
        public static String[] getMasks(Masken aktmask, String OwnerDefined)
        {
            String[] masken = null;
            if (aktmask != Masken.Stern)
            {
                if (aktmask == Masken.ownerdef)
                {
                    if (OwnerDefined.IndexOf(';') >= 0)
                    {
                        // Entries are trimmed here only when split; a single entry with no ';' is
                        // returned untrimmed.
                        masken = OwnerDefined.Split(';').Select(m => m.Trim()).ToArray();
                    }
                    else
                    {
                        masken = new String[1];
                        masken[0] = OwnerDefined;
                    }
                }
                else switch (aktmask)
                {
                    case Middleware.Masken.java:
                        masken = new String[1] { "*.java" };
                        break;                              // --> Java  
                    case Middleware.Masken.ppt:
                        masken = new String[2] { "*.ppt", "*.pptx" };
                        break;                              // --> PowerPoint + 2007
                    case Middleware.Masken.doc:
                        masken = new String[2] { "*.doc", "*.docx" };
                        break;                              // --> Word + 2007
                    case Middleware.Masken.xls:
                        masken = new String[2] { "*.xls", "*.xlsx" };
                        break;                              // --> Excel + 2007
                    case Middleware.Masken.txt:
                        masken = new String[1] { "*.txt" };
                        break;                              // --> Textdateien
                    case Middleware.Masken.pdf:
                        masken = new String[1] { "*.pdf" };
                        break;                              // --> PDF-Dokumente
                    case Middleware.Masken.exe:
                        masken = new String[1] { "*.exe" };
                        break;                              // --> Exe & Executable
                    case Middleware.Masken.doku:
                        masken = new String[7] { "*.doc", "*.docx", "*.xls", "*.xlsx", "*.ppt", "*.pptx", "*.pdf" };
                        break;                              // --> Office & PDF-Dokumente
                    default:
                        Basis.ErrorMsg("Fehlerhafter Eintrag in switch/case\r\n", "Methode checkFile");
                        break;
                }
            }
            else
                masken = new String[1] { @"*.*" };

            return masken;
        }
    }
}
