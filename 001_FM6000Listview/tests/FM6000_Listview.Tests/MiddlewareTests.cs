/*
 * Tests the file masks of Middleware and the reading of name/path pairs from list files. Fixed
 * menu masks map to wildcard lists, and a user-defined mask is split at semicolons with the blanks
 * trimmed. checkFile matches a file name against a mask, and readTexte fills a list with Favorit
 * entries read from alternating lines.
 */
using System;
using System.Collections;
using System.IO;
using FM6000_Listview;
using Xunit;

public class MiddlewareTests
{
    [Fact]
    public void MasksOfTheMenuAndTheOwnMask()
    {
        Assert.Equal(new[] { "*.*" }, Middleware.getMasks(Middleware.Masken.Stern, ""));
        Assert.Equal(new[] { "*.xls", "*.xlsx" }, Middleware.getMasks(Middleware.Masken.xls, ""));
        Assert.Equal(7, Middleware.getMasks(Middleware.Masken.doku, "").Length);
        // The user-defined text is split at ";" and the blanks around each part are trimmed; text
        // without ";" gives a one-element array.
        Assert.Equal(new[] { "*.doc*", "*.xls*" }, Middleware.getMasks(Middleware.Masken.ownerdef, "*.doc* ; *.xls*"));
        Assert.Equal(new[] { "*.cs" }, Middleware.getMasks(Middleware.Masken.ownerdef, "*.cs"));

        // The Stern mask accepts a name without a dot, while the txt mask rejects it.
        Assert.True(Middleware.checkFile(Middleware.Masken.Stern, "", "readme"));
        // Matching ignores case, so "Brief.DOCX" passes the doc mask.
        Assert.True(Middleware.checkFile(Middleware.Masken.doc, "", "Brief.DOCX"));
        Assert.False(Middleware.checkFile(Middleware.Masken.doc, "", "Brief.pdf"));
        Assert.False(Middleware.checkFile(Middleware.Masken.txt, "", "ohne_punkt"));
        // For checkFile, the user-defined mask can list bare extensions such as "java ; cs".
        Assert.True(Middleware.checkFile(Middleware.Masken.ownerdef, "java ; cs", "Main.cs"));
    }

    [Fact]
    public void ReadsPairsOfNameAndPathAndSkipsEmptyEntries()
    {
        string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        Directory.CreateDirectory(dir);
        try
        {
            string prog = Path.Combine(dir, "tool.exe");
            File.WriteAllText(prog, "");
            // Lines alternate name, path; the pair of two empty lines in the middle must be
            // skipped.
            File.WriteAllLines(Path.Combine(dir, Konstanten.C_FAVORITEN), new[] { "Temp", dir, "", "", "Auch", dir });
            File.WriteAllLines(Path.Combine(dir, Konstanten.C_PROGS), new[] { "Tool", prog });
            // readTexte gets the folder with a trailing separator and the file name as separate
            // arguments.
            string path = dir + Path.DirectorySeparatorChar;

            ArrayList favoriten = new ArrayList();
            Middleware.readTexte(path, Konstanten.C_FAVORITEN, true, ref favoriten);
            ArrayList progs = new ArrayList();
            Middleware.readTexte(path, Konstanten.C_PROGS, false, ref progs);
            ArrayList links = new ArrayList();
            // No links file is written, so this call has to leave the list empty.
            Middleware.readTexte(path, Konstanten.C_LINKS, false, ref links);

            // The empty pair is skipped, leaving two favorites, the second being "Auch" pointing
            // to dir.
            Assert.Equal(2, favoriten.Count);
            Assert.Equal("Auch", ((Favorit)favoriten[1]).Bez);
            Assert.Equal(dir, ((Favorit)favoriten[1]).Path);
            Assert.Equal(prog, ((Favorit)Assert.Single(progs)).Path);
            Assert.Empty(links);
        }
        finally
        {
            Directory.Delete(dir, true);
        }
    }
}
