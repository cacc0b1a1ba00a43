/*
 * Keeps one shared list of recently used file names, loaded from the registry when the instance is
 * built and written back by saveOldFiles2Registry. Loading reads COUNT_FILES and FILE_1, FILE_2
 * and so on, keeps at most 15 and drops files that no longer exist. saveFileToOldFiles puts new
 * names first and ignores names already present, compared without case; saveOldFile appends
 * without that check.
 */
using System;
using System.Collections;
using System.IO;
using FM6000_Listview;

namespace HtmlWpf
{
    public class OldFiles
    {
        private OldFiles()
        {
            loadOldFiles();
        }
        public static String C_OLDFILE_MARKER = "!§$%&/()=?";
        public ArrayList oldfiles = new ArrayList();

        /// <summary>
        /// Built by the static initializer, so the registry is read once before getInstance first
        /// returns.
        /// </summary>
        private static OldFiles instance = new OldFiles();
        public static OldFiles getInstance()
        {
            return instance;
        }

        public void clearOldFiles()
        {
            oldfiles.Clear();
        }
        public int count_oldfiles
        {
            get
            {
                return oldfiles.Count;
            }
        }


        public String getOldfile(int i)
        {
            if ((i >= 0) && (i < oldfiles.Count))
            {
                return (String)oldfiles[i];
            }
            // An out-of-range index returns null instead of throwing.
            return null;
        }
        public void saveOldFile(String sFilename)
        {
            oldfiles.Add(sFilename);
        }

        public void loadOldFiles()
        {
            oldfiles.Clear();
            int count_oldfiles = Basis.ReadRegInt(SingVar.C_REG_ADR + "\\Files", "COUNT_FILES");
            // Caps the count at 15, e.g. a stored 20 reads only FILE_1 to FILE_15.
            if (count_oldfiles > 15)
            {
                count_oldfiles = 15;
            }
            for (int i = 0; i < count_oldfiles; i++)
            {
                String filename = Basis.ReadRegString(SingVar.C_REG_ADR + "\\Files", "FILE_" + (i + 1));
                if (File.Exists(filename))
                {
                    oldfiles.Add(filename);
                }
            }
        }

        public void saveFileToOldFiles(String sFilename)
        {
            foreach (String f in oldfiles)
            {
                if (f.Equals(sFilename, StringComparison.InvariantCultureIgnoreCase))
                {
                    return;
                }
            }
            // Wenn Dateiname neu, dann Dateiname in die Liste aufnehmen
            oldfiles.Insert(0, sFilename);
        }
        // Datei aus der oldfiles-Liste entfernen
        public void deleteFileFromOldFiles(String sFilename)
        {
            foreach (String f in oldfiles)
            {
                if (f.Equals(sFilename, StringComparison.InvariantCultureIgnoreCase))
                {
                    // The method returns right after Remove, before the enumerator moves on, which
                    // would throw once the list has changed; only the first match is removed.
                    oldfiles.Remove(f);
                    return;
                }
            }
        }

        // Dateiliste in der Registry speichern
        public void saveOldFiles2Registry()
        {
            int count = oldfiles.Count;
            // The next load reads exactly count FILE_n values; higher FILE_n entries from earlier
            // saves remain but are not read.
            Basis.WriteRegInt(SingVar.C_REG_ADR + "\\Files", "COUNT_FILES", count);
            for (int i = 0; i < count; i++)
            {
                string file = (String)oldfiles[i];
                Basis.WriteRegString(SingVar.C_REG_ADR + "\\Files", "FILE_" + (i + 1), file);
            }
        }
    }
}
