/*
 * Holds one document's path, text and modified flag, reads and writes the whole file at once, and
 * looks for a web page beside it.
 */
using System.IO;
using FM6000_Listview;

namespace HtmlWpf
{
    // Dokument hinter einem MyTextBox
    public class Modell
    {
        private string filename = "";
        private string editText = "";
        private bool modified;

        public string Filename
        {
            get { return filename; }
            set { filename = value; }
        }

        public bool Modified
        {
            get { return modified; }
            set { modified = value; }
        }

        public string EditText
        {
            set { editText = value; }
        }

        // die Webseite mit gleichem Namen neben der CSS-Datei
        public string Htmlfilename
        {
            get
            {
                // The order sets priority: if both page.html and page.php exist, the .html one is
                // returned.
                foreach (string ext in new string[] { "html", "xhtml", "php", "jsp" })
                {
                    string page = Basis.changeFilenameExt(filename, ext);
                    if (File.Exists(page))
                        return page;
                }
                return "";
            }
        }

        public string loadFile(string filename)
        {
            // The parameter shadows the field, so Filename and Modified stay unchanged; set
            // Filename before calling saveFile.
            editText = File.ReadAllText(filename);
            return editText;
        }

        public void saveFile()
        {
            File.WriteAllText(filename, editText);
            // If WriteAllText throws, this line is skipped and the document stays marked as
            // modified.
            modified = false;
        }
    }
}
