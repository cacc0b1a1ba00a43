/*
 * Pairs a Bez text with a Path string and renders both as one line of text.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.IO;

namespace FM6000_Listview
{
    public class Favorit
    {
        public string Bez { get; set; }
        public string Path { get; set; }

        public override string ToString()
        {
            // Bez is padded to 20 characters so the paths line up; longer Bez values are not cut,
            // and a null Bez throws.
            return Bez.PadRight(20) + "    " + Path;
        }
    }
}
