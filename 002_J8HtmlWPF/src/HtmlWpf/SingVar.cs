/*
 * SingVar keeps the application's settings in one shared instance, and it writes starter web
 * files. The private constructor loads every setting from the registry key C_REG_ADR through
 * Basis. Every property setter writes its new value straight back under a fixed value name. The
 * static Save methods write an HTML, PHP or JSP page first and then its companion CSS file. A
 * layout above zero replaces the page's own template with one of three flexbox pages from
 * getFlexLayoutHTML, and the matching getFlexLayoutCSS rules are appended to the stylesheet.
 */
using System;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Shapes;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using FM6000_Listview;

namespace HtmlWpf {
  /// <summary>
  /// Other code reaches it only through getInstance, because the constructor is private; there is
  /// no way to reload settings after startup.
  /// </summary>
  class SingVar {   
    /// <summary>
    /// Registry key used for every read and write in this class; changing it makes all previously
    /// stored settings invisible at the next start.
    /// </summary>
    public static string C_REG_ADR = @"SOFTWARE\SOLTANIX\HtmlWpf";
    public static string C_NONAME = "noname";

    /// <summary>
    /// Created eagerly when the class is first used, so the registry is read exactly once per
    /// process.
    /// </summary>
    private static SingVar instance = new SingVar();
    /// <summary>
    /// Holds the value stored under the registry name "Broswer6"; the constructor fills it with
    /// whatever ReadRegString returns.
    /// </summary>
    private string sBrowser6 = ""; 
    private string sBrowser7 = ""; 
    /// <summary>
    /// No validation is done; any string, including an empty one, is persisted. An empty value is
    /// replaced by the default "80" on the next start.
    /// </summary>
    public string Phpport {
      get {
        return phpport;
      }
      set {
        phpport = value;
        Basis.WriteRegString(C_REG_ADR, "phpport", phpport); 
      }
    }
    public string Jspport {
      get {
        return jspport;
      }
      set {
        jspport = value;
        Basis.WriteRegString(C_REG_ADR, "jspport", jspport); 
      }
    }
    public string LastPath {
      get {
        return lastPath;
      }
      set {
        lastPath = value;
        Basis.WriteRegString(C_REG_ADR, "lastPath", lastPath);
      }
    }

    /// <summary>
    /// Defaults that the constructor keeps only when the registry string read back for "phpport" or
    /// "jspport" has length zero.
    /// </summary>
    private string phpport = "80";
    private string jspport = "8080";
    /// <summary>
    /// The initializer 2 is always overwritten in the constructor: a stored value is used, and a
    /// read of 0 becomes 5.
    /// </summary>
    private int iTabLength = 2; 
    private bool bWordWrap;
    private int iTop;
    private int iLeft;
    /// <summary>
    /// 800x600 survives only when the stored width or height is not positive; for example, a stored
    /// width of -10 leaves 800.
    /// </summary>
    private int iWidth = 800;
    private int iHeight = 600;
    private bool bSetting;
    private bool bReplaceJumps;
    /// <summary>
    /// Unlike the other bools, this one defaults to true and is read as a bool only when its
    /// registry string is non-empty.
    /// </summary>
    private bool bStartDirComplete = true;

    private string lastPath = "";

    public bool ReplaceJumps {
      get {
        return bReplaceJumps;
      }
      set {
        bReplaceJumps = value;
        Basis.WriteRegBool(C_REG_ADR, "bReplaceJumps", bReplaceJumps); 
      }
    }

    public bool Setting {  
      get {
        return bSetting;
      }
      set {
        bSetting = value;
        Basis.WriteRegBool(C_REG_ADR, "bSetting", bSetting);  
      }
    }

    public bool StartDirComplete {
      get {
        return bStartDirComplete;
      }
      set {
        bStartDirComplete = value;
        Basis.WriteRegBool(C_REG_ADR, "bStartDirComplete", bStartDirComplete);  
      }
    }

    /// <summary>
    /// Any int is stored, including 0; because the constructor maps 0 to 5, setting 0 takes effect
    /// only until the next start.
    /// </summary>
    public int TabLength {
      get {
        return iTabLength;
      }
      set {
        iTabLength = value;
        Basis.WriteRegInt(C_REG_ADR, "iTabLength", iTabLength);
      }
    }

    public bool WordWrap {
      get {
        return bWordWrap;
      }
      set {
        bWordWrap = value;
        Basis.WriteRegBool(C_REG_ADR, "bWordWrap", bWordWrap);
      }
    }

    /// <summary>
    /// Top and Left are stored and loaded without range checks, so a negative position is kept as
    /// it is.
    /// </summary>
    public int Top {
      get {
        return iTop;
      }
      set {
        iTop = value;
        Basis.WriteRegInt(C_REG_ADR, "iTop", iTop);
      }
    }

    public int Left {
      get {
        return iLeft;
      }
      set {
        iLeft = value;
        Basis.WriteRegInt(C_REG_ADR, "iLeft", iLeft);
      }
    }

    /// <summary>
    /// A stored width of 0 or less is ignored at load time and replaced by 800; Height behaves the
    /// same with 600.
    /// </summary>
    public int Width {
      get {
        return iWidth;
      }
      set {
        iWidth = value;
        Basis.WriteRegInt(C_REG_ADR, "iWidth", iWidth);
      }
    }

    public int Height {
      get {
        return iHeight;
      }
      set {
        iHeight = value;
        Basis.WriteRegInt(C_REG_ADR, "iHeight", iHeight);
      }
    }

    /// <summary>
    /// The registry value name is "Broswer6", and the constructor reads the same name; both
    /// spellings must change together or the stored value is lost.
    /// </summary>
    public string Browser6 {
      get {
        return sBrowser6;
      }
      set {
        sBrowser6 = value;
        Basis.WriteRegString(C_REG_ADR, "Broswer6", sBrowser6);
      }
    }

    public string Browser7 {
      get {
        return sBrowser7;
      }
      set {
        sBrowser7 = value;
        Basis.WriteRegString(C_REG_ADR, "Broswer7", sBrowser7);
      }
    }

    /// <summary>
    /// Returns the eagerly created instance; every caller shares the same settings and the same
    /// registry writes.
    /// </summary>
    public static SingVar getInstance() {
      return instance;
    }//getInstance

    /// <summary>
    /// Assigns fields directly rather than through the properties, so loading does not write each
    /// value back to the registry.
    /// </summary>
    private SingVar() {
      // Worked case: if the read gives 0, tab length becomes 5; if it gives 3, it stays 3.
      iTabLength = Basis.ReadRegInt(C_REG_ADR, "iTabLength"); 
      if (iTabLength == 0) {
        iTabLength = 5;
      }
      bWordWrap = Basis.ReadRegBool(C_REG_ADR, "bWordWrap");
      // The string read tells whether the value exists at all; without it, an absent entry would
      // likely override the default true.
      if (Basis.ReadRegString(C_REG_ADR, "bStartDirComplete").Length > 0) {
        bStartDirComplete = Basis.ReadRegBool(C_REG_ADR, "bStartDirComplete");
      }
      bSetting = Basis.ReadRegBool(C_REG_ADR, "bSetting");
      iTop =  Basis.ReadRegInt(C_REG_ADR, "iTop");
      iLeft =  Basis.ReadRegInt(C_REG_ADR, "iLeft");
      // Reads into a local first so that a non-positive result cannot overwrite the 800 default.
      int w = Basis.ReadRegInt(C_REG_ADR, "iWidth");
      if (w > 0) {
        iWidth = w;
      }
      int h = Basis.ReadRegInt(C_REG_ADR, "iHeight");
      if (h > 0) {
        iHeight = h;
      }
      bReplaceJumps = Basis.ReadRegBool(C_REG_ADR, "bReplaceJumps");
      sBrowser6 = Basis.ReadRegString(C_REG_ADR, "Broswer6");
      sBrowser7 = Basis.ReadRegString(C_REG_ADR, "Broswer7");
      // Ports are kept as strings; only an empty read falls back to "80" or "8080".
      string sp = Basis.ReadRegString(C_REG_ADR, "phpport");
      if (sp.Length > 0) {
        phpport = sp;
      }
      string ja = Basis.ReadRegString(C_REG_ADR, "jspport");
      if (ja.Length > 0) {
        jspport = ja;
      }
      // The stored path is checked below; it is replaced by the current directory if it is empty,
      // missing or not writable.
      lastPath = Basis.ReadRegString(C_REG_ADR, "lastPath");
      // Falls leerer Pfad oder Pfad existiert nicht mehr:
      if (lastPath.Length == 0 || !Directory.Exists(lastPath)) {
        // Environment.CurrentDirectory is the process working directory, which depends on how the
        // program was started.
        lastPath = Environment.CurrentDirectory;
      } else {
        // Testen auf Schreibrechte:
        if (!IsDirectoryWritable(lastPath)) {
          lastPath = Environment.CurrentDirectory;
        }
      }
    } //SingVar

    //----------------------------------------------
    private bool IsDirectoryWritable(string dirPath) {
      try {
        using (FileStream fs = File.Create(
          System.IO.Path.Combine(
              dirPath,
              System.IO.Path.GetRandomFileName()
          ),
          1,
          FileOptions.DeleteOnClose)
        ) { }
        return true;
      }
      catch {
        return false;
      }
    }//isDirectoryWritable 

    //--------------------------------------------------
    static string getFlexLayoutHTML(int layout, string cssfilename) {
      StringBuilder sb = new StringBuilder();
      switch (layout) {
        case 1:
sb.AppendLine(@"<?xml version=""1.0"" encoding=""UTF-8"" ?>");
sb.AppendLine(@"<!DOCTYPE html");
sb.AppendLine(@"  PUBLIC ""-//W3C//DTD XHTML 1.0 Strict//EN""");
sb.AppendLine(@"  ""http://www.w3.org/TR/xhtml1/DTD/xhtml1-strict.dtd"">");
sb.AppendLine(@"<html xmlns=""http://www.w3.org/1999/xhtml"" xml:lang=""en"" lang=""en"">");
sb.AppendLine(@"  <head>");
sb.AppendLine(@"    <title> Beispiel 1 </title>");
sb.AppendLine(@"    <meta name=""author"" content=""Administrator""/>");
sb.AppendLine(@"    <meta http-equiv=""Content-Type"" content=""text/html; charset=UTF-8"" />");
sb.AppendLine(@"    <link rel=""stylesheet""");
sb.AppendLine(@"      type=""text/css""");
// The file name is concatenated as given; a quote character in it would end the href attribute
// early.
sb.AppendLine(@"    href=""" + cssfilename + @""" title=""style1""/>");
sb.AppendLine(@"  </head>");
sb.AppendLine();
sb.AppendLine(@"<body>");
sb.AppendLine(@"  <div id=""wrapper"">");
sb.AppendLine(@"    <nav class=""aussehen""  >Head</nav>");
sb.AppendLine(@"    <section class=""aussehen""  >");
sb.AppendLine(@"      <h2>Content</h2>");
sb.AppendLine(@"      more content");
sb.AppendLine(@"    </section>");
sb.AppendLine(@"    <aside  class=""aussehen"" >Footer</aside>");
sb.AppendLine(@"  </div>");
sb.AppendLine();
sb.AppendLine(@"</body>");
sb.AppendLine();
sb.AppendLine(@"</html>");
        break;

        case 2:
sb.AppendLine(@"<?xml version=""1.0"" encoding=""UTF-8"" ?>");
sb.AppendLine(@"<!DOCTYPE html");
sb.AppendLine(@"  PUBLIC ""-//W3C//DTD XHTML 1.0 Strict//EN""");
sb.AppendLine(@"  ""http://www.w3.org/TR/xhtml1/DTD/xhtml1-strict.dtd"">");
sb.AppendLine(@"<html xmlns=""http://www.w3.org/1999/xhtml"" xml:lang=""en"" lang=""en"">");
sb.AppendLine(@"  <head>");
sb.AppendLine(@"    <title> Beispiel 1 </title>");
sb.AppendLine(@"    <meta name=""author"" content=""Administrator""/>");
sb.AppendLine(@"    <meta http-equiv=""Content-Type"" content=""text/html; charset=UTF-8"" />");
sb.AppendLine(@"    <link rel=""stylesheet""");
sb.AppendLine(@"      type=""text/css""");
sb.AppendLine(@"    href=""" + cssfilename + @""" title=""style1""/>");
sb.AppendLine(@"  </head>");
sb.AppendLine();
sb.AppendLine(@"<body>");
sb.AppendLine(@"  <div id=""wrapper"">");
sb.AppendLine(@"    <header  class=""aussehen""  >Head</header>");
sb.AppendLine(@"    <article class=""aussehen""  >");
sb.AppendLine(@"      <h2>Content</h2>");
sb.AppendLine(@"      more content");
sb.AppendLine(@"    </article>");
sb.AppendLine(@"    <footer class=""aussehen"" >Footer</footer>");
sb.AppendLine(@"  </div>");
sb.AppendLine();
sb.AppendLine(@"</body>");
sb.AppendLine();
sb.AppendLine(@"</html>");
        break;

        case 3:
sb.AppendLine(@"<?xml version=""1.0"" encoding=""UTF-8"" ?>");
sb.AppendLine(@"<!DOCTYPE html");
sb.AppendLine(@"  PUBLIC ""-//W3C//DTD XHTML 1.0 Strict//EN""");
sb.AppendLine(@"  ""http://www.w3.org/TR/xhtml1/DTD/xhtml1-strict.dtd"">");
sb.AppendLine(@"<html xmlns=""http://www.w3.org/1999/xhtml"" xml:lang=""en"" lang=""en"">");
sb.AppendLine(@"  <head>");
sb.AppendLine(@"    <title> Beispiel 1 </title>");
sb.AppendLine(@"    <meta name=""author"" content=""Administrator""/>");
sb.AppendLine(@"    <meta http-equiv=""Content-Type"" content=""text/html; charset=UTF-8"" />");
sb.AppendLine(@"    <link rel=""stylesheet""");
sb.AppendLine(@"      type=""text/css""");
sb.AppendLine(@"    href=""" + cssfilename + @""" title=""style1""/>");
sb.AppendLine(@"  </head>");
sb.AppendLine();
sb.AppendLine(@"<body>");
// Layout 3 uses the ids wrappercolumn and wrapperrow, which only layout 3 of getFlexLayoutCSS
// styles.
sb.AppendLine(@"  <div id=""wrappercolumn"" >");
sb.AppendLine();
sb.AppendLine(@"    <header  class=""aussehen""  >");
sb.AppendLine(@"       Head");
sb.AppendLine(@"       <a href=""http://www.homepage.example"" >    <em>Die Seite</em>  </a>  &#160; | &#160;&#160;  ");
sb.AppendLine(@"       <a href=""http://www.university.example/index.html"" target=""_blank"">    Hochschule   </a> &#160; | &#160;&#160;  ");
sb.AppendLine(@"       <a href=""http://www.bing.de"" target=""_blank"">  Bing</a>");
sb.AppendLine(@"    </header>");
sb.AppendLine(@"    <div id=""wrapperrow"" >");
sb.AppendLine(@"      <nav class=""aussehen""  >");
sb.AppendLine(@"          Navigator");
sb.AppendLine(@"      <ol>");
sb.AppendLine(@"        <li><a href=""http://www.homepage.example"" target=""_blank"" >    <em>Die Seite</em>  </a></li>");
sb.AppendLine(@"        <li><a href=""http://www.university.example/index.html"" target=""_blank"">    Hochschule   </a></li>");
sb.AppendLine(@"        <li><a href=""http://www.google.de"" target=""_blank""> Google  </a></li>");
sb.AppendLine(@"      </ol>");
sb.AppendLine(@"      </nav>");
sb.AppendLine(@"      <article class=""aussehen""  >");
sb.AppendLine(@"        <h2>Content</h2>");
sb.AppendLine(@"        more content");
sb.AppendLine(@"      </article>");
sb.AppendLine(@"    </div>");
sb.AppendLine(@"    <footer class=""aussehen"" >Footer</footer>");
sb.AppendLine(@"  </div>");
sb.AppendLine();
sb.AppendLine(@"</body>");
sb.AppendLine();
sb.AppendLine(@"</html>");
        break;
      }

      // The AppendLine calls use Environment.NewLine, so line endings follow the platform.
      return sb.ToString();
    }//getFlexLayoutHTML

    //-----------------------------------------------------------
    public static void SaveCSS_Html_BasicXHTML(string sHTMLFilename, string sCSSFilename, int layout) {
string sHTML =     
@"<?xml version=""1.0"" encoding=""UTF-8"" ?>
<!DOCTYPE html
     PUBLIC ""-//W3C//DTD XHTML 1.0 Strict//EN""
    ""http://www.w3.org/TR/xhtml1/DTD/xhtml1-strict.dtd"">
<html xmlns=""http://www.w3.org/1999/xhtml"" xml:lang=""en"" lang=""en"">
  <head>
    <title> Beispiel 1 </title>
      <meta name=""author"" content=""Administrator""/>
      <meta http-equiv=""Content-Type"" content=""text/html; charset=UTF-8"" />
      <link rel=""stylesheet"" type=""text/css""  href=""" + Basis.getFilename(sCSSFilename) + @""" title=""style1""/>
  </head>

<body>
  <h3>Überschrift</h3>
</body>
</html>
";
      // With a positive layout, the whole XHTML template above is discarded, including its
      // heading, and the flex page is used instead.
      if (layout > 0) {
        sHTML = getFlexLayoutHTML( layout, Basis.getFilename(sCSSFilename));
      }

      // FileMode.Create overwrites an existing file without asking. Closing the writer before the
      // stream flushes the buffered text first.
      FileStream fs = new FileStream(sHTMLFilename, FileMode.Create);
      StreamWriter sw = new StreamWriter(fs);
      // WriteLine appends one more newline after the template's own trailing newline.
      sw.WriteLine(sHTML);
      sw.Close();
      fs.Close();

      // The CSS file is written after the page, so a failure while writing the page leaves any old
      // CSS file untouched.
      writeCSSFile(sCSSFilename, layout);  // schreibt immer zusätzlich cssfile
    }

    //-----------------------------------------------------------
    public static void SavePHP_HTML(string filename, 
                                    string sCSSFilename, int layout) {
string s1 =     
@"<html>
  <head>
    <title> PHP-Beispiel 1 </title>
      <meta name=""author"" content=""Administrator""/>
      <meta http-equiv=""Content-Type"" content=""text/html; charset=UTF-8"" />
      <link rel=""stylesheet"" type=""text/css""  href=""" + Basis.getFilename(sCSSFilename) + @""" title=""style1""/>
  </head>

<!-- localhost:8080/bsp01.php -->

<body>
  <h3>Mein erstes PHP-Beispiel</h3>
<?php
   echo 'hallo Text';
?>
</body>
</html>
";    
      // The flex template starts with an XML declaration, which ends up in the PHP file as plain
      // output.
      if (layout > 0) {
        s1 = getFlexLayoutHTML(layout, Basis.getFilename(sCSSFilename));
      }

      FileStream fs = new FileStream(filename, FileMode.Create);
      StreamWriter sw = new StreamWriter(fs);
      sw.WriteLine(s1);
      sw.Close();
      fs.Close();

      writeCSSFile(sCSSFilename, layout);  // schreibt immer zusätzlich cssfile
    }

    //-------------------------------------------------------------
    public static void SaveJSP_HTML(string filename,
                                    string sCSSFilename, int layout) {
// Same flow as SavePHP_HTML, but the template has an empty body for JSP code and no scriptlet.
string s1 =     
@"<html>
  <head>
    <title> 1. JSP-Beispiel </title>
      <meta name=""author"" content=""Administrator""/>
      <meta http-equiv=""Content-Type"" content=""text/html; charset=UTF-8"" />
      <link rel=""stylesheet"" type=""text/css""  href=""" + Basis.getFilename(sCSSFilename) + @""" title=""style1""/>
  </head>

<!-- localhost:8080/jsp1.jsp -->

<body>
  <h3>Mein erstes JSP-Beispiel</h3>


</body>
</html>
";
      if (layout > 0) {
        s1 = getFlexLayoutHTML(layout, Basis.getFilename(sCSSFilename));
      }

      FileStream fs = new FileStream(filename, FileMode.Create);
      StreamWriter sw = new StreamWriter(fs);
      sw.WriteLine(s1);
      sw.Close();
      fs.Close();
      writeCSSFile(sCSSFilename, layout);  // schreibt immer zusätzlich cssfile
    }

    //-------------------------------------------------------------
    public static void SaveJSP_PUR(string filename,
                                   string sCSSFilename, int layout) {
      // The default content has no html element: a JSP declaration block with two parse helpers
      // that return null or Double.NaN on bad input, then a scriptlet that reads the "zahl"
      // request parameter.
      string s1 = 
@"
  <%!
    Integer getIntNumber(String str_zahl) {
      try {
        int zahl = Integer.parseInt(str_zahl);
        return new Integer(zahl);
      }
      catch (NumberFormatException e) {
          // return null;
      }
      return null;
    }  // getIntNumber


    double getDoubleNumber(String str_zahl) {
      try {
        double zahl = Double.parseDouble(str_zahl);
        return zahl;
      }
      catch (NumberFormatException e) {
          // return null;
      }
      return Double.NaN;
    }  // getDoubleNumber
  %>



<%
 boolean ok=true;
 String str_zahl = request.getParameter(""zahl"");
 out.println(""Hier ist meine erste JSP-Datei <br />"");
 
%>
";
       // A positive layout throws away the JSP declarations and scriptlet entirely.
       if (layout > 0) {
        s1 = getFlexLayoutHTML(layout, Basis.getFilename(sCSSFilename));
      }
      FileStream fs = new FileStream(filename, FileMode.Create);
      StreamWriter sw = new StreamWriter(fs);
      sw.WriteLine(s1);
      sw.Close();
      fs.Close();
      // writeCSSFile runs even though the default JSP template links no stylesheet.
      writeCSSFile(sCSSFilename, layout);  // schreibt immer zusätzlich cssfile
    }

    //-----------------------------------------------------------
    public static void SaveCSS_Html_HTML5(string sHTMLFilename, 
                                          string sCSSFilename, int layout) {
string sHTML = 
@"<!DOCTYPE html>
<html xmlns=""http://www.w3.org/1999/xhtml"" >
	<head>
		<title> Beispiel 1 </title>
			<meta name=""author"" content=""Administrator""/>
			<meta charset=""UTF-8"" />
			<link rel=""stylesheet"" type=""text/css""
				href=""" + Basis.getFilename(sCSSFilename) + @""" title=""style1""/>
	</head>

<body>
	<h1>
		Überschrift
	</h1>
	<section>
	    <header>
	Diese section beschreibt vollständig HTML5
	    </header>
	
	    <footer>
		footer
	    </footer>
	  </section>
</body>
</html>
";

      if (layout > 0) {
        sHTML = getFlexLayoutHTML(layout, Basis.getFilename(sCSSFilename));
      }

      FileStream fs = new FileStream(sHTMLFilename, FileMode.Create);
      StreamWriter sw = new StreamWriter(fs);
      sw.WriteLine(sHTML);
      sw.Close();
      fs.Close();

      // The CSS from SaveCSSHTML5 contains the same flex rules as writeCSSFile for the chosen
      // layout.
      SaveCSSHTML5(sCSSFilename, layout);  // schreibt immer zusätzlich cssfile

    }//SaveCSS_Html_HTML5


    //-----------------------------------------------------------
    static private string getFlexLayoutCSS(int layout) {
      StringBuilder sb = new StringBuilder();
      switch (layout) {
        case 1:
sb.AppendLine(@"#wrapper {");
sb.AppendLine(@"display: flex;");
// Row layout: nav, section and aside share the width at 20%, 60% and 20% flex-basis. The section's
// min-height sets the row height, and align-items: stretch makes the others match it.
sb.AppendLine(@"  flex-direction: row;  /* row column  */");
sb.AppendLine(@"  background-color:yellow;");
sb.AppendLine(@"  align-items: stretch;");
sb.AppendLine(@"  aalign-items: flex-end;");
sb.AppendLine(@"  aalign-items: flex-start;");
sb.AppendLine(@"}");
sb.AppendLine();
sb.AppendLine(@".aussehen {");
sb.AppendLine(@"  margin: 5px;");
sb.AppendLine(@"  border: 2px ridge #C5D8E1;");
sb.AppendLine(@"  border-radius: 10px;");
sb.AppendLine(@"}");
sb.AppendLine();
sb.AppendLine(@"nav{");
sb.AppendLine(@"  background-color: deepskyblue;");
sb.AppendLine(@"  flex-basis: 20%;");
sb.AppendLine(@"  fflex-grow: 1;");
sb.AppendLine();
sb.AppendLine(@"}");
sb.AppendLine();
sb.AppendLine(@"section {");
sb.AppendLine(@"  background-color: orange;");
sb.AppendLine(@"  fflex: 1;");
sb.AppendLine(@"  flex-basis: 60%;");
sb.AppendLine(@"  min-height: 150px;  /* EINE Höhe reicht aus !!!  */");
sb.AppendLine(@"}");
sb.AppendLine();
sb.AppendLine(@"aside {");
sb.AppendLine(@"  background-color: limegreen;");
sb.AppendLine(@"  flex-basis: 20%;");
sb.AppendLine(@"}");
          break;

        // Column layout with a fixed 200px height. The article's flex: 2 takes the space left
        // after the 1.2em header and footer, but its min-height of 150px can make the content
        // overflow the wrapper.
        case 2:
sb.AppendLine(@"#wrapper {");
sb.AppendLine(@"display: flex;");
sb.AppendLine(@"  flex-direction: column;");
sb.AppendLine(@"  height: 200px;  /* height  procentual ist not good, scrolling */");
sb.AppendLine(@"  width: 90%;");
sb.AppendLine(@"  min-height: 150px;");
sb.AppendLine(@"  background-color:yellow;");
sb.AppendLine(@"  align-items: stretch;");
sb.AppendLine(@"}");
sb.AppendLine();
sb.AppendLine(@".aussehen {");
sb.AppendLine(@"  margin: 5px;");
sb.AppendLine(@"  border: 2px ridge #C5D8E1;");
sb.AppendLine(@"  border-radius: 10px;");
sb.AppendLine(@"}");
sb.AppendLine();
sb.AppendLine(@"header {");
sb.AppendLine(@"  background-color: deepskyblue;");
sb.AppendLine(@"  height: 1.2em;");
sb.AppendLine(@"  fflex: 1;");
sb.AppendLine(@"}");
sb.AppendLine();
sb.AppendLine(@"article {");
sb.AppendLine(@"  background-color: orange;");
sb.AppendLine(@"  flex: 2;");
sb.AppendLine(@"  fflex-basis: 20%;");
sb.AppendLine(@"   min-height: 150px;  /* EINE Höhe reicht aus !!!  */");
sb.AppendLine(@"}");
sb.AppendLine();
sb.AppendLine(@"footer {");
sb.AppendLine(@"  background-color: limegreen;");
sb.AppendLine(@"  height: 1.2em;");
sb.AppendLine(@"}");
        break;

        // The outer column holds the header, the row and the footer. In the inner row, nav has a
        // fixed width of 12em and the article grows with flex: 1.
        case 3:
sb.AppendLine(@"#wrappercolumn {");
sb.AppendLine(@"  display: flex;");
sb.AppendLine(@"  flex-direction: column;");
sb.AppendLine(@"  hheight:400px;  /* hoehe in prozent ist schwachsinnig, da man scrollen kann */");
sb.AppendLine(@"  width:100%; ");
sb.AppendLine(@"  mmin-height: 250px;");
sb.AppendLine(@"  background-color:yellow; ");
sb.AppendLine(@"  align-items: stretch;");
sb.AppendLine(@"}");
sb.AppendLine();
sb.AppendLine();
sb.AppendLine(@"#wrapperrow {");
sb.AppendLine(@"  display:flex;");
sb.AppendLine(@"  flex-direction: row;  /* row column  */");
sb.AppendLine(@"  background-color:red; ");
sb.AppendLine(@"  align-items: stretch;");
sb.AppendLine(@"  aalign-items: flex-end;");
sb.AppendLine(@"  aalign-items: flex-start;");
sb.AppendLine(@"}");
sb.AppendLine();
sb.AppendLine();
sb.AppendLine(@".aussehen {");
sb.AppendLine(@"  margin:5px;");
sb.AppendLine(@"  border: 2px ridge #C5D8E1;");
sb.AppendLine(@"  border-radius: 10px;");
sb.AppendLine(@"}");
sb.AppendLine();
sb.AppendLine();
sb.AppendLine(@"header { ");
sb.AppendLine(@"   background-color: deepskyblue; ");
sb.AppendLine(@"   height:1.2em;");
sb.AppendLine(@"   fflex: 1; ");
sb.AppendLine(@"}");
sb.AppendLine();
sb.AppendLine();
sb.AppendLine(@"nav{ ");
sb.AppendLine(@"   background-color: deepskyblue; ");
sb.AppendLine(@"   fflex-basis: 20%;");
sb.AppendLine(@"   fflex-grow: 1;");
sb.AppendLine(@"   width:12em;");
sb.AppendLine(@"}");
sb.AppendLine(@"nav ol{");
sb.AppendLine(@"    /* the list in nav without points */ ");
sb.AppendLine(@"  list-style-type:none;");
sb.AppendLine(@"}");
sb.AppendLine();
sb.AppendLine(@"article { ");
sb.AppendLine(@"  background-color: orange;");
sb.AppendLine(@"  flex: 1; ");
sb.AppendLine(@"  fflex-basis: 20%;");
sb.AppendLine(@"  min-height: 150px;  /* EINE Höhe reicht aus !!  */");
sb.AppendLine(@"}");
sb.AppendLine();
sb.AppendLine(@"footer { ");
sb.AppendLine(@"  background-color: limegreen; ");
sb.AppendLine(@"  height:1.2em;");
sb.AppendLine(@"}");
          break;
      }
      return sb.ToString();
    }//getFlexLayoutCSS


    //-----------------------------------------------------------
    static private void writeCSSFile(string cssFilename, 
                                     int layout) {
string sCSS = 
@"body {
  font-size: 1.2em;
  color: black;
  font-family: Verdana, Arial, Helvetica, sans-serif;
  font-weight: 400;
}
";
      FileStream fs = new FileStream(cssFilename, FileMode.Create);
      StreamWriter sw = new StreamWriter(fs);
      sw.WriteLine(sCSS);
      // getFlexLayoutCSS returns an empty string for unknown layouts, so a layout such as 4 only
      // adds a blank line.
      if (layout > 0) {
        sw.WriteLine(getFlexLayoutCSS(layout));
      }
      sw.Close();
      fs.Close();
    }//writeCSSFile
    //--------------------------------------------------------------

    /// <summary> Schreibt eine CSS-Datei nach filename. </summary>
    public static void SaveCSSHTML5(string filename, int layout) {

      // Builds the body, section, article and footer font rules, writes them, and then appends the
      // flex rules when layout is positive. In layouts 1 to 3, the flex rules come later and set
      // the backgrounds and sizes of the same elements.
      StringBuilder sb = new StringBuilder();
sb.AppendLine(@"body {
	font-size: 1.1em;
	color: rgb(100,100,100);
	font-family: Arial, Helvetica, Verdana, sans-serif;
	font-weight: 400;
}
");
sb.AppendLine(@"section {
	font-size: 1.2em;
	color: rgb(255,0,0);
	font-family: Arial, Helvetica, Verdana, sans-serif;
	font-weight: 400;
}
");
sb.AppendLine(@"article {
	font-size: 1.1em;
	color: rgb(0,0,255);
	font-family: Arial, Helvetica, Verdana, sans-serif;
	font-weight: 400;
}
");
sb.AppendLine(@"footer {
	font-size: 0.9em;
	color: rgb(0,0,255);
	font-family: Arial, Helvetica, Verdana, sans-serif;
	font-weight: 400;
}
");

      FileStream fs = new FileStream(filename, FileMode.Create);
      StreamWriter sw = new StreamWriter(fs);
      sw.WriteLine(sb.ToString());
      // Appended after the font rules, so on equal specificity a later flex declaration overrides
      // an earlier one for the same property.
      if (layout > 0) {
        sw.WriteLine(getFlexLayoutCSS( layout));
      }
      sw.Close();
      fs.Close();

    }//CSSHTML5

  }//  class SingVar

}
