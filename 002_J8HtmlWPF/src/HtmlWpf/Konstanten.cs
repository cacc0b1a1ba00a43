/*
 * Exposes a single mutable static string holding the relative parent-directory path.
 */
using System;

namespace HtmlWpf
{
    public class Konstanten
    {
        public static String C_TOP_DIR = "..";
    }
}
