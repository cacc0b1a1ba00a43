/*
 * Checks the static string helpers of Basis: file-name validation with and without a path,
 * thousand separators and unit choice for byte counts, shortening a folder path for a header, and
 * splitting a path into folder, name and extension.
 */
using FM6000_Listview;
using Xunit;

public class BasisTests
{
    [Fact]
    public void NameChecksOfRenameNewFolderAndCopy()
    {
        Assert.True(Basis.CheckDateinamen("Bericht 2020.txt"));
        // A bare name is rejected when it is empty or contains a backslash, a colon or a question
        // mark.
        Assert.False(Basis.CheckDateinamen(""));
        Assert.False(Basis.CheckDateinamen("a\\b.txt"));
        Assert.False(Basis.CheckDateinamen("c:a.txt"));
        Assert.False(Basis.CheckDateinamen("a?.txt"));

        // With a path, the drive colon and backslashes are allowed, but wildcards and the pipe are
        // still rejected.
        Assert.True(Basis.CheckDateinamenWithPath("c:\\temp\\a.txt"));
        Assert.False(Basis.CheckDateinamenWithPath(""));
        Assert.False(Basis.CheckDateinamenWithPath("c:\\temp\\a*.txt"));
        Assert.False(Basis.CheckDateinamenWithPath("a|b"));
    }

    [Fact]
    public void SizeTexts()
    {
        Assert.Equal("999", Basis.Long_Str_Komma(999));
        // A comma goes in before every group of three digits counted from the right, so 1234567890
        // gives "1,234,567,890" and 999 gets no comma.
        Assert.Equal("1,000", Basis.Long_Str_Komma(1000));
        Assert.Equal("1,234,567,890", Basis.Long_Str_Komma(1234567890));

        // 999 stays in Bytes, 2048 is shown as 2 KB, 5·1024² as 5 MB and 3·1024³ as 3 GB.
        Assert.Equal("999 Bytes", Basis.Best_KB(999));
        Assert.Equal("2 KB", Basis.Best_KB(2048));
        Assert.Equal("5 MB", Basis.Best_KB(5L * 1024 * 1024));
        Assert.Equal("3 GB", Basis.Best_KB(3L * 1024 * 1024 * 1024));
    }

    [Fact]
    public void PathHelpersForTabTitlesAndDialogs()
    {
        // A root stays as it is and a trailing backslash is dropped; deeper paths keep the drive,
        // then "...", then the last folder.
        Assert.Equal("c:\\", Basis.HeaderFolder("c:\\"));
        Assert.Equal("c:\\temp", Basis.HeaderFolder("c:\\temp\\"));
        Assert.Equal("c:\\...c", Basis.HeaderFolder("c:\\a\\b\\c"));

        string path, name, ext;
        // splitFilename keeps the trailing separator on the path and returns an empty path when
        // there is no folder.
        Basis.splitFilename("c:\\temp\\a.txt", out path, out name);
        Assert.Equal("c:\\temp\\", path);
        Assert.Equal("a.txt", name);
        Basis.splitFilename("a.txt", out path, out name);
        Assert.Equal("", path);

        // getPathNameExt splits only at the last dot, so "archiv.tar.gz" gives name "archiv.tar"
        // and ext "gz"; unlike splitFilename, the folder has no trailing separator, and a name
        // without a dot gives an empty ext.
        Basis.getPathNameExt("c:\\temp\\archiv.tar.gz", out path, out name, out ext);
        Assert.Equal("c:\\temp", path);
        Assert.Equal("archiv.tar", name);
        Assert.Equal("gz", ext);
        Basis.getPathNameExt("README", out path, out name, out ext);
        Assert.Equal("README", name);
        Assert.Equal("", ext);
    }
}
