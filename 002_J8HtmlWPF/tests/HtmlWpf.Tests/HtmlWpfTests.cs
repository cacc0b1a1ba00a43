/*
 * Tests the HTML helpers: the table generator, the new-page templates, the sort order of file-list
 * entries, and loading and saving through Modell. xUnit creates a new instance for every test, so
 * each test gets its own temp folder, created in the constructor and deleted recursively in
 * Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using HtmlWpf;
using Xunit;

public class HtmlWpfTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

    public HtmlWpfTests()
    {
        Directory.CreateDirectory(dir);
    }

    public void Dispose()
    {
        Directory.Delete(dir, true);
    }

    [Fact]
    public void InsertTableWritesRowsColumnsHeadFootAndFrame()
    {
        // With 2 rows and 3 columns the body has 6 cells numbered 1 to 6, and the head and foot
        // have one entry per column; there is no tbody, and the head comes before the foot. The
        // last argument selects the frame, written here as frame="box".
        string table = HTML_Middleware.createTable(2, 3, false, false, true, true, false, false, false, false, 8);

        Assert.Contains("<table frame=\"box\" >", table);
        Assert.Equal(3, Regex.Matches(table, "<th> thead-").Count);
        Assert.Equal(3, Regex.Matches(table, "<td>tfoot-").Count);
        Assert.Equal(6, Regex.Matches(table, "-zelle</td>").Count);
        Assert.Contains("<td> 6-zelle</td>", table);
        Assert.DoesNotContain("<tbody>", table);
        Assert.True(table.IndexOf("</thead>") < table.IndexOf("<tfoot>"));
    }

    [Fact]
    public void NewPageTemplatesWriteThePageAndItsStyleSheet()
    {
        string page = Path.Combine(dir, "seite.html");
        string css = Path.Combine(dir, "seite.css");

        // Both templates link the stylesheet by its file name; layout 2 adds a wrapper element and
        // flex-column rules. The second call overwrites the same two files.
        SingVar.SaveCSS_Html_HTML5(page, css, 0);
        Assert.Contains("seite.css\" title=\"style1\"", File.ReadAllText(page));
        Assert.Contains("section {", File.ReadAllText(css));

        SingVar.SavePHP_HTML(page, css, 2);
        Assert.Contains("seite.css\" title=\"style1\"", File.ReadAllText(page));
        Assert.Contains("id=\"wrapper\"", File.ReadAllText(page));
        Assert.Contains("flex-direction: column;", File.ReadAllText(css));
        Assert.Contains("#wrapper {", File.ReadAllText(css));
    }

    [Fact]
    public void FileListPutsFoldersBeforeFilesThenSortsByName()
    {
        List<FileObject> list = new List<FileObject> {
            new FileObject("b.html", false, false), new FileObject("zeta", true, false),
            new FileObject("a.css", false, false), new FileObject("alpha", true, false) };

        // FileObject's own comparison puts folders before files and then sorts by name;
        // string.Join relies on ToString returning the name.
        list.Sort();

        Assert.Equal("alpha zeta a.css b.html", string.Join(" ", list));
    }

    [Fact]
    public void OpensAndSavesADocument()
    {
        string file = Path.Combine(dir, "seite.css");
        File.WriteAllText(file, "body { }");
        File.WriteAllText(Path.Combine(dir, "seite.html"), "<html/>");
        Modell modell = new Modell();

        // loadFile returns the text; for seite.css the model gives seite.html in the same folder
        // as its HTML file.
        Assert.Equal("body { }", modell.loadFile(file));
        modell.Filename = file;
        Assert.Equal(Path.Combine(dir, "seite.html"), modell.Htmlfilename);
        modell.EditText = "p { }";
        modell.Modified = true;
        // Writes EditText to the file and clears Modified.
        modell.saveFile();

        Assert.Equal("p { }", File.ReadAllText(file));
        Assert.False(modell.Modified);
    }
}
