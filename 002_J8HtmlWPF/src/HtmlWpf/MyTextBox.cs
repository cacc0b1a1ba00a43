/*
 * Hosts a WPF TextBox for editing HTML or CSS source inside a DockPanel. For the HTML and CSS
 * types it also adds a snippet menu bar and a status row showing line, column and file name. The
 * constructor builds the menu tree and gives each item a Name; mn_Click compares that Name to call
 * the matching HTML_Middleware routine with this control. Every text change is copied into the
 * Modell and, when the file already exists on disk, saved and handed to the browser again. The
 * KeinEditor type gets only the bare TextBox, with no modell, labels or menu, so members that use
 * those need the HTML or CSS type.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Markup;
using System.Windows.Input;
using FM6000_Listview;

namespace HtmlWpf
{
    /// <summary>
    /// The panel itself is the outer container: for HTML and CSS boxes it holds a second DockPanel
    /// with menu, status row and editor, and for KeinEditor it holds the editor directly.
    /// </summary>
    public class MyTextBox:DockPanel
    {
        /// <summary>
        /// KeinEditor selects the bare editor without menu, status row or modell; HTML and CSS each
        /// select their own menu tree in the constructor's switch.
        /// </summary>
        public enum TextBoxTyp {KeinEditor,HTML,CSS}

        /// <summary>
        /// The menu bar and the three status labels are created only for the HTML and CSS types and
        /// stay null for KeinEditor, so members that touch them, such as setLineNummer or the
        /// Filename setter, need one of those types.
        /// </summary>
        Menu mainMenu;
        /// <summary>
        /// The TextBox is created for every type and is the single holder of the text; edits,
        /// searches, formatting and checks all read and write its Text.
        /// </summary>
        TextBox editor;
        /// <summary>
        /// Holds the line, column and file labels in that order along the bottom edge of the inner
        /// panel.
        /// </summary>
        WrapPanel wrapPanel;
        Label lRowNr;
        Label lColumnNr;
        Label lDatei;


        /// <summary>
        /// Holds this box's id while its editor has the keyboard focus and 0 otherwise; it is a
        /// per-instance field, so each box tracks only its own focus.
        /// </summary>
        int active;
        /// <summary>
        /// Identifier passed in by the creator and compared with active by isActive; with an id of
        /// 0, isActive is true even before any focus, because active also starts at 0.
        /// </summary>
        int id;
        /// <summary>
        /// Decides in the constructor which menu tree is built and whether the status row and the
        /// modell reference exist.
        /// </summary>
        TextBoxTyp editorTyp;
        /// <summary>
        /// Carries file name, edit text and modified flag; assigned only for HTML and CSS boxes and
        /// still null if the caller passes none, which editor_TextChanged checks but the other
        /// members that use it do not.
        /// </summary>
        Modell modell;
        /// <summary>
        /// Receives the file to display after each autosave in editor_TextChanged.
        /// </summary>
        IsetBrowser browser;
        /// <summary>
        /// Chooses ordinal case-insensitive matching in searchText and searchAgain instead of the
        /// culture-sensitive default of String.IndexOf.
        /// </summary>
        bool ignoreCase = false;
        /// <summary>
        /// Start index for the next searchAgain: one past the last match start, and 0 after a miss
        /// or after the term or case option changes, so searching wraps back to the top.
        /// </summary>
        int position = 0;
        /// <summary>
        /// Column width used by the Tab key handler to compute the spaces up to the next stop; it
        /// must be positive because it is used as a modulus.
        /// </summary>
        int tabWidth = 4;
        /// <summary>
        /// Gives callers the shared Modell; null for KeinEditor boxes.
        /// </summary>
        public Modell getModell() { return modell; }
        /// <summary>
        /// The file name is stored in the modell; the setter also refreshes the status label, so it
        /// needs a box of HTML or CSS type.
        /// </summary>
        public string Filename
        {
            get { return modell.Filename; }
            // The label shows what Basis.getFilename returns, with each underscore doubled because
            // a WPF Label treats a single underscore as an access-key marker; "my_page" would
            // otherwise appear as "mypage" with p underlined.
            set { modell.Filename = value; lDatei.Content = Basis.getFilename(value).Replace("_", "__"); }
        }


        /// <summary>
        /// Write-only; a new term restarts searchAgain at the top of the text by resetting
        /// position.
        /// </summary>
        public string Search
        {
            set { search = value; position = 0; }
        }

        /// <summary>
        /// Write-only; resets position for the same reason as Search, since a different case option
        /// can move the first match.
        /// </summary>
        public bool IgnoreCase
        {
            set { ignoreCase = value; position = 0; }
        }
        /// <summary>
        /// True while this box's editor has focus, as tracked by editor_GotFocus and
        /// editor_LostFocus.
        /// </summary>
        public bool isActive(){return active == id; }
        /// <summary>
        /// Passes straight through to the modell, so both accessors need a box that has one.
        /// </summary>
        public bool Modified
        {
            get { return modell.Modified; }
            set { modell.Modified = value; }
        }

        /// <summary>
        /// Maps the bool onto TextWrapping: true is Wrap, false is NoWrap; the constructor starts
        /// the editor in Wrap mode.
        /// </summary>
        public bool WordWrap
        {
            get { return editor.TextWrapping == TextWrapping.Wrap; }
            set { if (value) editor.TextWrapping = TextWrapping.Wrap; else editor.TextWrapping = TextWrapping.NoWrap; }
        }

        /// <summary>
        /// Only the Tab key handler reads this value, so a new width applies from the next Tab
        /// press; spaces already inserted are not changed.
        /// </summary>
        public int TabWidth
        {
            set { tabWidth = value; }
        }

        /// <summary>
        /// Setting Text raises TextChanged, which marks the modell modified and may autosave the
        /// file.
        /// </summary>
        public string Text
        {
            get { return editor.Text; }
            set { editor.Text = value; }
        }



        /// <summary>
        /// Applies one size to the editor and, for HTML and CSS boxes, to the three labels and the
        /// whole menu tree; the type guard keeps KeinEditor boxes away from the null labels and
        /// menu.
        /// </summary>
        public void setFontsize(int size)
        {
            editor.FontSize = size;
            if (editorTyp != TextBoxTyp.KeinEditor)
            {
                lRowNr.FontSize = size;
                lColumnNr.FontSize = size;
                lDatei.FontSize = size;
                mainMenu.FontSize = size;
                // Only MenuItem entries are passed on to the recursive overload; any other item
                // type in Items is skipped.
                foreach (var v in mainMenu.Items)
                {
                    if (v is MenuItem)
                    {
                        setFontsize((MenuItem)v, size);
                    }
                }
            }
        }

        /// <summary>
        /// Walks a menu item and all its descendants depth-first and gives each the same size;
        /// Separators in Items fail the type test and keep their own size.
        /// </summary>
        public void setFontsize(MenuItem mn, int size)
        {
            mn.FontSize = size;
            foreach(var v in mn.Items)
            {
                if (v is MenuItem)
                {
                    setFontsize((MenuItem)v, size);
                }
            }
        }


        /// <summary>
        /// Builds one menu entry: Name is the key that mn_Click matches, Header is the shown text,
        /// and the item is appended to parent when one is given; top-level items get null here and
        /// are added to mainMenu by the caller.
        /// </summary>
        public MenuItem createMenuItem(MenuItem parent, string name, string title)
        {
            MenuItem mn = new MenuItem();
            mn.Name = name;
            // An underscore in the header marks the following character as the access key, as in
            // "_Forms" or "HTML_5", and is itself not shown.
            mn.Header = title;
            // Menu entries are skipped when the Tab key moves focus.
            mn.IsTabStop = false;
            // Every item, group headers included, gets the same handler; because Click bubbles up
            // through the parent items, mn_Click marks the event handled so the parents do not
            // dispatch it a second time.
            mn.Click += new RoutedEventHandler(mn_Click);
            if (parent != null)
            {
                parent.Items.Add(mn);
            }
            // Fixed starting size of 13; setFontsize later overwrites it for the whole tree.
            mn.FontSize = 13;
            // Names that start with "main" are drawn blue, marking the group headers; a few leaf
            // entries also carry "main" names, such as the input:required and input:invalid items,
            // and are blue as well while still dispatching in mn_Click.
            if (name.StartsWith("main"))
            {
                mn.Foreground = Brushes.Blue;
            }
            else
            {
                mn.Foreground = Brushes.Black;
            }
            return mn;

        }
        /// <summary>
        /// Current search term, set by searchText or the Search property and reused by searchAgain;
        /// it starts as an empty string.
        /// </summary>
        string search = "";
        /// <summary>
        /// Builds the editor and, for HTML and CSS boxes, the menu bar and status row, then wires
        /// the focus, key, text and selection events. The id and the modell are assigned only here,
        /// so a box cannot be switched to another modell later.
        /// </summary>
        public MyTextBox(IsetBrowser browser, int id, TextBoxTyp editorTyp, Modell modell = null)
        {
            this.browser = browser;
            // With LastChildFill the last child added takes the remaining space, which is the
            // inner panel or the bare editor.
            LastChildFill = true;
            this.editorTyp = editorTyp;
            this.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
            this.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
            editor = new TextBox();
            // Editor defaults: wrapping on, Enter and Tab accepted as text, and both scroll bars
            // always visible.
            editor.TextWrapping = TextWrapping.Wrap;
            editor.AcceptsReturn = true;
            editor.AcceptsTab = true;
            editor.HorizontalScrollBarVisibility = ScrollBarVisibility.Visible;
            editor.VerticalScrollBarVisibility = ScrollBarVisibility.Visible;
            // This limit is replaced further down by 65534 * 5 before the constructor ends.
            editor.MaxLength = 10000;
            if (editorTyp != TextBoxTyp.KeinEditor)
            {
                // The modell is kept only for HTML and CSS boxes; a KeinEditor box ignores the
                // argument and keeps null.
                this.modell = modell;
                wrapPanel = new WrapPanel();
                // Placeholder texts; setLineNummer replaces the line and column texts with Zl and
                // Sp values on the first selection change.
                lRowNr = new Label();
                lRowNr.Content = "Zeilennr";
                lDatei = new Label();
                lDatei.Content = "Datei: ";
                lColumnNr = new Label();
                lColumnNr.Content = "Spalte";

                // Labels start at 12 points; setFontsize can change them together with the editor.
                lRowNr.FontSize = 12;
                lColumnNr.FontSize = 12;
                lDatei.FontSize = 12;
                // A right margin of 10 separates the line and column labels from the next label in
                // the row.
                lRowNr.Margin = new Thickness(0,0,10,0);
                lColumnNr.Margin = new Thickness(0, 0, 10, 0);
                wrapPanel.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                wrapPanel.Children.Add(lRowNr);
                wrapPanel.Children.Add(lColumnNr);
                wrapPanel.Children.Add(lDatei);
                // Inner panel that stacks the menu on top, the status row at the bottom and the
                // editor in between.
                DockPanel dockpanel = new DockPanel();
                dockpanel.LastChildFill = true;

                mainMenu = new Menu();
                mainMenu.Name = "mainMenu";
                mainMenu.FontSize = 12;
                // mi, mn and smn are reused for the current top-level, second-level and
                // third-level item while the tree is built; each assignment moves the insertion
                // point for the following createMenuItem calls.
                MenuItem mi, mn, smn;
                // Only HTML and CSS reach this switch; each case builds a complete set of
                // top-level menus, and several entries repeat names from the other case so they
                // dispatch to the same action.
                switch (editorTyp)
                {
                    // The HTML menu bar: Basic html, Fonts, CSS, Forms, Java script, PHP, JSP,
                    // HTML5 and Canvas, in that order.
                    case TextBoxTyp.HTML:


                        // Each top-level item is created without a parent and then added to
                        // mainMenu explicitly.
                        mi = createMenuItem(null, "mainHTML", "Basic html");
                        mainMenu.Items.Add(mi);
                        // The basic pattern entries each have a branch in mn_Click that inserts a
                        // whole page skeleton.
                        mn = createMenuItem(mi, "mainInsertHTMLBasic", "Basic pattern (strukture)");
                        createMenuItem(mn, "mnInsertHTML_Basic_XHTML_strict11", "with doctype for new CSS-pages, XHTML (Version 1.01)");
                        createMenuItem(mn, "mnInsertHTML_HTML5_strict11", "HTML5 Strict");
                        createMenuItem(mn, "mnInsertHTML_Basic_XHTML", "With doctype for new CSS-pages, XHTML (HTML Version 4.01)");
                        createMenuItem(mn, "mnInsertHTML_HTML4", "With doctype for old pages");
                        createMenuItem(mn, "mnInsertHTML_Basic_Pur", "only HTML, without doctype");
                        // Separators are added straight to Items and get no Click handler, so they
                        // never reach mn_Click.
                        mi.Items.Add(new Separator());
                        createMenuItem(mi, "mnInsertHTML_Header1_6", "Header (h1..h6)");
                        // The underscore in "_Paragraph" makes P the access key of this entry.
                        createMenuItem(mi, "mnInsertHTML_Paragraph", "_Paragraph");

                        mi.Items.Add(new Separator());

                        // List and table entries below each have their own branch in mn_Click; the
                        // group headers do not.
                        mn = createMenuItem(mi, "mainHTML_ListeSub", "Lists");
                        createMenuItem(mn, "mnInsertHTML_UL", "Unordered list");
                        createMenuItem(mn, "mnInsertHTML_OL", "Ordered list (numeric list)");

                        mi.Items.Add(new Separator());

                        mn= createMenuItem(mi, "mainHTML_TableSub", "Tables");
                        createMenuItem(mn, "mnInsertHTML_Table", "Insert table");
                        createMenuItem(mn, "mnInsertHTML_TR", "Insert a row");

                        mi.Items.Add(new Separator());

                        createMenuItem(mi, "mnInsertHTML_HR", "Horizontal row");
                        createMenuItem(mi, "mnInsertHTML_FontColor", "Colordialog (hexadecimal)");
                        // This name appears again under CSS > Colors and in the CSS box's Colors
                        // menu; all copies call the same routine because dispatch goes by Name
                        // alone.
                        createMenuItem(mi, "mnInsertHTML_CSS_ColorConstant", "Color from constant of text");
                        createMenuItem(mi, "mnInsertHTML_Comment", "Comment");


                        mi.Items.Add(new Separator());
                        // Link and image entries; the plain image entry opens a file dialog in
                        // mn_Click before calling the middleware.
                        mn = createMenuItem(mi, "mainLinks", "Links");
                        createMenuItem(mn, "mnInsertHTML_EMailLink", "Link for an email");
                        createMenuItem(mn, "mnInsertHTML_Link", "Link");
                        createMenuItem(mn, "mnInsertHTML_Anchor", "Anchor");

                        mi.Items.Add(new Separator());
                        mn = createMenuItem(mi, "mainImages", "Images");
                        createMenuItem(mn, "mnInsertImages", "Images");
                        createMenuItem(mn, "mnInsertImageCoords", "Images-Coords");
                        createMenuItem(mn, "mnImagesCoordsausSHWFile", "Images-Coords from a shw-file");

                        // Second top-level menu, for inline font markup and character entities.
                        mi = createMenuItem(null, "mainFonts", "Fonts");
                        mainMenu.Items.Add(mi);
                        createMenuItem(mi, "mnInsertHTML_Font_Bold", "Bold");
                        createMenuItem(mi, "mnInsertHTML_Font_Italic", "Italic (kursiv)");
                        createMenuItem(mi, "mnInsertHTML_Font_Sup", "Sup");
                        createMenuItem(mi, "mnInsertHTML_Font_Sub", "Sub");

                        mi.Items.Add(new Separator());
                        mn= createMenuItem(mi, "mainFont_SpezialChars", "Spezial chars");
                        // Each special-character entry maps in mn_Click to a fixed numeric
                        // character reference that is handed to InsertHTML_Font_Char.
                        createMenuItem(mn, "mnInsertHTML_Font_Char_Space", "Space (&#x0020;)");
                        createMenuItem(mn, "mnInsertHTML_Font_Char_Tab", "Tab (&#x0009;)");
                        createMenuItem(mn, "mnInsertHTML_Font_Char_CR", "Carriage Return (&#x000D;)");
                        createMenuItem(mn, "mnInsertHTML_Font_Char_LF", "Line Feed (&#x000A;)");
                        createMenuItem(mn, "mnInsertHTML_Font_Char_Blank", "Non breaking space");
                        createMenuItem(mn, "mnInsertHTML_Font_Char_Dash", "Character separator");
                        createMenuItem(mn, "mnInsertHTML_Font_Char_Copyright", "Copyright (c)");
                        createMenuItem(mn, "mnInsertHTML_Font_Char_Copyright_R", "Copyright (R)");
                        createMenuItem(mn, "mnInsertHTML_Font_Char_Trademark", "Trademark TM");
                        createMenuItem(mn, "mnInsertHTML_Font_Char_LT", "< (less than)");
                        createMenuItem(mn, "mnInsertHTML_Font_Char_GT", "> (greater than)");
                        createMenuItem(mn, "mnInsertHTML_Font_Char_LTLT", "<< (less than)");
                        createMenuItem(mn, "mnInsertHTML_Font_Char_GTGT", ">> (greater than)");
                        createMenuItem(mn, "mnInsertHTML_Font_Char_Ampersand", "& (Ampersand)");

            
                        // The German letters are inserted the same way, as numeric character
                        // references.
                        mn= createMenuItem(mi, "mainFont_Umlaute", "Special german chars");
                        createMenuItem(mn, "mnInsertHTML_Font_Char_Ae", "Ä");
                        createMenuItem(mn, "mnInsertHTML_Font_Char_Oe", "Ö");
                        createMenuItem(mn, "mnInsertHTML_Font_Char_Ue", "Ü");
                        createMenuItem(mn, "mnInsertHTML_Font_Char_ae", "ä");
                        createMenuItem(mn, "mnInsertHTML_Font_Char_oe", "ö");
                        createMenuItem(mn, "mnInsertHTML_Font_Char_ue", "ü");
                        createMenuItem(mn, "mnInsertHTML_Font_Char_ss", "ß");

                        // The HTML box carries a nested copy of most CSS menus so style rules can
                        // be written inside a page; their names are the same as in the CSS box.
                        mi = createMenuItem(null, "mainCSS", "CSS");
                        mainMenu.Items.Add(mi);
                        createMenuItem(mi, "mnInsertHTML_CSSReferenzExtern", "Insert CSS-reference extern");
                        createMenuItem(mi, "mnInsertHTML_CSSReferenzLocal", "Insert CSS-reference local");
                        createMenuItem(mi, "mnInsertCSS_Body", "CSS-basic structure");
                        createMenuItem(mi, "mnInsertCSS_xx", "Empty selector");
                        // Same names as the CSS box's Complete CSS selectors menu, so both reach
                        // the same branches.
                        mn= createMenuItem(mi, "mainCSSBsp", "Complete CSS selectors");
                        createMenuItem(mn, "mnInsert_CSSBlock_H2", "H2");
                        createMenuItem(mn, "mnInsert_CSSBlock_OL", "OL");
                        createMenuItem(mn, "mnInsert_CSSBlock_UL", "UL");
                        createMenuItem(mn, "mnInsert_CSSBlock_TH", "TH");
                        createMenuItem(mn, "mnInsert_CSSBlock_TD", "TD");
                        createMenuItem(mi, "mnInsert_HTMLBlock_Scrolling", "Scrolling selector");

                        mn = createMenuItem(mi, "mainCSS_Image", "Images in the body");
                        createMenuItem(mn, "mnInsertCSS_background_image", "Body: background-image");
                        createMenuItem(mn, "mnInsertCSS_Body_backgroundrepeat", "Body: background-repeat");
                        createMenuItem(mn, "mnInsertCSS_Bodybackgroundattachment", "Body: background-attachment");
                        createMenuItem(mn, "mnInsertCSS_Body_backgroundposition", "Body: background-position");
                        mn = createMenuItem(mi, "mainCSS_Colors", "Colors");
                        createMenuItem(mn, "mnInsertHTML_CSS_ColorConstant", "Color from constant of text");
                        createMenuItem(mn, "mnInsertCSS_Farbe", "Colordialog (hexadecimal)");
                        createMenuItem(mn, "mnInsert_CSS_Backgroundcolor", "Background color");

                        mn = createMenuItem(mi, "mainCSS_Fonts", "Fonts");
                        createMenuItem(mn, "mnInsertCSS_Schrift12em", "Size=1,2em");
                        createMenuItem(mn, "mnInsertCSS_FontColor", "Font color");
                        createMenuItem(mn, "mnInsertCSS_FontWeight", "Font width");
                        // This header reuses the name "mainCSS_Fonts"; that name has no branch in
                        // mn_Click, so the repetition has no effect on dispatch.
                        smn = createMenuItem(mn, "mainCSS_Fonts", "Fonttype");
                        createMenuItem(smn, "mnInsertCSS_VerdanaArialHelveticaSwiss", "Verdana, Arial, Helvetica, Swiss");
                        createMenuItem(smn, "mnInsertCSS_CourierNew", "Courier New");
                        createMenuItem(smn, "mnInsertCSS_Monospace", "Monospace");
                        smn = createMenuItem(mn, "mainInsertCSS_SmallFont", "relative Fontsize");
                        createMenuItem(smn, "mnInsertCSS_SmallestFont", "Smallest font");
                        createMenuItem(smn, "mnInsertCSS_SmallerFont", "Smaller");
                        createMenuItem(smn, "mnInsertCSS_BiggerFont", "Greater");
                        createMenuItem(smn, "mnInsertCSS_BigFont", "Big font");
                        createMenuItem(smn, "mnInsertCSS_FontSize_15Em2", "Font greater as (em)");
                        createMenuItem(smn, "mnInsertCSS_Bigger_Percentage", "Font greater as (%)");
                        createMenuItem(mn, "mnInsertCSS_WordSpacing", "Word-Spacing");
                        createMenuItem(smn, "mnInsertCSS_LetterSpacing", "Letter-Spacing");

                        smn = createMenuItem(mn, "mainInsertCSS_Textdecoration", "Text-decoration");
                        createMenuItem(smn, "mnInsertCSS_Textdecoration_None", "None");
                        createMenuItem(smn, "mnInsertCSS_Textdecoration_Underline", "Underline");
                        createMenuItem(smn, "mnInsertCSS_Textdecoration_Overline", "Overline");
                        createMenuItem(smn, "mnInsertCSS_Textdecoration_Linethrough", "Struck through");
                        createMenuItem(smn, "mnInsertCSS_Textdecoration_Blinkend", "Flashing");
                        createMenuItem(smn, "mnInsertCSS_Textdecoration_Italic", "Italic/kursiv");
                        smn = createMenuItem(mn, "mainInsertCSS_Texttransform", "Text-transform");
                        createMenuItem(smn, "mnInsertCSS_Texttransform_None", "None");
                        createMenuItem(smn, "mnInsertCSS_Texttransform_Uppercase", "Uppercase");
                        createMenuItem(smn, "mnInsertCSS_Texttransform_Lowercase", "Lowercase");
                        createMenuItem(smn, "mnInsertCSS_Texttransform_Capitalize", "Capitalize");
                        createMenuItem(mn, "mnInsertCSS_Text_Indent", "Text-indent (Texteinrückung)");
                        mn = createMenuItem(mi, "mainCSS_Lists", "Lists");
                        smn = createMenuItem(mn, "mainCSS_Lists_UL", "Ul");
                        createMenuItem(smn, "mnCSS_Lists_UL_None", "None");
                        createMenuItem(smn, "mnCSS_Lists_UL_Circle", "Circle");
                        createMenuItem(smn, "mnCSS_Lists_UL_Square", "Square");
                        createMenuItem(smn, "mnCSS_Lists_UL_Disc", "Disc");
                        smn = createMenuItem(mn, "mainCSS_Lists_OL", "Ol");
                        createMenuItem(smn, "mnCSS_Lists_OL_None", "None");
                        createMenuItem(smn, "mnCSS_Lists_OL_Decimal", "Decimal");
                        createMenuItem(smn, "mnCSS_Lists_OL_Decimalleadingzero", "Decimal-leading-zero");
                        createMenuItem(smn, "mnCSS_Lists_OL_Lowerroman", "Lower-roman");
                        createMenuItem(smn, "mnCSS_Lists_OL_Upperroman", "Upper-roman");
                        createMenuItem(smn, "mnCSS_Lists_OL_Lowergreek", "Lower-greek");
                        createMenuItem(smn, "mnCSS_Lists_OL_Lowerlatin", "Lower-latin");
                        createMenuItem(smn, "mnCSS_Lists_OL_Upperlatin", "Upper-latin");

                        smn = createMenuItem(mn, "mainCSS_Lists_Liststyleposition", "List-style-position");
                        createMenuItem(smn, "mnCSS_Lists_Inside", "Inside");
                        createMenuItem(smn, "mnCSS_Lists_Outside", "Outside");
                        mn = createMenuItem(mi, "mainCSS_Tables", "Tables");
                        createMenuItem(mn, "mnInsertCSS_TR", "Tr");
                        createMenuItem(mn, "mnInsertCSS_TH", "Th");
                        createMenuItem(mn, "mnInsertCSS_TD", "Td");
                        createMenuItem(mn, "mnInsertCSS_Table_th_td_Border", "Table with border");
                        createMenuItem(mn, "mnInsertCSS_TH", "Th");
                        createMenuItem(mn, "mnInsertCSS_TD", "Td");
                        createMenuItem(mn, "mnInsertCSS_Table_th_td_Border", "Table with border");

                        mn = createMenuItem(mi, "mainCSS_Borders", "Borders");
                        createMenuItem(mn, "mnInsertCSS_BorderColor", "Color of a border");
                        smn = createMenuItem(mn, "mainInsertCSS_BorderStyles", "Border-Styles");
                        createMenuItem(smn, "mnInsertCSS_Border_None", "None");
                        createMenuItem(smn, "mnInsertCSS_Border_Hidden", "Hidden");
                        createMenuItem(smn, "mnInsertCSS_Border_Dotted", "Dotted");
                        createMenuItem(smn, "mnInsertCSS_Border_Dashed", "Dashed");
                        createMenuItem(smn, "mnInsertCSS_Border_Solid", "Solid");
                        createMenuItem(smn, "mnInsertCSS_Border_Double", "Double");
                        createMenuItem(smn, "mnInsertCSS_Border_Groove", "Groove");
                        createMenuItem(smn, "mnInsertCSS_Border_Ridge", "Ridge");
                        createMenuItem(smn, "mnInsertCSS_Border_Inset", "Inset");
                        createMenuItem(smn, "mnInsertCSS_Border_Outset", "Outset");
                        createMenuItem(mi, "mnInsertCSS_BorderWidth", "Border-Width");
                        // Padding and margin entries offer one, two and four value forms plus each
                        // single side, each with its own branch.
                        mn = createMenuItem(mi, "mainInsertCSS_Padding", "Padding (Innenrand)");
                        createMenuItem(mn, "mnInsertCSS_Padding_OneForFour", "One value for all paddings");
                        createMenuItem(mn, "mnInsertCSS_Padding_TwoForTwo", "Two values for all paddings (top/bottom  und left/right)");
                        createMenuItem(mn, "mnInsertCSS_Padding_FourForFour", "Four values for all paddings (top,bottom,left,right)");
                        createMenuItem(mn, "mnInsertCSS_Padding_Top", "Padding-top");
                        createMenuItem(mn, "mnInsertCSS_Padding_Left", "Padding-left");
                        createMenuItem(mn, "mnInsertCSS_Padding_Bottom", "Padding-Bottom");
                        createMenuItem(mn, "mnInsertCSS_Padding_Right", "Padding-right");
                        mn = createMenuItem(mi, "mainInsertCSS_Margin", "Margin (Außenrand)");
                        createMenuItem(mn, "mnInsertCSS_Margin_OneForFour", "One value for all margins");
                        createMenuItem(mn, "mnInsertCSS_Margin_TwoForTwo", "Two values for all margins (top/bottom  und left/right)");
                        createMenuItem(mn, "mnInsertCSS_Margin_FourForFour", "Four values for all margins (top,bottom,left,right)");
                        createMenuItem(mn, "mnInsertCSS_Margin_Top", "Margin-top");
                        createMenuItem(mn, "mnInsertCSS_Margin_Left", "Margin-left");
                        createMenuItem(mn, "mnInsertCSS_Margin_Bottom", "Margin-Bottom");
                        createMenuItem(mn, "mnInsertCSS_Margin_Right", "Margin-right");

                        mn = createMenuItem(mi, "mainCSS_Links", "Links");
                        createMenuItem(mn, "mnCSS_Links_NoneVisited", "None visited");
                        createMenuItem(mn, "mnCSS_Links_Visited", "Visited");
                        createMenuItem(mn, "mnCSS_Links_Activate", "Activate");
                        createMenuItem(mn, "mnCSS_Links_ThreeLinks", "All three types of links (separate)");
                        createMenuItem(mn, "mnCSS_Links_ThreeLinksTogether", "All three types of links (together)");

                        // Alignment entries map to the text-align and vertical-align routines; the
                        // -0.3em and +0.3em entries exist only in the HTML box.
                        mn = createMenuItem(mi, "mainCSS_HAlign", "Horizontal Alignment");
                        createMenuItem(mn, "mnCSS_HAlign_Left", "Left");
                        createMenuItem(mn, "mnCSS_HAlign_Center", "Center");
                        createMenuItem(mn, "mnCSS_HAlign_Right", "Right");
                        createMenuItem(mn, "mnCSS_HAlign_Justify", "Justify (Blocksatz)");

                        mn = createMenuItem(mi, "mainnCSS_VAlign", "Vertical Alignment");
                        createMenuItem(mn, "mnCSS_VAlign_Baseline", "Baseline");
                        createMenuItem(mn, "mnCSS_VAlign_Sub", "Sub");
                        createMenuItem(mn, "mnCSS_VAlign_Sup", "Sup");
                        createMenuItem(mn, "mnCSS_VAlign_Sub03em", "-0.3em");
                        createMenuItem(mn, "mnCSS_VAlign_Sup03em", "+0.3em");
                        createMenuItem(mn, "mnCSS_VAlign_Texttop", "Text-top");
                        createMenuItem(mn, "mnCSS_VAlign_Textbottom", "Text-bottom");
                        createMenuItem(mn, "mnCSS_VAlign_Middle", "Middle");
                        createMenuItem(mn, "mnCSS_VAlign_Top", "Top");
                        createMenuItem(mn, "mnCSS_VAlign_Bottom", "Bottom");
                        createMenuItem(mn, "mnCSS_VAlign_Percentage", "Percentage");

                        createMenuItem(mi, "mnCSS_FieldsetLegend", "Fieldset/Legend");



                        // Forms menu; "_Forms" uses F as its access key.
                        mi = createMenuItem(null, "mainForms", "_Forms");
                        mainMenu.Items.Add(mi);
                        createMenuItem(mi, "mnInsertForm_Formrange1", "Insert form sector");
                        createMenuItem(mi, "mnInsertForm_Formrange2", "Insert form sector with action-script");
                        mi.Items.Add(new Separator());
                        createMenuItem(mi, "mnInsertForm_FieldsetLegend", "Fieldset / Legend");
                        createMenuItem(mi, "mnInsertForm_Label", "Label");
                        createMenuItem(mi, "mnInsertForm_Textfeld", "Simple textfield");
                        createMenuItem(mi, "mnInsertForm_Textfeld2", "Textfield with properties");
                        createMenuItem(mi, "mnInsertForm_TextfeldPattern", "Textfield with pattern");
                        createMenuItem(mi, "mnInsertForm_Textarea", "Textarea (mehrzeiligen Editor)");
                        createMenuItem(mi, "mnInsertForm_Hidden", "Hidden element");
                        createMenuItem(mi, "mnInsertForm_CheckBox", "CheckBox");
                        createMenuItem(mi, "mnInsertForm_RadioButton", "RadioButton");
                        createMenuItem(mi, "mnInsertForm_ComboBox", "ComboBox / List");
                        createMenuItem(mi, "mnInsertForm_Password", "Password");
                        // Shares its name with the Number entry under HTML5 active form elements,
                        // so both insert the same field.
                        createMenuItem(mi, "mnHTML5_Formelements_Number", "Number");
                        mi.Items.Add(new Separator());
                        // Event entries insert handler snippets through the InsertJavaScript event
                        // routines in mn_Click.
                        mn = createMenuItem(mi, "mainForm_Event", "Events");
                        createMenuItem(mn, "mnForm_Event_onClick", "OnClick");
                        createMenuItem(mn, "mnForm_Event_onDblclick", "OnDblclick");
                        createMenuItem(mn, "mnForm_Event_onMouseDown", "OnMousedDown");
                        createMenuItem(mn, "mnForm_Event_onMouseUp", "OnMouseUp");
                        createMenuItem(mn, "mnForm_Event_onMouseOver", "OnMouseOver");
                        createMenuItem(mn, "mnForm_Event_onMouseMove", "OnMouseMove");
                        createMenuItem(mn, "mnForm_Event_onMouseOut", "OnMouseOut");
                        createMenuItem(mn, "mnForm_Event_onFocus", "OnFocus");
                        createMenuItem(mn, "mnForm_Event_onBlur", "OnBlur (outFocus)");
                        createMenuItem(mn, "mnForm_Event_onKeypress", "OnKeypress");
                        createMenuItem(mn, "mnForm_Event_onKeydown", "OnKeydown");
                        createMenuItem(mn, "mnForm_Event_onKeypup", "OnKeypup");
                        createMenuItem(mn, "mnForm_Event_onSubmit", "OnSubmit");
                        createMenuItem(mn, "mnForm_Event_onReset", "OnReset");
                        createMenuItem(mn, "mnForm_Event_onSelect", "OnSelect");
                        createMenuItem(mn, "mnForm_Event_onChange", "OnChange");
                        mi.Items.Add(new Separator());
                        createMenuItem(mi, "mnInsertForm_Submit", "Submit button");
                        createMenuItem(mi, "mnInsertForm_Button", "Button button");
                        createMenuItem(mi, "mnInsertForm_Reset", "Reset button");
                        createMenuItem(mi, "mnInsertForm_SubmitFormAction", "Submit button (FormAction)");
                        mi.Items.Add(new Separator());
                        mn = createMenuItem(mi, "mainInsertCSS_Input", "Input");
                        // These leaf entries carry "main" names and are therefore drawn blue;
                        // mn_Click still dispatches them by their full name.
                        createMenuItem(mn, "mainInsertCSS_Input_required", "input:required");
                        createMenuItem(mn, "mainInsertCSS_Input_invalid", "input:invalid");
                        mi.Items.Add(new Separator());
                        createMenuItem(mi, "mnInsertForm_CompletSample", "Complete sample");





                        // JavaScript menu; the header "_Java script" gives J as the access key.
                        mi = createMenuItem(null, "mainJavaScript", "_Java script");
                        mainMenu.Items.Add(mi);
                        createMenuItem(mi, "mnJavaScript_InsertSector", "Insert Java-script sector");
                        createMenuItem(mi, "mnJavaScript_Function", "function");
                        createMenuItem(mi, "mnJavaScript_Consolelog", "console.log");

                        mi.Items.Add(new Separator());
                        mn = createMenuItem(mi, "mainJavaScript_Event", "Events");
                        createMenuItem(mn, "mnJavaScript_Event_onload", "Onload");
                        createMenuItem(mn, "mnJavaScript_Event_onUnload", "OnUnload");

                        mi.Items.Add(new Separator());
                        mn = createMenuItem(mi, "mainJavaScript_ajax", "AJAX");
                        createMenuItem(mn, "mnJavaScript_ajax_getElementById", "getElementById");
                        createMenuItem(mn, "mnJavaScript_ajax_innerhtml", "innerHTML");
                        mi.Items.Add(new Separator());
                        createMenuItem(mn, "mnJavaScript_ajaxStructur", "Ajax Structur");


                        
                        // Access entries mostly insert a single line of text through
                        // mnJavaScript_Insert; the radio button and multiple-selection entries
                        // have their own routines.
                        mn = createMenuItem(mi, "mainJavaScript_AccessUI", "Access to form-elements in java-script");
                        createMenuItem(mn, "mnJavaScript_Access_form0", " get form[0]");
                        createMenuItem(mn, "mnJavaScript_Access_formName", " get form with name");
                        createMenuItem(mn, "mnJavaScript_Access_textValue", " text value");
                        createMenuItem(mn, "mnJavaScript_Access_checkbox", " checkbox");
                        createMenuItem(mn, "mnJavaScript_Access_radiobutton", " radiobutton");
                        createMenuItem(mn, "mnJavaScript_Access_comboboxSingle", " combobox single-selection");
                        createMenuItem(mn, "mnJavaScript_Access_comboboxMultiple", " combobox multiple-selection");

                        mn = createMenuItem(mi, "mainJavaScript_IfWhile", "If/While/Switch");
                        createMenuItem(mn, "mnJavaScript_If", "If");
                        createMenuItem(mn, "mnJavaScript_If_Else", "If else");
                        createMenuItem(mn, "mnJavaScript_Dowhile", "Do...while");
                        createMenuItem(mn, "mnJavaScript_While", "While");
                        createMenuItem(mn, "mnJavaScript_For", "For");
                        createMenuItem(mn, "mnJavaScript_For_i", "For (i)");
                        createMenuItem(mn, "mnJavaScript_Switch", "Switch");

                        mi.Items.Add(new Separator());
                        mn = createMenuItem(mi, "mainJavaScript_Numeric", "Parse / isNaN");
                        createMenuItem(mn, "mnJavaScript_ParseInt", "ParseInt");
                        createMenuItem(mn, "mnJavaScript_ParseFloat", "ParseFloat");
                        createMenuItem(mn, "mnJavaScript_isNaN", "IsNaN");

                        mn = createMenuItem(mi, "mainJavaScript_StringMethode", "String methods");
                        createMenuItem(mn, "mnJavaScript_charAt", "charAt");
                        createMenuItem(mn, "mnJavaScript_charCodeAt", "charCodeAt");
                        createMenuItem(mn, "mnJavaScript_concat", "concat");
                        createMenuItem(mn, "mnJavaScript_fromCharCode", "String.fromCharCode (65 return A)");
                        createMenuItem(mn, "mnJavaScript_indexOf", "indexOf");
                        createMenuItem(mn, "mnJavaScript_lastIndexOf", "lastIndexOf");
                        createMenuItem(mn, "mnJavaScript_localeCompare", "localeCompare");
                        createMenuItem(mn, "mnJavaScript_match", "match");
                        createMenuItem(mn, "mnJavaScript_replace", "replace");
                        createMenuItem(mn, "mnJavaScript_search", "search");
                        createMenuItem(mn, "mnJavaScript_slice", "slice");
                        createMenuItem(mn, "mnJavaScript_split", "split");
                        createMenuItem(mn, "mnJavaScript_substr", "substr (start<= ch <= end)");
                        createMenuItem(mn, "mnJavaScript_substring", "substring (start<= ch < end)");
                        createMenuItem(mn, "mnJavaScript_toLocaleLowerCase", "toLocaleLowerCase");
                        createMenuItem(mn, "mnJavaScript_toLocaleUpperCase", "toLocaleUpperCase");
                        createMenuItem(mn, "mnJavaScript_toLowerCase", "toLowerCase");
                        createMenuItem(mn, "mnJavaScript_toString", "toString");
                        createMenuItem(mn, "mnJavaScript_toUpperCase", "toUpperCase");
                        createMenuItem(mn, "mnJavaScript_trim", "trim");
                        createMenuItem(mn, "mnJavaScript_valueOf", "valueOf");

                        mi.Items.Add(new Separator());

                        mn = createMenuItem(mi, "mainJavaScript_Arrays", "Arrays");
                        createMenuItem(mn, "mnJavaScript_Arrays_createArray", "create Array");
                        createMenuItem(mn, "mnJavaScript_Arrays_createMultidimArray", "create Multidim-Array");
                        createMenuItem(mn, "mnJavaScript_Arrays_pushArray", "add element to Array");
                        createMenuItem(mn, "mnJavaScript_Arrays_sliceArray", "delete element from Array");

                        mi.Items.Add(new Separator());

                       mn =createMenuItem(mi, "mainJavaScript_Class", "Class");
                       createMenuItem(mn, "mnJavaScript_Class_createClass", "create Class");
                       createMenuItem(mn, "mnJavaScript_Class_StaticAttribut", "StaticAttribut");

                        mi.Items.Add(new Separator());
                        mn = createMenuItem(mi, "mainJavaScript_NumberMethoden", "Number methods");
                        createMenuItem(mn, "mnJavaScript_toExponential", "toExponential");
                        createMenuItem(mn, "mnJavaScript_toFixed", "toFixed (Nachkommazahlen)");
                        createMenuItem(mn, "mnJavaScript_toPrecision", "toPrecision");
                        // mnJavaScript_toString is used here, under String methods and under the
                        // date "to methods"; one branch in mn_Click serves all three.
                        createMenuItem(mn, "mnJavaScript_toString", "toString");
                        createMenuItem(mn, "mnJavaScript_komma2Point", "Komma2Point");

                        mn = createMenuItem(mi, "mainJavaScript_MathMethoden", "Math constants");
                        // The titles show each constant's value for reference; mn_Click inserts
                        // only the Math property name, such as Math.E.
                        createMenuItem(mn, "mnJavaScript_E", "e = 2.718281828459045");
                        createMenuItem(mn, "mnJavaScript_LN2", "ln(2) = 0.6931471805599453");
                        createMenuItem(mn, "mnJavaScript_Ln10", "ln(10) = 2.302585092994046");
                        createMenuItem(mn, "mnJavaScript_Ln2e", "log2(e) = 1.4426950408889634");
                        createMenuItem(mn, "mnJavaScript_Log10E", "lg(e) = 0.4342944819032518");
                        createMenuItem(mn, "mnJavaScript_Pi", "Pi = 3.141592653589793");
                        createMenuItem(mn, "mnJavaScript_Sqrt1_2", "Sqrt(1/2) = 0.7071067811865476");
                        createMenuItem(mn, "mnJavaScript_Sqrt2", "Sqrt(2) = 1.4142135623730951");

                        mn = createMenuItem(mi, "mainJavaScript_MathMethoden", "Math methods");
                        createMenuItem(mn, "mnJavaScript_Abs", "abs(x)");
                        createMenuItem(mn, "mnJavaScript_Acos", "acos(x)");
                        createMenuItem(mn, "mnJavaScript_Asin", "asin(x)");
                        createMenuItem(mn, "mnJavaScript_Atan", "atan(x)");
                        createMenuItem(mn, "mnJavaScript_Atan2", "atan2(y,x)");
                        createMenuItem(mn, "mnJavaScript_Ceil", "ceil(x)");
                        createMenuItem(mn, "mnJavaScript_Cos", "cos(x)");
                        createMenuItem(mn, "mnJavaScript_Exp", "exp(x)");
                        createMenuItem(mn, "mnJavaScript_Floor", "floor(x)");
                        createMenuItem(mn, "mnJavaScript_Log", "log(x)");
                        createMenuItem(mn, "mnJavaScript_Max", "max(x,y,z,...,n)");
                        createMenuItem(mn, "mnJavaScript_Min", "min(x,y,z,...,n)");
                        createMenuItem(mn, "mnJavaScript_Pow", "pow(x,y)  x^y");
                        createMenuItem(mn, "mnJavaScript_Random1", "random()");
                        createMenuItem(mn, "mnJavaScript_Random2", "  Math.floor( random()*10 );");
                        createMenuItem(mn, "mnJavaScript_Round", "round(x)");
                        createMenuItem(mn, "mnJavaScript_Sin", "sin(x)");
                        createMenuItem(mn, "mnJavaScript_Sqrt", "sqrt(x)");
                        createMenuItem(mn, "mnJavaScript_Tan", "tan(x)");

                        // Array method entries insert a call that starts with a dot, to follow an
                        // array name at the caret.
                        mn = createMenuItem(mi, "mainJavaScript_Array", "Array methods");
                        createMenuItem(mn, "mnJavaScript_Concat", "concat");
                        createMenuItem(mn, "mnJavaScript_IndexOf", "indexOf");
                        createMenuItem(mn, "mnJavaScript_Join", "join");
                        createMenuItem(mn, "mnJavaScript_LastIndexOf", "lastIndexOf");
                        createMenuItem(mn, "mnJavaScript_Pop", "pop (remove last)");
                        createMenuItem(mn, "mnJavaScript_Push", "push (add at end)");
                        createMenuItem(mn, "mnJavaScript_Reverse", "reverse");
                        createMenuItem(mn, "mnJavaScript_Shift", "shift (remove first)");
                        createMenuItem(mn, "mnJavaScript_Slice", "slice (part of array)");
                        createMenuItem(mn, "mnJavaScript_Sort", "sort");
                        createMenuItem(mn, "mnJavaScript_Splice", "splice (add/remove)");
                        createMenuItem(mn, "mnJavaScript_Unshift", "unshift (add at begin)");

                        // Date entries are grouped into get, set and to methods; each inserts a
                        // call starting with a dot.
                        mn = createMenuItem(mi, "mainJavaScript_Dates", "date methods");
                        smn= createMenuItem(mn, "mainJavaScript_GetMethods", "get methods");
                        createMenuItem(smn, "mnJavaScript_GetDate", "getDate (actual date)");
                        createMenuItem(smn, "mnJavaScript_GetDay", "getDay (from 0 to 6)");
                        createMenuItem(smn, "mnJavaScript_GetFullYear", "getFullYear (4 digits)");
                        createMenuItem(smn, "mnJavaScript_GetHours", "getHours");
                        createMenuItem(smn, "mnJavaScript_GetMilliseconds", "getMilliseconds");
                        createMenuItem(smn, "mnJavaScript_GetMinutes", "getMinutes");
                        createMenuItem(smn, "mnJavaScript_GetSeconds", "getSeconds");
                        createMenuItem(smn, "mnJavaScript_GetTime", "getTime");
                        createMenuItem(smn, "mnJavaScript_GetTimezoneOffset", "getTimezoneOffset");
                        createMenuItem(smn, "mnJavaScript_GetUTCDate", "getUTCDate (day of the universal time)");
                        createMenuItem(smn, "mnJavaScript_GetUTCDay", "getUTCDay (day of week)");
                        createMenuItem(smn, "mnJavaScript_GetUTCFullYear", "getUTCFullYear");
                        createMenuItem(smn, "mnJavaScript_GetUTCHours", "getUTCHours");
                        createMenuItem(smn, "mnJavaScript_GetUTCMilliseconds", "getUTCMilliseconds");
                        createMenuItem(smn, "mnJavaScript_GetUTCMinutes", "getUTCMinutes");
                        createMenuItem(smn, "mnJavaScript_GetUTCMonth", "getUTCMonth");
                        createMenuItem(smn, "mnJavaScript_GetUTCSeconds", "getUTCSeconds");
                        createMenuItem(smn, "mnJavaScript_GetYear", "getYear");

                        smn= createMenuItem(mn, "mainJavaScript_SetMethods", "set methods");
                        createMenuItem(smn, "mnJavaScript_SetDate", "setDate(15)  setday");
                        createMenuItem(smn, "mnJavaScript_SetFullYear", "setFullYear");
                        createMenuItem(smn, "mnJavaScript_SetHours", "setHours");
                        createMenuItem(smn, "mnJavaScript_SetMilliseconds", "setMilliseconds");
                        createMenuItem(smn, "mnJavaScript_SetMinutes", "setMinutes");
                        createMenuItem(smn, "mnJavaScript_setMonth", "setMonth");
                        createMenuItem(smn, "mnJavaScript_setSeconds", "setSeconds");
                        createMenuItem(smn, "mnJavaScript_setTime", "setTime");
                        createMenuItem(smn, "mnJavaScript_setUTCDate", "setUTCDate(15)");
                        createMenuItem(smn, "mnJavaScript_setUTCFullYear", "setUTCFullYear(2017)");
                        createMenuItem(smn, "mnJavaScript_setUTCHours", "setUTCHours");
                        createMenuItem(smn, "mnJavaScript_setUTCMilliseconds", "setUTCMilliseconds");
                        createMenuItem(smn, "mnJavaScript_setUTCMinutes", "setUTCMinutes");
                        createMenuItem(smn, "mnJavaScript_setUTCMonth", "setUTCMonth");
                        createMenuItem(smn, "mnJavaScript_setUTCSeconds", "setUTCSeconds");

                        smn =createMenuItem(mn, "mainJavaScript_ToMethods", "to methods");
                        createMenuItem(smn, "mnJavaScript_toDateString", "toDateString");
                        createMenuItem(smn, "mnJavaScript_toISOString", "toISOString (ISO Standard)");
                        createMenuItem(smn, "mnJavaScript_toJSON", "toJSON (JSON Format)");
                        createMenuItem(smn, "mnJavaScript_toLocaleDateString", "toLocaleDateString");
                        createMenuItem(smn, "mnJavaScript_toLocaleTimeString", "toLocaleTimeString");
                        createMenuItem(smn, "mnJavaScript_toLocaleString", "toLocaleString");
                        createMenuItem(smn, "mnJavaScript_toString", "toString");
                        createMenuItem(smn, "mnJavaScript_toTimeString", "toTimeString");
                        createMenuItem(smn, "mnJavaScript_toUTCString", "toUTCString");

                        createMenuItem(mn, "mnJavaScript_Parse", "parse(\"March 21, 2015\")");
                        createMenuItem(mn, "mnJavaScript_UTC", "UTC, milliseconds 1,1,1970");

                        mi.Items.Add(new Separator());
                        createMenuItem(mi, "mnJavaScript_Show_Popupwindow", "insert popupwindow");
                        
                        // PHP menu, with P as access key through "_PHP".
                        mi = createMenuItem(null, "mainPHP", "_PHP");
                        mainMenu.Items.Add(mi);
                        createMenuItem(mi, "mnPHP_InsertPHP_Range", "PHP-sector");
                        createMenuItem(mi, "mnPHP_InsertPHP_ISSET", "Isset");
                        createMenuItem(mi, "mnPHP_Isnumeric", "Is_numeric");
                        createMenuItem(mi, "mnPHP_Intval", "Intval");
                        mi.Items.Add(new Separator());
                        mn = createMenuItem(mi, "mainPHP_Arrays", "Arrays");
                        createMenuItem(mn, "mnPHP_Arrays_createArray", "create Array");
                        createMenuItem(mn, "mnPHP_Arrays_createArrayWidthItems", "create Array with items");
                        createMenuItem(mn, "mnPHP_Arrays_createMultidimArray", "create Multidim-Array");
                        createMenuItem(mn, "mnPHP_Arrays_pushArray", "add element to Array");
                        createMenuItem(mn, "mnPHP_Arrays_arrayLength", "Array length");
                        createMenuItem(mn, "mnPHP_Arrays_foreach", "foreach Array");

                        createMenuItem(mi, "mnPHP_echoText", "Echo text");
                        createMenuItem(mi, "mnPHP_echoStringAndVariable", "Echo text and a variable");
                        createMenuItem(mi, "mnPHP_echoStringAndVariable_withPoint", "echo text und Variable (separator ,)");

                        // JSP menu; the four directive entries differ only in the import text that
                        // mn_Click passes to InsertJSP_Directive.
                        mi = createMenuItem(null, "mainJSP", "_JSP");
                        mainMenu.Items.Add(mi);
                        mn = createMenuItem(mi, "mainJSP_ImportDirective", "Directive (import ...)");
                        createMenuItem(mn, "mnJSP_InsertJSP_Directive_util", "java.util.* (ArrayList)");
                        createMenuItem(mn, "mnJSP_InsertJSP_Directive_io", "java.io.*");
                        createMenuItem(mn, "mnJSP_InsertJSP_Directive_text", "java.text.* (SimpleDateFormat)");
                        createMenuItem(mn, "mnJSP_InsertJSP_Directive_reflect", "reflect.* (Json-Objekt)");
                        createMenuItem(mi, "mnJSP_InsertJSP_Deklaration", "Deklaration");
                        createMenuItem(mi, "mnJSP_InsertJSP_Scriptlet", "Scriptlet");
                        createMenuItem(mi, "mnJSP_InsertJSP_Expression", "Expression, direkte Ausgabe");
                        createMenuItem(mi, "mnJSP_InsertJSP_Comment", "Comment");

                        mi.Items.Add(new Separator());
                        createMenuItem(mi, "mnJSP_Json", "Json (3 methods)");
                        createMenuItem(mi, "mnJSP_getIntNumber", "getIntNumber");
                        createMenuItem(mi, "mnJSP_getDoubleNumber", "getDoubleNumber");
                        createMenuItem(mi, "mnJSP_echoText", "Echo text");
                        createMenuItem(mi, "mnJSP_echoStringAndVariable", "Echo text and a variable");

                        mi.Items.Add(new Separator());
                        createMenuItem(mi, "mnJSP_SimpleDateFormat", "SimpleDateFormat");

                        mi.Items.Add(new Separator());
                        createMenuItem(mi, "mnJSP_getParam", "getParam");
                        createMenuItem(mi, "mnJSP_getParams", "getParams, mutiple");

                        // The header "HTML_5" shows as HTML5 with 5 as its access key.
                        mi = createMenuItem(null, "mainHTML5", "HTML_5");

                        mainMenu.Items.Add(mi);
                        mn = createMenuItem(mi, "mainHTML5Sectors", "HTML5 elements");
                        createMenuItem(mn, "mnHTML5_Article", "Article selector");
                        createMenuItem(mn, "mnHTML5_Header", "Header selector");
                        createMenuItem(mn, "mnHTML5_Section", "Section selector");
                        createMenuItem(mn, "mnHTML5_Aside", "ASide selector");
                        createMenuItem(mn, "mnHTML5_Footer", "Footer selector");
                        mn.Items.Add(new Separator());

                        createMenuItem(mn, "mnHTML5_Nav_Hori", "Navigator selector (horizontal)");
                        createMenuItem(mn, "mnHTML5_Nav_Verti", "Navigator selector (vertical)");

                        mn = createMenuItem(mi, "mainHTML5_Group_selectors", "group selectors");
                        createMenuItem(mn, "mnHTML5_Summary", "Summary");
                        createMenuItem(mn, "mnHTML5_Details", "Details");


                        // Text-level semantics entries each have a dedicated InsertForm_HTML5
                        // routine in mn_Click.
                        mn = createMenuItem(mi, "mainHTML5_Auszeichungen", "text-level semantics");
                        createMenuItem(mn, "mnHTML5_Abbr", "Abbr");
                        createMenuItem(mn, "mnHTML5_B", "B (Firmennamen)");
                        createMenuItem(mn, "mnHTML5_Bdi", "Bdi");
                        createMenuItem(mn, "mnHTML5_Cite", "Cite");
                        createMenuItem(mn, "mnHTML5_Code", "Code");
                        createMenuItem(mn, "mnHTML5_DEL", "Del");
                        createMenuItem(mn, "mnHTML5_DL", "DL");
                        createMenuItem(mn, "mnHTML5_Dfn", "Dfn");
                        createMenuItem(mn, "mnHTML5_Em", "Em");
                        createMenuItem(mn, "mnHTML5_I", "I (Fachausdrücke)");
                        createMenuItem(mn, "mnHTML5_Ins", "Ins (del,s)");
                        createMenuItem(mn, "mnHTML5_Kdb", "Kdb (Keybord)");
                        createMenuItem(mn, "mnHTML5_Mark", "Mark");
                        createMenuItem(mn, "mnHTML5_Q", "Q (Zitat)");
                        createMenuItem(mn, "mnHTML5_S", "S Struck through");
                        createMenuItem(mn, "mnHTML5_Samp", "Samp");
                        createMenuItem(mn, "mnHTML5_Small", "Small");
                        createMenuItem(mn, "mnHTML5_Strong", "Strong");
                        createMenuItem(mn, "mnHTML5_U", "U (wrong spelling)");
                        createMenuItem(mn, "mnHTML5_Var", "Var");
                        createMenuItem(mn, "mnHTML5_Wbr", "Wbr");

                        mn = createMenuItem(mi, "mainHTML5NewElements", "HTML5 Tag's for spezific content");
                        createMenuItem(mn, "mnHTML5_Formelements_Figure", "Figure");
                        createMenuItem(mn, "mnHTML5_Formelements_keygen", "Keygen");



                        // HTML5 input types; Number here shares its name with the Forms menu
                        // entry.
                        mn = createMenuItem(mi, "mainHTML5FormsElements", "HTML5 active form elements");
                        createMenuItem(mn, "mnHTML5_Formelements_Color", "Color");
                        createMenuItem(mn, "mnHTML5_Formelements_Date", "Date");
                        createMenuItem(mn, "mnHTML5_Formelements_DateTime", "DateTime");
                        createMenuItem(mn, "mnHTML5_Formelements_Datetime_local", "DateTime local");
                        createMenuItem(mn, "mnHTML5_Formelements_Datalist", "Datalist");
                        createMenuItem(mn, "mnHTML5_Formelements_EMail", "E-Mail");
                        createMenuItem(mn, "mnHTML5_Formelements_Month", "Month");
                        createMenuItem(mn, "mnHTML5_Formelements_Number", "Number");

                        createMenuItem(mn, "mnHTML5_Formelements_Meter", "Meter");
                        createMenuItem(mn, "mnHTML5_Formelements_Output", "Output");
                        createMenuItem(mn, "mnHTML5_Formelements_Progress", "Progress");
                        createMenuItem(mn, "mnHTML5_Formelements_Range1", "Range");
                        createMenuItem(mn, "mnHTML5_Formelements_Range2", "Range with Textfield");
                        createMenuItem(mn, "mnHTML5_Formelements_Search", "Search");

                        createMenuItem(mn, "mnHTML5_Formelements_Tel", "Tel");
                        createMenuItem(mn, "mnHTML5_Formelements_Time", "Time");
                        createMenuItem(mn, "mnHTML5_Formelements_Url", "Url");
                        createMenuItem(mn, "mnHTML5_Formelements_Week", "Week");


                        mn = createMenuItem(mi, "mainHTML5VideoAudios", "HTML5 Video / Audio");
                        createMenuItem(mn, "mnHTML5_Video1", "simple Video-Definition");
                        createMenuItem(mn, "mnHTML5_Video2", "complex Video-Definition");
                        createMenuItem(mn, "mnHTML5_Video3", "complex Video-Definition with Tracks");
                        mi.Items.Add(new Separator());
                        createMenuItem(mn, "mnHTML5_Audio1", "simple Audio-Definition");
                        createMenuItem(mn, "mnHTML5_Audio2", "complex Audio-Definition");
                        // Canvas top-level menu, the last one of the HTML box.
                        mi = createMenuItem(null, "mainHTML5Canvas", "Canvas");
                        mainMenu.Items.Add(mi);
                        createMenuItem(mi, "mnHTML5_Canvas_Canvas_Element", "Canvas-Element");
                        createMenuItem(mi, "mnHTML5_Canvas_GameLoop1", "Canvas mit Game-Loop (setInterval)");
                        createMenuItem(mi, "mnHTML5_Canvas_GameLoop2", "Canvas mit Game-Loop (requestAnimationFrame)");
                        createMenuItem(mi, "mnHTML5_Canvas_GameLoop3", "ZWEI Canvas mit Game-Loop (requestAnimationFrame)");

                        mi.Items.Add(new Separator());
                        createMenuItem(mi, "mnHTML5_Canvas_Line1", "simple line");
                        createMenuItem(mi, "mnHTML5_Canvas_Line2", "line with path");

                        mi.Items.Add(new Separator());
                        createMenuItem(mi, "mnHTML5_Canvas_Rect", "rect");
                        createMenuItem(mi, "mnHTML5_Canvas_StrokeRect", "strokeRect");
                        createMenuItem(mi, "mnHTML5_Canvas_FillRect", "fillRect");
                        createMenuItem(mi, "mnHTML5_Canvas_ClearRect", "clearRect");


                        mi.Items.Add(new Separator());
                        createMenuItem(mi, "mnHTML5_Canvas_Arc", "arc");
                        createMenuItem(mi, "mnHTML5_Canvas_FillArc", "FillArc");

                        mi.Items.Add(new Separator());
                        createMenuItem(mi, "mnHTML5_Canvas_StrokeText", "strokeText");
                        createMenuItem(mi, "mnHTML5_Canvas_FillText", "fillText");

                        mi.Items.Add(new Separator());
                        createMenuItem(mi, "mnHTML5_Canvas_BezierCurveTo", "moveTo, bezierCurveTo");
                        createMenuItem(mi, "mnHTML5_Canvas_DrawImage", "drawImage");

                        mi.Items.Add(new Separator());
                        createMenuItem(mi, "mnHTML5_Canvas_Drawmarker1", "drawMarker1");
                        createMenuItem(mi, "mnHTML5_Canvas_Drawmarker2", "drawMarker2");

                        // Ends the HTML tree; the docking code below the switch serves both cases.
                        break;
                    // The CSS menu bar: Basic CSS, Images, Colors, Fonts, Lists, Tables, Forms,
                    // Layouts, Borders, Links, Alignment and HTML5, in that order.
                    case TextBoxTyp.CSS:
                        mi = createMenuItem(null, "mainCSS", "Basic CSS");
                        mainMenu.Items.Add(mi);
                        createMenuItem(mi, "mnInsertCSS_Body", "Basic selectors");
                        // "mnInsertCSS" here and "mnInsertCSS_xx" in the HTML box both reach
                        // InsertCSS through one combined test in mn_Click.
                        createMenuItem(mi, "mnInsertCSS", "Empty selector");
                        createMenuItem(mi, "mnInsertCSS_H2", "H2");

                        mi.Items.Add(new Separator());
                        createMenuItem(mi, "mnInsertCSS_PositionAbsolute", "Position absolute");
                        createMenuItem(mi, "mnInsertCSS_PositionRelativ", "Position relativ");
                        createMenuItem(mi, "mnInsertCSS_Multidefinition", "Multiple selectors");
                        createMenuItem(mi, "mnInsertCSS_SelektorenBehind", "Child selector (Nachfahr: body > h2)");
                        createMenuItem(mi, "mnInsertCSS_SelektorenTopDown", "Adjacent sibling selectors (h1+h2)");

                        mi.Items.Add(new Separator());
                        createMenuItem(mi, "mnInsertCSS_LeftRightSelektor", "Left / Right selectors");

                        mn = createMenuItem(mi, "mainCSSBsp", "Complete CSS selectors");
                        createMenuItem(mn, "mnInsert_CSSBlock_H2", "H2");
                        createMenuItem(mn, "mnInsert_CSSBlock_OL", "OL");
                        createMenuItem(mn, "mnInsert_CSSBlock_UL", "UL");
                        createMenuItem(mn, "mnInsert_CSSBlock_TH", "TH");
                        createMenuItem(mn, "mnInsert_CSSBlock_TD", "TD");


                        createMenuItem(mi, "mnInsert_HTMLBlock_Scrolling", "Scrolling selector");



                        // From here on the CSS box places the groups that the HTML box nests under
                        // its CSS menu directly on the menu bar, under the same item names.
                        mi = createMenuItem(null, "mainCSS_Image", "Images");
                        mainMenu.Items.Add(mi);
                        createMenuItem(mi, "mnInsertCSS_background_image", "Body: background-image");
                        createMenuItem(mi, "mnInsertCSS_Body_backgroundrepeat", "Body: background-repeat");
                        createMenuItem(mi, "mnInsertCSS_Bodybackgroundattachment", "Body: background-attachment");
                        createMenuItem(mi, "mnInsertCSS_Body_backgroundposition", "Body: background-position");
                        mi = createMenuItem(null, "mainCSS_Colors", "Colors");
                        mainMenu.Items.Add(mi);
                        createMenuItem(mi, "mnInsertHTML_CSS_ColorConstant", "Color from constant of text");
                        createMenuItem(mi, "mnInsertCSS_Farbe", "Colordialog (hexadecimal)");
                        createMenuItem(mi, "mnInsert_CSS_Backgroundcolor", "Background color");
                        mi = createMenuItem(null, "mainCSS_Fonts", "Fonts");
                        mainMenu.Items.Add(mi);
                        createMenuItem(mi, "mnInsertCSS_Schrift12em", "Size=1,2em");
                        createMenuItem(mi, "mnInsertCSS_FontColor", "Font color");
                        createMenuItem(mi, "mnInsertCSS_FontWeight", "Font width");
                        mn = createMenuItem(mi, "mainCSS_Fonts", "Fonttype");
                        createMenuItem(mn, "mnInsertCSS_VerdanaArialHelveticaSwiss", "Verdana, Arial, Helvetica, Swiss");
                        createMenuItem(mn, "mnInsertCSS_CourierNew", "Courier New");
                        createMenuItem(mn, "mnInsertCSS_Monospace", "Monospace");
                        mn = createMenuItem(mi, "mainInsertCSS_SmallFont", "relative Fontsize");
                        createMenuItem(mn, "mnInsertCSS_SmallestFont", "Smallest font");
                        createMenuItem(mn, "mnInsertCSS_SmallerFont", "Smaller");
                        createMenuItem(mn, "mnInsertCSS_BiggerFont", "Greater");
                        createMenuItem(mn, "mnInsertCSS_BigFont", "Big font");
                        createMenuItem(mn, "mnInsertCSS_FontSize_15Em2", "Font greater as (em)");
                        createMenuItem(mn, "mnInsertCSS_Bigger_Percentage", "Font greater as (%)");
                        createMenuItem(mi, "mnInsertCSS_WordSpacing", "Word-Spacing");
                        createMenuItem(mi, "mnInsertCSS_LetterSpacing", "Letter-Spacing");

                        mn = createMenuItem(mi, "mainInsertCSS_Textdecoration", "Text-decoration");
                        createMenuItem(mn, "mnInsertCSS_Textdecoration_None", "None");
                        createMenuItem(mn, "mnInsertCSS_Textdecoration_Underline", "Underline");
                        createMenuItem(mn, "mnInsertCSS_Textdecoration_Overline", "Overline");
                        createMenuItem(mn, "mnInsertCSS_Textdecoration_Blinkend", "Flashing");
                        createMenuItem(mn, "mnInsertCSS_Textdecoration_Italic", "Italic/kursiv");
                        mn = createMenuItem(mi, "mainInsertCSS_Texttransform", "Text-transform");
                        createMenuItem(mn, "mnInsertCSS_Texttransform_None", "None");
                        createMenuItem(mn, "mnInsertCSS_Texttransform_Uppercase", "Uppercase");
                        createMenuItem(mn, "mnInsertCSS_Texttransform_Lowercase", "Lowercase");
                        createMenuItem(mn, "mnInsertCSS_Texttransform_Capitalize", "Capitalize");
                        createMenuItem(mi, "mnInsertCSS_Text_Indent", "Text-indent (Texteinrückung)");
                        mi = createMenuItem(null, "mainCSS_Lists", "Lists");
                        mainMenu.Items.Add(mi);
                        mn = createMenuItem(mi, "mainCSS_Lists_UL", "Ul");
                        createMenuItem(mn, "mnCSS_Lists_UL_None", "None");
                        createMenuItem(mn, "mnCSS_Lists_UL_Circle", "Circle");
                        createMenuItem(mn, "mnCSS_Lists_UL_Square", "Square");
                        createMenuItem(mn, "mnCSS_Lists_UL_Disc", "Disc");
                        mn = createMenuItem(mi, "mainCSS_Lists_OL", "Ol");
                        createMenuItem(mn, "mnCSS_Lists_OL_None", "None");
                        createMenuItem(mn, "mnCSS_Lists_OL_Decimal", "Decimal");
                        createMenuItem(mn, "mnCSS_Lists_OL_Decimalleadingzero", "Decimal-leading-zero");
                        createMenuItem(mn, "mnCSS_Lists_OL_Lowerroman", "Lower-roman");
                        createMenuItem(mn, "mnCSS_Lists_OL_Upperroman", "Upper-roman");
                        createMenuItem(mn, "mnCSS_Lists_OL_Lowergreek", "Lower-greek");
                        createMenuItem(mn, "mnCSS_Lists_OL_Lowerlatin", "Lower-latin");
                        createMenuItem(mn, "mnCSS_Lists_OL_Upperlatin", "Upper-latin");

                        mn = createMenuItem(mi, "mainCSS_Lists_Liststyleposition", "List-style-position");
                        createMenuItem(mn, "mnCSS_Lists_Inside", "Inside");
                        createMenuItem(mn, "mnCSS_Lists_Outside", "Outside");
                        mi = createMenuItem(null, "mainCSS_Tables", "Tables");
                        mainMenu.Items.Add(mi);
                        createMenuItem(mi, "mnInsertCSS_TR", "Tr");
                        createMenuItem(mi, "mnInsertCSS_TH", "Th");
                        createMenuItem(mi, "mnInsertCSS_TD", "Td");
                        createMenuItem(mi, "mnInsertCSS_Table_th_td_Border", "Table with border");
                        // Forms menu of the CSS box; its input entries reuse the HTML box's names
                        // and therefore its branches.
                        mi = createMenuItem(null, "mainCSS_Legends", "Forms");

                        mainMenu.Items.Add(mi);
                        createMenuItem(mi, "mnCSS_FieldsetLegend", "Fieldset/Legend");
                        mi.Items.Add(new Separator());
                        createMenuItem(mi, "mainInsertCSS_Input_required", "input:required");
                        createMenuItem(mi, "mainInsertCSS_Input_invalid", "input:invalid");

                        // Flexbox entries, split into properties for the flex container and
                        // properties for its children.
                        mi = createMenuItem(null, "mainCSS_Layout", "Layouts");
                        mainMenu.Items.Add(mi);
                        mn= createMenuItem(mi, "mainInsertCSS_FlexLayout_Parent", "FlexLayout Parent");
                        createMenuItem(mn, "mnInsertCSS_FlexLayout_DisplayFlex", "Display:flex");
                        createMenuItem(mn, "mnInsertCSS_FlexLayout_Direction", "Display:direction");
                        createMenuItem(mn, "mnInsertCSS_FlexLayout_Wrap", "Display:wrap");
                        createMenuItem(mn, "mnInsertCSS_FlexLayout_justify_content", "Display:justify-content");
                        createMenuItem(mn, "mnInsertCSS_FlexLayout_align_items", "align-items");
                        createMenuItem(mn, "mnInsertCSS_FlexLayout_align_content", "align-content");

                        mn = createMenuItem(mi, "mainInsertCSS_FlexLayout_Childs", "FlexLayout Childs");
                        createMenuItem(mn, "mnInsertCSS_FlexLayout_flex_basis", "flex-basis");
                        createMenuItem(mn, "mnInsertCSS_FlexLayout_flex_grow", "flex-grow");
                        createMenuItem(mn, "mnInsertCSS_FlexLayout_flex_shrink", "flex-shrink");
                        createMenuItem(mn, "mnInsertCSS_FlexLayout_align_self", "align-self");


                        mi = createMenuItem(null, "mainCSS_Borders", "Borders");
                        mainMenu.Items.Add(mi);
                        createMenuItem(mi, "mnInsertCSS_BorderColor", "Color of a border");
                        mn = createMenuItem(mi, "mainInsertCSS_BorderStyles", "Border-Styles");
                        createMenuItem(mn, "mnInsertCSS_Border_None", "None");
                        createMenuItem(mn, "mnInsertCSS_Border_Hidden", "Hidden");
                        createMenuItem(mn, "mnInsertCSS_Border_Dotted", "Dotted");
                        createMenuItem(mn, "mnInsertCSS_Border_Dashed", "Dashed");
                        createMenuItem(mn, "mnInsertCSS_Border_Solid", "Solid");
                        createMenuItem(mn, "mnInsertCSS_Border_Double", "Double");
                        createMenuItem(mn, "mnInsertCSS_Border_Groove", "Groove");
                        createMenuItem(mn, "mnInsertCSS_Border_Ridge", "Ridge");
                        createMenuItem(mn, "mnInsertCSS_Border_Inset", "Inset");
                        createMenuItem(mn, "mnInsertCSS_Border_Outset", "Outset");
                        createMenuItem(mi, "mnInsertCSS_BorderWidth", "Border-Width");
                        mn = createMenuItem(mi, "mainInsertCSS_Padding", "Padding (Innenrand)");
                        createMenuItem(mn, "mnInsertCSS_Padding_OneForFour", "One value for all paddings");
                        createMenuItem(mn, "mnInsertCSS_Padding_TwoForTwo", "Two values for all paddings (top/bottom  und left/right)");
                        createMenuItem(mn, "mnInsertCSS_Padding_FourForFour", "Four values for all paddings (top,bottom,left,right)");
                        createMenuItem(mn, "mnInsertCSS_Padding_Top", "Padding-top");
                        createMenuItem(mn, "mnInsertCSS_Padding_Left", "Padding-left");
                        createMenuItem(mn, "mnInsertCSS_Padding_Bottom", "Padding-Bottom");
                        createMenuItem(mn, "mnInsertCSS_Padding_Right", "Padding-right");
                        mn = createMenuItem(mi, "mainInsertCSS_Margin", "Margin (Außenrand)");
                        createMenuItem(mn, "mnInsertCSS_Margin_OneForFour", "One value for all margins");
                        createMenuItem(mn, "mnInsertCSS_Margin_TwoForTwo", "Two values for all margins (top/bottom  und left/right)");
                        createMenuItem(mn, "mnInsertCSS_Margin_FourForFour", "Four values for all margins (top,bottom,left,right)");
                        createMenuItem(mn, "mnInsertCSS_Margin_Top", "Margin-top");
                        createMenuItem(mn, "mnInsertCSS_Margin_Left", "Margin-left");
                        createMenuItem(mn, "mnInsertCSS_Margin_Bottom", "Margin-Bottom");
                        createMenuItem(mn, "mnInsertCSS_Margin_Right", "Margin-right");

                        mi = createMenuItem(null, "mainCSS_Links", "Links");
                        mainMenu.Items.Add(mi);
                        createMenuItem(mi, "mnCSS_Links_NoneVisited", "None visited");
                        createMenuItem(mi, "mnCSS_Links_Visited", "Visited");
                        createMenuItem(mi, "mnCSS_Links_Activate", "Activate");
                        createMenuItem(mi, "mnCSS_Links_ThreeLinks", "All three types of links (separate)");
                        createMenuItem(mi, "mnCSS_Links_ThreeLinksTogether", "All three types of links (together)");

                        mi = createMenuItem(null, "mainCSS_Alignments", "Alignment");
                        mainMenu.Items.Add(mi);
                        mn = createMenuItem(mi, "mainCSS_HAlign", "Horizontal Alignment");
                        createMenuItem(mn, "mnCSS_HAlign_Left", "Left");
                        createMenuItem(mn, "mnCSS_HAlign_Center", "Center");
                        createMenuItem(mn, "mnCSS_HAlign_Right", "Right");
                        createMenuItem(mn, "mnCSS_HAlign_Justify", "Justify (Blocksatz)");

                        mn = createMenuItem(mi, "mainCSS_VAlign", "Vertical Alignment");
                        createMenuItem(mn, "mnCSS_VAlign_Baseline", "Baseline");
                        createMenuItem(mn, "mnCSS_VAlign_Sub", "Sub");
                        createMenuItem(mn, "mnCSS_VAlign_Sup", "Sup");
                        createMenuItem(mn, "mnCSS_VAlign_Texttop", "Text-top");
                        createMenuItem(mn, "mnCSS_VAlign_Textbottom", "Text-bottom");
                        createMenuItem(mn, "mnCSS_VAlign_Middle", "Middle");
                        createMenuItem(mn, "mnCSS_VAlign_Top", "Top");
                        createMenuItem(mn, "mnCSS_VAlign_Bottom", "Bottom");
                        createMenuItem(mn, "mnCSS_VAlign_Percentage", "Percentage");

                        // HTML5 menu of the CSS box: element selectors, text-level semantics,
                        // group selectors, transitions, animations, transforms and gradients.
                        mi = createMenuItem(null, "mainCSSHTML5", "HTML5");
                        mainMenu.Items.Add(mi);
                        mn = createMenuItem(mi, "mainCSSHTML5Sectors", "HTML5 sectors");
                        createMenuItem(mn, "mnInsertCSS_HTML5_Article", "Article selector");
                        createMenuItem(mn, "mnInsertCSS_HTML5_Header", "Header selector");
                        createMenuItem(mn, "mnInsertCSS_HTML5_Section", "Section selector");
                        createMenuItem(mn, "mnInsertCSS_HTML5_Nav", "Navigator selector");
                        createMenuItem(mn, "mnInsertCSS_HTML5_Aside", "ASide selector");
                        createMenuItem(mn, "mnInsertCSS_HTML5_Footer", "Footer selector");
                        mn.Items.Add(new Separator());
                        createMenuItem(mn, "mnInsertCSS_HTML5_Required", "Textbox Required");



                        // Each text-level entry maps in mn_Click to InsertCSS_HTML5_item with the
                        // lower-case tag name.
                        mn = createMenuItem(mi, "mainCSSHTML5_Auszeichungen", "text-level semantics");
                        createMenuItem(mn, "mnCSS_HTML5_Abbr", "Abbr");
                        createMenuItem(mn, "mnCSS_HTML5_B", "B (Firmennamen)");
                        createMenuItem(mn, "mnCSS_HTML5_Bdi", "Bdi");
                        createMenuItem(mn, "mnCSS_HTML5_Cite", "Cite");
                        createMenuItem(mn, "mnCSS_HTML5_Code", "Code");
                        createMenuItem(mn, "mnCSS_HTML5_DEL", "Del");
                        createMenuItem(mn, "mnCSS_HTML5_DL", "DL");
                        createMenuItem(mn, "mnCSS_HTML5_Dfn", "Dfn");
                        createMenuItem(mn, "mnCSS_HTML5_Em", "Em");
                        createMenuItem(mn, "mnCSS_HTML5_I", "I (Fachausdrücke)");
                        createMenuItem(mn, "mnCSS_HTML5_Ins", "Ins (del,s)");
                        createMenuItem(mn, "mnCSS_HTML5_Kdb", "Kdb (Keybord)");
                        createMenuItem(mn, "mnCSS_HTML5_Mark", "Mark");
                        createMenuItem(mn, "mnCSS_HTML5_Q", "Q (Zitat)");
                        createMenuItem(mn, "mnCSS_HTML5_S", "Struck through");
                        createMenuItem(mn, "mnCSS_HTML5_Samp", "Samp");
                        createMenuItem(mn, "mnCSS_HTML5_Small", "Small");
                        createMenuItem(mn, "mnCSS_HTML5_Strong", "Strong");
                        createMenuItem(mn, "mnCSS_HTML5_U", "U (wrong spelling)");
                        createMenuItem(mn, "mnCSS_HTML5_Var", "Var");
                        createMenuItem(mn, "mnCSS_HTML5_Wbr", "Wbr");
                        mn = createMenuItem(mi, "mainCSS_HTML5_Group_selectors", "group selectors");
                        createMenuItem(mn, "mnCSS_HTML5_Summary", "Summary");
                        createMenuItem(mn, "mnCSS_HTML5_Details", "Details");

                        // Transition entries pass only the timing-function keyword to the shared
                        // InsertCSS_HTML5_InsertTransition routine.
                        mn = createMenuItem(mi, "mainCSSHTML5_Transition", "Transition");
                        createMenuItem(mn, "mnCSS_HTML5_Transition_Ease", "ease");
                        createMenuItem(mn, "mnCSS_HTML5_Transition_Ease_In", "ease-in");
                        createMenuItem(mn, "mnCSS_HTML5_Transition_Ease_Out", "ease-out");
                        createMenuItem(mn, "mnCSS_HTML5_Transition_Ease_In_Out", "ease-in-out");

                        mn = createMenuItem(mi, "mainCSSHTML5Animation", "Animation");
                        createMenuItem(mn, "mnCSS_HTML5_AnimationBlock", "Animationsblock");
                        createMenuItem(mn, "mnCSS_HTML5_keyframesFromTo", "keyframes (from to)");
                        createMenuItem(mn, "mnCSS_HTML5_keyframesProzent", "keyframes (Prozent)");
                
                        // Transform entries each have their own routine, grouped by separators
                        // into rotate, translate, scale and skew.
                        mn = createMenuItem(mi, "mainCSSHTML5_Transform", "Transform");
                        createMenuItem(mn, "mnCSS_HTML5_Transform_Rotate", "rotate(12°)");
                
                        mn.Items.Add(new Separator());
                        createMenuItem(mn, "mnCSS_HTML5_Transform_TranslateX", "translateX(3px)");
                        createMenuItem(mn, "mnCSS_HTML5_Transform_TranslateY", "translateY(3px)");
                        createMenuItem(mn, "mnCSS_HTML5_Transform_TranslateXY", "translate(3px,4px)");
                
                        mn.Items.Add(new Separator());
                        createMenuItem(mn, "mnCSS_HTML5_Transform_ScaleX", "scaleX(2.76)");
                        createMenuItem(mn, "mnCSS_HTML5_Transform_ScaleY", "scaleY(2.76)");
                        createMenuItem(mn, "mnCSS_HTML5_Transform_ScaleXY", "scale(1.45,2.76)");
                
                        mn.Items.Add(new Separator());
                        createMenuItem(mn, "mnCSS_HTML5_Transform_SkewX", "skewX(1.55°)");
                        createMenuItem(mn, "mnCSS_HTML5_Transform_SkewY", "skewY(1.55°)");
                        createMenuItem(mn, "mnCSS_HTML5_Transform_SkewXY", "skewX(1.45°, 1.55°)");
                        mn.Items.Add(new Separator());

                        // Gradient entries each map to a fixed declaration string that mn_Click
                        // passes to InsertCSS_HTML5_Gradient.
                        mn = createMenuItem(mi, "mainCSSHTML5_Gradient", "Background-gradient");
                        smn = createMenuItem(mn, "mainCSSHTML5_Lin_Gradient", "Linear-gradient");
                        createMenuItem(smn, "mnCSS_HTML5_Lin_Gradient1", "linear gradient( to top, 0°)");
                        createMenuItem(smn, "mnCSS_HTML5_Lin_Gradient2", "linear gradient( to top right, 45°)");
                        createMenuItem(smn, "mnCSS_HTML5_Lin_Gradient3", "linear gradient( to right, 90°)");
                        createMenuItem(smn, "mnCSS_HTML5_Lin_Gradient4", "linear gradient( to bottom right, 135°)");
                        createMenuItem(smn, "mnCSS_HTML5_Lin_Gradient5", "linear gradient( to bottom, 90°)");
                        createMenuItem(smn, "mnCSS_HTML5_Lin_Gradient6", "linear gradient( to bottom left, 225°)");
                        createMenuItem(smn, "mnCSS_HTML5_Lin_Gradient7", "linear gradient( to left, 270°)");
                        createMenuItem(smn, "mnCSS_HTML5_Lin_Gradient8", "linear gradient( to top left, 315°)");
                        createMenuItem(smn, "mnCSS_HTML5_Lin_Gradient9", "linear gradient( 315°)");

                        smn = createMenuItem(mn, "mainCSSHTML5_Radial_Gradient", "Radial-gradient");
                        createMenuItem(smn, "mnCSS_HTML5_Radial_Gradient1", "radial-gradient(red, yellow, green)");
                        createMenuItem(smn, "mnCSS_HTML5_Radial_Gradient2", "radial-gradient(ellipse, red, yellow, green)");
                        createMenuItem(smn, "mnCSS_HTML5_Radial_Gradient3", "radial-gradient(circle, red, yellow, green)");

                        smn = createMenuItem(mn, "mainCSSHTML5_Size_Gradient", "Radial Size-gradient");
                        createMenuItem(smn, "mnCSS_HTML5_Size_Gradient1", "closest-side");
                        createMenuItem(smn, "mnCSS_HTML5_Size_Gradient2", "closest-corner");
                        createMenuItem(smn, "mnCSS_HTML5_Size_Gradient3", "farthest-side");
                        createMenuItem(smn, "mnCSS_HTML5_Size_Gradient4", "farthest-corner");
                        break;
                }
                // The menu docks top and the status row bottom; the editor is added last, so
                // LastChildFill gives it the remaining space and its own Dock value has no effect.
                DockPanel.SetDock(mainMenu, Dock.Top);
                DockPanel.SetDock(wrapPanel, Dock.Bottom);
                DockPanel.SetDock(editor, Dock.Top);
                // The adding order matters: with the status row added after the editor, the editor
                // would no longer be the filling last child.
                dockpanel.Children.Add(mainMenu);
                dockpanel.Children.Add(wrapPanel);
                dockpanel.Children.Add(editor);
                this.Children.Add(dockpanel);
            }
            else
            {
                // A KeinEditor box holds the bare TextBox as its only, filling child.
                this.Children.Add(editor);
            }
            // The id is set only here; active stays 0 until the editor first gets focus.
            this.id = id;

            // A fixed-width font keeps the space-based tab stops of the Tab handler lined up.
            editor.FontSize = 12;
            editor.FontFamily = new System.Windows.Media.FontFamily("Courier New");
            // The limit in effect after construction: 65534 * 5 = 327670 characters.
            editor.MaxLength = 65534 * 5;

            // Focus events maintain active, PreviewKeyDown turns Tab into spaces, and TextChanged
            // keeps the modell in step and autosaves.
            editor.LostFocus += new RoutedEventHandler(editor_LostFocus);
            editor.GotFocus += new RoutedEventHandler(editor_GotFocus);
            editor.PreviewKeyDown += new KeyEventHandler(editor_PreviewKeyDown);
            editor.TextChanged += new TextChangedEventHandler(editor_TextChanged);
            // Only boxes with status labels refresh line and column on each caret or selection
            // move.
            if (editorTyp != TextBoxTyp.KeinEditor)
                editor.SelectionChanged += (s, e) => setLineNummer();
        }

        /// <summary>
        /// Replaces the Tab key with spaces up to the next tab stop; running in PreviewKeyDown lets
        /// it mark the key handled before the TextBox, which accepts tabs, inserts a tab character.
        /// </summary>
        private void editor_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Only a bare Tab is taken over; Shift+Tab or Ctrl+Tab pass through unchanged.
            if (Keyboard.IsKeyDown(Key.Tab) && Keyboard.Modifiers == ModifierKeys.None)
            {
                e.Handled = true;
                int idx = editor.CaretIndex;
                int linestart;
                // zl is the one-based line number of the caret, and linestart becomes the
                // character index where that line begins.
                int zl = editor.GetLineIndexFromCharacterIndex(editor.CaretIndex) + 1;
                // A line lookup of -1 gives zl 0, and the column is then counted from the start of
                // the text.
                if (zl <= 0)
                {
                    linestart = 0;
                }
                else
                {
                    linestart = editor.GetCharacterIndexFromLineIndex(zl - 1);
                }
                // Zero-based column of the selection start within its line, clamped to 0.
                int spalte = editor.SelectionStart - linestart;
                if (spalte < 0)
                {
                    spalte = 0;
                }
                // Spaces needed to reach the next multiple of tabWidth: with width 4 and column 6
                // this is 4 - 6 % 4 = 2, landing on column 8; at column 8 a full 4 spaces are
                // inserted.
                int spaces = tabWidth - spalte % tabWidth;
                // The whole Text is rebuilt with the spaces inserted at the caret, which raises
                // TextChanged and so the autosave; selected text is not replaced.
                editor.Text = editor.Text.Insert(idx, new string(' ', spaces));
                // The caret is placed right after the inserted spaces so typing continues at the
                // new tab stop.
                editor.CaretIndex = idx + spaces;
                // Marks the modell modified, so this handler needs a box with a modell.
                Modified = true;
            }
        }

        /// <summary>
        /// Inserts sText plus a CRLF line break at the selection start and puts the caret back
        /// where it was, so with no selection it sits at the start of the inserted line.
        /// </summary>
        public void InsertZeile(string sText)
        {
            int idx = editor.CaretIndex;
            int selStart = editor.SelectionStart;
            // Rebuilding Text raises TextChanged, which copies the text to the modell and may
            // autosave.
            editor.Text = editor.Text.Insert(selStart, sText + "\r\n");
            editor.CaretIndex = idx;
            Modified = true;
        }

        /// <summary>
        /// Inserts sText at the selection start without a line break and leaves the caret in front
        /// of it, so the new text appears after the caret.
        /// </summary>
        public void InsertText(string sText)
        {
            int selStart = editor.SelectionStart;
            editor.Text = editor.Text.Insert(selStart, sText);
            editor.SelectionStart = selStart;
            Modified = true;
        }

        /// <summary>
        /// Shows the caret's one-based line number and one-based column in the status labels; it
        /// runs on every selection change of HTML and CSS boxes.
        /// </summary>
        public void setLineNummer()
        {
            int linestart;
            int idx = editor.CaretIndex;
            // The zero-based line index of the caret plus one gives the shown line number.
            int zl = editor.GetLineIndexFromCharacterIndex(idx) + 1;
            if (zl <= 0)
            {
                linestart = 0;
            }
            else
            {
                linestart = editor.GetCharacterIndexFromLineIndex(zl - 1);
            }
            lRowNr.Content = "Zl: " + zl;
            int spalte = editor.SelectionStart - linestart + 1;
            lColumnNr.Content = "Sp: " + spalte;
        }

        /// <summary>
        /// Clears active only if it still holds this box's id.
        /// </summary>
        void editor_LostFocus(object sender, RoutedEventArgs e)
        {
            if (active == id) active = 0;
        }

        /// <summary>
        /// Records this box as the active one while its editor has focus.
        /// </summary>
        void editor_GotFocus(object sender, RoutedEventArgs e)
        {
            active = this.id;
        }

        /// <summary>
        /// Rewrites the stylesheet link when the page is renamed: an href naming the old page's
        /// name part plus .css is replaced with the new page's name part plus .css.
        /// </summary>
        public void changeCSSFile(string oldHTMLFilename,string newHTMLFilename)
        {
            string pfad, cssOldfile, cssNewfile, sfx;
            // Only the name out parameter of each call is used; path and suffix are overwritten by
            // the second call and not read.
            Basis.getPathNameExt(oldHTMLFilename, out pfad, out cssOldfile, out sfx);
            Basis.getPathNameExt(newHTMLFilename, out pfad, out cssNewfile, out sfx);
            // The replacement runs only when the first match lies after position 0; a text without
            // such an href is left as it is and not marked modified.
            if (editor.Text.IndexOf("href=\"" + cssOldfile + ".css\"") > 0)
            {
                // Replace changes every occurrence: with name parts index and start, each
                // href="index.css" becomes href="start.css".
                editor.Text = editor.Text.Replace("href=\"" + cssOldfile + ".css\"", "href=\"" + cssNewfile + ".css\"");
                // Setting Text already raised TextChanged, which made the same two assignments;
                // these lines set them once more directly.
                modell.Modified = true;
                modell.EditText = editor.Text;
            }
        }

        /// <summary>
        /// Keeps the modell in step with every edit and, for a file that already exists on disk,
        /// saves at once and tells the browser what to show; a new, never-saved file is only marked
        /// modified.
        /// </summary>
        void editor_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (modell != null)
            {
                modell.Modified = true;
                modell.EditText = editor.Text;
                // The existence check means a document without a file on disk is not written by
                // each keystroke.
                if (System.IO.File.Exists(modell.Filename))
                {
                    // The suffix test runs on the lower-cased full name, so "Page.HTML" and
                    // "page.htm" both match, and so does "a.xhtml" because it ends in html.
                    string sfx = modell.Filename.ToLower();
                    modell.saveFile();
                    // HTML files are shown themselves, a CSS file shows the modell's Htmlfilename
                    // instead, and any other suffix is saved without a browser refresh.
                    if ((sfx.EndsWith("html") || sfx.EndsWith("htm")))
                    {
                        browser.setFile2Browser(modell.Filename);
                    }
                    else
                        if (sfx.EndsWith("css"))
                        {
                            // Die Webseite wird geändert
                        browser.setFile2Browser(modell.Htmlfilename);
                        }
                }
            }
        }

        public void update() { }

        /// <summary>
        /// Dispatches a menu click by the clicked item's Name: a flat run of independent if
        /// statements, each calling one HTML_Middleware routine with this box. Names without a
        /// branch do nothing, and names shared by several menu entries reach the same branch.
        /// </summary>
        void mn_Click(object sender, RoutedEventArgs e)
        {
            // e.Source is the item actually clicked, even when the event is seen on an enclosing
            // menu item.
            string sName = ((MenuItem)e.Source).Name.ToString();
            // Marking the event handled stops the bubbling Click from rerunning this handler on
            // each enclosing item, which would insert the snippet again.
            e.Handled = true;
            // 1. Basic pattern
            if (sName == "mnInsertHTML_Basic_XHTML_strict11") HTML_Middleware.InsertHTML_Basic_XHTML_strict11(this);
            if (sName=="mnInsertHTML_HTML5_strict11") HTML_Middleware.InsertHTML_HTML5_strict11(this);
            if (sName == "mnInsertHTML_Basic_XHTML") HTML_Middleware.InsertHTML_Basic_XHTML(this);
            if (sName == "mnInsertHTML_HTML4") HTML_Middleware.InsertHTML_HTML4(this);
            if (sName == "mnInsertHTML_Basic_Pur") HTML_Middleware.InsertHTML_Basic_Pur(this);
                        // Überschriften

            if (sName == "mnInsertHTML_Header1_6") { HTML_Middleware.InsertHTML_Header1_6(this); }
            if (sName == "mnInsertHTML_Paragraph") { HTML_Middleware.InsertHTML_Paragraph(this); }

            //---  Listen

            if (sName == "mnInsertHTML_UL") HTML_Middleware.InsertHTML_UL(this);
            if (sName == "mnInsertHTML_OL") HTML_Middleware.InsertHTML_OL(this);


            //---  Tabellen

            if (sName == "mnInsertHTML_Table") HTML_Middleware.InsertHTML_Table(this);
            if (sName == "mnInsertHTML_TR") HTML_Middleware.InsertHTML_TR(this);


            // sonstiges

            if (sName == "mnInsertHTML_HR") HTML_Middleware.InsertHTML_HR(this);
            if (sName == "mnInsertHTML_FontColor") HTML_Middleware.InsertCSS_FontColor(this);
            // Reached from the Basic html menu, the CSS > Colors submenu and the CSS box's Colors
            // menu alike.
            if (sName == "mnInsertHTML_CSS_ColorConstant") HTML_Middleware.InsertCSS_ColorConstant(this);
            if (sName == "mnInsertHTML_Comment") HTML_Middleware.InsertHTML_Comment(this);

            if (sName == "mnInsertHTML_EMailLink") HTML_Middleware.InsertHTML_EMailLink(this);
            if (sName == "mnInsertHTML_Link") HTML_Middleware.InsertHTML_Link(this);
            if (sName == "mnInsertHTML_Anchor") HTML_Middleware.InsertHTML_Anchor(this);
            // Image insertion asks for files here before calling the middleware: several files may
            // be picked, and InsertHTML_InsertImage is called once per file.
            if (sName == "mnInsertImages")
            {
                Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();

                // Set filter for file extension and default file extension 
                dlg.DefaultExt = ".XHTML";
                // The dialog opens in the folder kept in SingVar's LastPath.
                dlg.InitialDirectory = SingVar.getInstance().LastPath;
                // Five filter entries; the dialog starts on the first one, PNG, and the last one
                // lets any file through.
                dlg.Filter = "PNG-Files (*.png)|*.png"
                            + "|JPG-Files (*.jpg;*.jpeg)|*.jpg;*.jpeg"
                            + "|BMP-Files (*.bmp)|*.bmp"
                            + "|GIF-Files (*.gif)|*.gif"
                            + "|All files (*.*)|*.*";
                dlg.Multiselect = true;
                dlg.Title = "Open image file";
                bool? result = dlg.ShowDialog();
                // ShowDialog returns a nullable bool; only an explicit true from the OK button
                // proceeds, while cancel or closing does nothing.
                if (result == true)
                {

                    // The yes/no answer is asked once and applied to every selected file.
                    bool bWithCoord = Basis.readYesNo("Would you want, to insert optionals coords as link?", "Area Shapes");
                    // FileNames holds all picked files, so a single choice gives one insertion.
                    foreach (string filename in dlg.FileNames)
                    {
                        HTML_Middleware.InsertHTML_InsertImage(this, filename, bWithCoord);
                    }
                }
            }
            if (sName == "mnInsertImageCoords") HTML_Middleware.InsertImageCoords(this);
            if (sName == "mnImagesCoordsausSHWFile") HTML_Middleware.InsertImageCoordsFromSHWFile(this);
            if (sName == "mnInsertHTML_Font_Bold") HTML_Middleware.InsertHTML_Font_Bold(this);
            if (sName== "mnInsertHTML_Font_Italic") HTML_Middleware.InsertHTML_Font_Italic(this);
            if (sName== "mnInsertHTML_Font_Sup") HTML_Middleware.InsertHTML_Font_Sup(this);
            if (sName=="mnInsertHTML_Font_Sub") HTML_Middleware.InsertHTML_Font_Sub(this);
            // Each special-character entry hands a fixed numeric character reference to
            // InsertHTML_Font_Char.
            if (sName== "mnInsertHTML_Font_Char_Space") HTML_Middleware.InsertHTML_Font_Char(this, "&#x0020;");
            if (sName == "mnInsertHTML_Font_Char_Tab") HTML_Middleware.InsertHTML_Font_Char(this, "&#x0009;");
            if (sName == "mnInsertHTML_Font_Char_CR") HTML_Middleware.InsertHTML_Font_Char(this, "&#x000D;");
            if (sName == "mnInsertHTML_Font_Char_LF") HTML_Middleware.InsertHTML_Font_Char(this, "&#x000A;");
            if (sName == "mnInsertHTML_Font_Char_Blank") HTML_Middleware.InsertHTML_Font_Char(this, "&#160;");
            if (sName == "mnInsertHTML_Font_Char_Dash") HTML_Middleware.InsertHTML_Font_Char(this, "&#173;");
            if (sName == "mnInsertHTML_Font_Char_Copyright") HTML_Middleware.InsertHTML_Font_Char(this, "&#169;");
            if (sName == "mnInsertHTML_Font_Char_Copyright_R") HTML_Middleware.InsertHTML_Font_Char(this, "&#174;");
            if (sName == "mnInsertHTML_Font_Char_Trademark") HTML_Middleware.InsertHTML_Font_Char(this, "&#8482;");
            if (sName == "mnInsertHTML_Font_Char_LT") HTML_Middleware.InsertHTML_Font_Char(this, "&#60;");
            if (sName == "mnInsertHTML_Font_Char_GT") HTML_Middleware.InsertHTML_Font_Char(this, "&#62;");
            if (sName == "mnInsertHTML_Font_Char_LTLT") HTML_Middleware.InsertHTML_Font_Char(this, "&#171;");
            if (sName == "mnInsertHTML_Font_Char_GTGT") HTML_Middleware.InsertHTML_Font_Char(this, "&#187;");
            if (sName == "mnInsertHTML_Font_Char_Ampersand") HTML_Middleware.InsertHTML_Font_Char(this, "&#38;");


            // The German letters use the same scheme.
            if (sName == "mnInsertHTML_Font_Char_Ae") HTML_Middleware.InsertHTML_Font_Char(this, "&#196;");
            if (sName == "mnInsertHTML_Font_Char_Oe") HTML_Middleware.InsertHTML_Font_Char(this, "&#214;");
            if (sName == "mnInsertHTML_Font_Char_Ue") HTML_Middleware.InsertHTML_Font_Char(this, "&#220;");
            if (sName == "mnInsertHTML_Font_Char_ae") HTML_Middleware.InsertHTML_Font_Char(this, "&#228;");
            if (sName == "mnInsertHTML_Font_Char_oe") HTML_Middleware.InsertHTML_Font_Char(this, "&#246;");
            if (sName == "mnInsertHTML_Font_Char_ue") HTML_Middleware.InsertHTML_Font_Char(this, "&#252;");
            if (sName == "mnInsertHTML_Font_Char_ss") HTML_Middleware.InsertHTML_Font_Char(this, "&#223;");
            if (sName == "mnInsertHTML_CSSReferenzExtern") HTML_Middleware.InsertHTML_CSSReferenzExtern(this);
            if (sName == "mnInsertHTML_CSSReferenzLocal") HTML_Middleware.InsertHTML_CSSReferenzLocal(this);





            // Formulare
            if (sName == "mnInsertForm_Formrange1") HTML_Middleware.InsertForm_Formrange1(this);
            if (sName =="mnInsertForm_Formrange2") HTML_Middleware.InsertForm_Formrange2(this);
            if (sName == "mnInsertForm_FieldsetLegend") HTML_Middleware.InsertForm_FieldsetLegend(this);
            if (sName == "mnInsertForm_Label") HTML_Middleware.InsertForm_Label(this);
            if (sName== "mnInsertForm_Textfeld") HTML_Middleware.InsertForm_Textfeld1(this);
            if (sName== "mnInsertForm_Textfeld2") HTML_Middleware.InsertForm_Textfeld2(this);
            if (sName== "mnInsertForm_TextfeldPattern") HTML_Middleware.InsertForm_TextfeldPattern(this);
            if (sName== "mnInsertForm_Textarea") HTML_Middleware.InsertForm_Textarea(this);
            if (sName== "mnInsertForm_Hidden") HTML_Middleware.InsertForm_Hidden(this);
            if (sName== "mnInsertForm_CheckBox") HTML_Middleware.InsertForm_CheckBox(this);
            if (sName== "mnInsertForm_RadioButton") HTML_Middleware.InsertForm_RadioButton(this);
            if (sName == "mnInsertForm_ComboBox") HTML_Middleware.InsertForm_ComboBox(this);
            if (sName== "mnInsertForm_Password") HTML_Middleware.InsertForm_Password(this);

            // Events

            if (sName== "mnForm_Event_onClick") HTML_Middleware.InsertJavaScript_Event_onClick(this);
            // Form event entries are served by the InsertJavaScript event routines.
            if (sName== "mnForm_Event_onDblclick") HTML_Middleware.InsertJavaScript_onDblclick(this);
            if (sName == "mnForm_Event_onMouseDown") HTML_Middleware.InsertJavaScript_Event_onMouseDown(this);
            if (sName == "mnForm_Event_onMouseUp") HTML_Middleware.InsertJavaScript_Event_onMouseUp(this);
            if (sName == "mnForm_Event_onMouseOver") HTML_Middleware.InsertJavaScript_Event_onMouseOver(this);
            if (sName == "mnForm_Event_onMouseMove") HTML_Middleware.InsertJavaScript_Event_onMouseMove(this);
            if (sName == "mnForm_Event_onMouseOut") HTML_Middleware.InsertJavaScript_Event_onMouseOut(this);
            if (sName == "mnForm_Event_onFocus") HTML_Middleware.InsertJavaScript_Event_onFocus(this);
            if (sName == "mnForm_Event_onBlur") HTML_Middleware.InsertJavaScript_Event_onBlur(this);
            if (sName == "mnForm_Event_onKeypress") HTML_Middleware.InsertJavaScript_Event_onKeypress(this);
            if (sName == "mnForm_Event_onKeydown") HTML_Middleware.InsertJavaScript_Event_onKeydown(this);
            if (sName == "mnForm_Event_onKeypup") HTML_Middleware.InsertJavaScript_Event_onKeypup(this);
            if (sName == "mnForm_Event_onSubmit") HTML_Middleware.InsertJavaScript_Event_onSubmit(this);
            if (sName == "mnForm_Event_onReset") HTML_Middleware.InsertJavaScript_Event_onReset(this);
            if (sName == "mnForm_Event_onSelect") HTML_Middleware.InsertJavaScript_Event_onSelect(this);
            if (sName == "mnForm_Event_onChange") HTML_Middleware.InsertJavaScript_Event_onChange(this);
            // Button entries and the complete form sample.
            if (sName == "mnInsertForm_Submit") HTML_Middleware.InsertForm_Submit(this);
            if (sName == "mnInsertForm_Button") HTML_Middleware.InsertForm_Button(this);
            if (sName == "mnInsertForm_Reset") HTML_Middleware.InsertForm_Reset(this);
            if (sName == "mnInsertForm_SubmitFormAction") HTML_Middleware.InsertForm_SubmitFormAction(this);
            if (sName == "mnInsertForm_CompletSample") HTML_Middleware.InsertForm_CompletSample(this);



            //-------------------------------------------------------------
            // JAVA - Script


            if (sName == "mnJavaScript_InsertSector") HTML_Middleware.InsertJavaScript_InsertSector(this);
            if (sName == "mnJavaScript_Function") HTML_Middleware.InsertJavaScript_Function(this);
            if (sName == "mnJavaScript_Consolelog") HTML_Middleware.InsertJavaScript_Consolelog(this);
            // Short one-line snippets are passed as literal text to mnJavaScript_Insert; longer
            // ones have their own routine.
            if (sName == "mnJavaScript_Access_form0") HTML_Middleware.mnJavaScript_Insert(this, "  f=document.forms[0];");
            if (sName == "mnJavaScript_Access_formName") HTML_Middleware.mnJavaScript_Insert(this, "  f=form.theName1;");
            if (sName == "mnJavaScript_Access_textValue") HTML_Middleware.mnJavaScript_Insert(this, "  form.myTextbox.value;");
            if (sName == "mnJavaScript_Access_checkbox") HTML_Middleware.mnJavaScript_Insert(this, "   if (form.myChk.checked ) {\r\n}");
            // Radio buttons and multiple-selection combo boxes need more than one line and use
            // dedicated routines.
            if (sName == "mnJavaScript_Access_radiobutton") HTML_Middleware.mnJavaScript_AccessRadiobutton(this);
            if (sName == "mnJavaScript_Access_comboboxSingle") HTML_Middleware.mnJavaScript_Insert(this, "  index = form.myCombobox.selectedIndex;  // form.myCombobox.options[i].value");
            if (sName == "mnJavaScript_Access_comboboxMultiple") HTML_Middleware.JavaScript_Access_comboboxMultiple(this);

            if (sName == "mnJavaScript_Event_onload") HTML_Middleware.InsertJavaScript_Event_onload(this);
            if (sName == "mnJavaScript_Event_onUnload") HTML_Middleware.InsertJavaScript_Event_onUnload(this);
            if (sName== "mnJavaScript_Event_onClick") HTML_Middleware.InsertJavaScript_Event_onClick(this);
            if (sName == "mnJavaScript_Event_onDblclick") HTML_Middleware.InsertJavaScript_onDblclick(this);

            if (sName == "mnJavaScript_ajax_getElementById") HTML_Middleware.InsertJavaScript_ajax_getElementById(this);
            if (sName == "mnJavaScript_ajax_innerhtml") HTML_Middleware.InsertJavaScript_ajax_innerhtml(this);
            if (sName == "mnJavaScript_ajaxStructur") HTML_Middleware.InsertJavaScript_ajaxStructur(this);

            if (sName == "mnJavaScript_If") HTML_Middleware.InsertJavaScript_If(this);
            if (sName == "mnJavaScript_If_Else") HTML_Middleware.InsertJavaScript_If_Else(this);
            if (sName == "mnJavaScript_Dowhile") HTML_Middleware.InsertJavaScript_Dowhile(this);
            if (sName == "mnJavaScript_While") HTML_Middleware.InsertJavaScript_While(this);
            if (sName == "mnJavaScript_For") HTML_Middleware.InsertJavaScript_For(this);
            if (sName == "mnJavaScript_For_i") HTML_Middleware.InsertJavaScript_For_i(this);
            if (sName == "mnJavaScript_Switch") HTML_Middleware.InsertJavaScript_Switch(this);


            if (sName == "mnJavaScript_ParseInt") HTML_Middleware.InsertJavaScript_ParseInt(this);
            if (sName == "mnJavaScript_ParseFloat") HTML_Middleware.InsertJavaScript_ParseFloat(this);
            if (sName== "mnJavaScript_isNaN") HTML_Middleware.InsertJavaScript_isNaN(this);


            if (sName== "mnJavaScript_toExponential") HTML_Middleware.mnJavaScript_toExponential(this);
            if (sName== "mnJavaScript_toPrecision") HTML_Middleware.mnJavaScript_toPrecision(this);
            if (sName== "mnJavaScript_toFixed") HTML_Middleware.InsertJavaScript_toFixed(this);
            // One branch serves the three toString entries under String, Number and date methods.
            if (sName== "mnJavaScript_toString") HTML_Middleware.mnJavaScript_toString(this);
            if (sName== "mnJavaScript_komma2Point") HTML_Middleware.InsertJavaScript_komma2Point(this);
            // Math constants insert just the property name; the value appears only in the menu
            // title.
            if (sName== "mnJavaScript_E") HTML_Middleware.mnJavaScript_Insert(this, "Math.E");
            if (sName == "mnJavaScript_LN2") HTML_Middleware.mnJavaScript_Insert(this, "Math.LN2");
            if (sName== "mnJavaScript_Ln10") HTML_Middleware.mnJavaScript_Insert(this, "Math.LN10");
            if (sName == "mnJavaScript_Ln2e") HTML_Middleware.mnJavaScript_Insert(this, "Math.LOG2E");
            if (sName == "mnJavaScript_Log10E") HTML_Middleware.mnJavaScript_Insert(this, "Math.LOG10E");
            if (sName == "mnJavaScript_Pi") HTML_Middleware.mnJavaScript_Insert(this, "Math.PI");
            if (sName== "mnJavaScript_Sqrt1_2") HTML_Middleware.mnJavaScript_Insert(this, "Math.SQRT1_2");
            if (sName == "mnJavaScript_Sqrt2") HTML_Middleware.mnJavaScript_Insert(this, "Math.SQRT2");
            // Math method entries insert a sample call, several with a trailing line comment
            // showing the result.
            if (sName == "mnJavaScript_Abs") HTML_Middleware.mnJavaScript_Insert(this, "Math.abs(-3)");
            if (sName == "mnJavaScript_Acos") HTML_Middleware.mnJavaScript_Insert(this, "Math.acos(0.5) // radient");
            if (sName== "mnJavaScript_Asin") HTML_Middleware.mnJavaScript_Insert(this, "Math.asin(0.5) // radient");
            if (sName == "mnJavaScript_Atan") HTML_Middleware.mnJavaScript_Insert(this, "Math.atan(2) // radient");
            if (sName == "mnJavaScript_Atan2") HTML_Middleware.mnJavaScript_Insert(this, "Math.atan2(8,4) // radient");
            if (sName== "mnJavaScript_Ceil") HTML_Middleware.mnJavaScript_Insert(this, "Math.ceil(1.4); // result 2");
            if (sName == "mnJavaScript_Cos") HTML_Middleware.mnJavaScript_Insert(this, "Math.cos(3) // radient");
            if (sName == "mnJavaScript_Exp") HTML_Middleware.mnJavaScript_Insert(this, "Math.exp(1)");
            if (sName== "mnJavaScript_Floor") HTML_Middleware.mnJavaScript_Insert(this, "Math.floor(1.6); // result 1");
            if (sName == "mnJavaScript_Log") HTML_Middleware.mnJavaScript_Insert(this, "Math.log(2)  // =ln(2)");
            if (sName == "mnJavaScript_Max") HTML_Middleware.mnJavaScript_Insert(this, "Math.max(3,6,2)");
            if (sName == "mnJavaScript_Min") HTML_Middleware.mnJavaScript_Insert(this, "Math.min(3,6,2)");
            if (sName == "mnJavaScript_Pow") HTML_Middleware.mnJavaScript_Insert(this, "Math.pow(2,4); // result 16");
            // The two random snippets begin with "=", so they fit after a variable name typed at
            // the caret.
            if (sName == "mnJavaScript_Random1") HTML_Middleware.mnJavaScript_Insert(this, "=Math.random(); // result 0>=x<1");
            if (sName == "mnJavaScript_Random2") HTML_Middleware.mnJavaScript_Insert(this, "=Math.floor( Math.random()*10 );");
            if (sName== "mnJavaScript_Round") HTML_Middleware.mnJavaScript_Insert(this, "Math.round(2.5); // result = 3");
            if (sName == "mnJavaScript_Sin") HTML_Middleware.mnJavaScript_Insert(this, "Math.sin(3) // radient");
            if (sName == "mnJavaScript_Sqrt") HTML_Middleware.mnJavaScript_Insert(this, "Math.sqrt(2);");
            if (sName == "mnJavaScript_Tan") HTML_Middleware.mnJavaScript_Insert(this, "Math.tan(0.785);  // radient");
            if (sName == "mnJavaScript_Show_Popupwindow") HTML_Middleware.InsertJavaScript_Popupwindow(this);


            if (sName== "mnJavaScript_charAt") HTML_Middleware.mnJavaScript_charAt(this);
            if (sName== "mnJavaScript_charCodeAt") HTML_Middleware.mnJavaScript_charCodeAt(this);
            if (sName== "mnJavaScript_concat") HTML_Middleware.mnJavaScript_concat(this);
            if (sName == "mnJavaScript_fromCharCode") HTML_Middleware.mnJavaScript_fromCharCode(this);
            if (sName== "mnJavaScript_indexOf") HTML_Middleware.mnJavaScript_indexOf(this);
            if (sName== "mnJavaScript_lastIndexOf") HTML_Middleware.mnJavaScript_lastIndexOf(this);
            if (sName== "mnJavaScript_localeCompare") HTML_Middleware.mnJavaScript_localeCompare(this);
            if (sName== "mnJavaScript_match") HTML_Middleware.mnJavaScript_match(this);
            if (sName== "mnJavaScript_replace") HTML_Middleware.mnJavaScript_replace(this);
            if (sName== "mnJavaScript_search") HTML_Middleware.mnJavaScript_search(this);
            if (sName == "mnJavaScript_slice") HTML_Middleware.mnJavaScript_slice(this);
            if (sName == "mnJavaScript_split") HTML_Middleware.mnJavaScript_split(this);
            if (sName == "mnJavaScript_substr") HTML_Middleware.mnJavaScript_substr(this);
            if (sName == "mnJavaScript_substring") HTML_Middleware.mnJavaScript_substring(this);
            if (sName== "mnJavaScript_toLocaleLowerCase") HTML_Middleware.mnJavaScript_toLocaleLowerCase(this);
            if (sName== "mnJavaScript_toLocaleUpperCase") HTML_Middleware.mnJavaScript_toLocaleUpperCase(this);
            if (sName == "mnJavaScript_toLowerCase") HTML_Middleware.mnJavaScript_toLowerCase(this);
            if (sName== "mnJavaScript_toUpperCase") HTML_Middleware.mnJavaScript_toUpperCase(this);
            if (sName == "mnJavaScript_trim") HTML_Middleware.mnJavaScript_trim(this);
            if (sName == "mnJavaScript_valueOf") HTML_Middleware.mnJavaScript_valueOf(this);

            if (sName == "mnJavaScript_Arrays_createArray") HTML_Middleware.JavaScript_Arrays_createArray(this);
            if (sName== "mnJavaScript_Arrays_createMultidimArray") HTML_Middleware.JavaScript_Arrays_createMultidimArray(this);
            if (sName== "mnJavaScript_Arrays_pushArray") HTML_Middleware.JavaScript_Arrays_pushArray(this);
            if (sName== "mnJavaScript_Arrays_sliceArray") HTML_Middleware.JavaScript_Arrays_sliceArray(this);

            if (sName == "mnJavaScript_Class_createClass") HTML_Middleware.JavaScript_Class_createClass(this);
            if (sName== "mnJavaScript_Class_StaticAttribut") HTML_Middleware.JavaScript_Class_StaticAttribut(this);

            // Array method snippets start with a dot and are inserted right at the caret, after an
            // array name.
            if (sName == "mnJavaScript_Concat") HTML_Middleware.mnJavaScript_Insert(this, ".concat(\"abc\");  // joins two or more strings");
            if (sName == "mnJavaScript_IndexOf") HTML_Middleware.mnJavaScript_Insert(this, ".indexOf(\"abc\");  // search a item in the array, -1 not found");
            if (sName == "mnJavaScript_Join") HTML_Middleware.mnJavaScript_Insert(this, ".join();  // return all elements in a string");
            if (sName == "mnJavaScript_LastIndexOf") HTML_Middleware.mnJavaScript_Insert(this, ".lastIndexOf(); // search a item in the array from the end, -1 not found");
            if (sName == "mnJavaScript_Pop") HTML_Middleware.mnJavaScript_Insert(this, ".pop();  // remove the last element");
            if (sName == "mnJavaScript_Push") HTML_Middleware.mnJavaScript_Insert(this, ".push(\"abc\");  // add a element to the end");
            if (sName == "mnJavaScript_Reverse") HTML_Middleware.mnJavaScript_Insert(this, ".reverse();  // radient");
            if (sName == "mnJavaScript_Shift") HTML_Middleware.mnJavaScript_Insert(this, ".shift();  // remove the first element");
            if (sName == "mnJavaScript_Slice") HTML_Middleware.mnJavaScript_Insert(this, ".slice(1,3);  // return the 1. until 3. elements (0->n-1)");
            if (sName == "mnJavaScript_Sort") HTML_Middleware.mnJavaScript_Insert(this, ".sort();");
            if (sName == "mnJavaScript_Splice") HTML_Middleware.mnJavaScript_Insert(this, ".splice(2, 0, \"abc\", \"def\");  // add elements params: elements add, elements remove, new items ");
            if (sName== "mnJavaScript_Unshift") HTML_Middleware.mnJavaScript_Insert(this, ".unshift(\"abc\", \"def\");  // add new elements to the begin");

            // Date get methods insert only the call after a dot.
            if (sName == "mnJavaScript_GetDate") HTML_Middleware.mnJavaScript_Insert(this, ".getDate()");
            if (sName == "mnJavaScript_GetDay") HTML_Middleware.mnJavaScript_Insert(this, ".getDay()  // 0 -> 6");
            if (sName == "mnJavaScript_GetFullYear") HTML_Middleware.mnJavaScript_Insert(this, ".getFullYear()");
            if (sName == "mnJavaScript_GetHours") HTML_Middleware.mnJavaScript_Insert(this, ".getHours()");
            if (sName == "mnJavaScript_GetMilliseconds") HTML_Middleware.mnJavaScript_Insert(this, ".getMilliseconds()");
            if (sName == "mnJavaScript_GetMinutes") HTML_Middleware.mnJavaScript_Insert(this, ".getMinutes()");
            if (sName == "mnJavaScript_GetSeconds") HTML_Middleware.mnJavaScript_Insert(this, ".getSeconds()");
            if (sName == "mnJavaScript_GetTime") HTML_Middleware.mnJavaScript_Insert(this, ".getTime()");
            if (sName == "mnJavaScript_GetTimezoneOffset") HTML_Middleware.mnJavaScript_Insert(this, ".getTimezoneOffset()");
            if (sName == "mnJavaScript_GetUTCDate") HTML_Middleware.mnJavaScript_Insert(this, ".getUTCDate()");
            if (sName == "mnJavaScript_GetUTCDay") HTML_Middleware.mnJavaScript_Insert(this, ".getUTCDay()");
            if (sName == "mnJavaScript_GetUTCFullYear") HTML_Middleware.mnJavaScript_Insert(this, ".getUTCFullYear()");
            if (sName == "mnJavaScript_GetUTCHours") HTML_Middleware.mnJavaScript_Insert(this, ".getUTCHours()");
            if (sName == "mnJavaScript_GetUTCMilliseconds") HTML_Middleware.mnJavaScript_Insert(this, ".getUTCMilliseconds()");
            if (sName == "mnJavaScript_GetUTCMinutes") HTML_Middleware.mnJavaScript_Insert(this, ".getUTCMinutes()");
            if (sName == "mnJavaScript_GetUTCMonth") HTML_Middleware.mnJavaScript_Insert(this, ".getUTCMonth()");
            if (sName == "mnJavaScript_GetUTCSeconds") HTML_Middleware.mnJavaScript_Insert(this, ".getUTCSeconds()");
            if (sName == "mnJavaScript_GetYear") HTML_Middleware.mnJavaScript_Insert(this, ".getYear()");


            if (sName == "mnJavaScript_Parse") HTML_Middleware.mnJavaScript_Insert(this, ".parse(\"March 21, 2015\")");
            // Date set methods carry a sample argument.
            if (sName == "mnJavaScript_SetDate") HTML_Middleware.mnJavaScript_Insert(this, ".setDate(15) // set the day to 15");
            if (sName == "mnJavaScript_SetFullYear") HTML_Middleware.mnJavaScript_Insert(this, ".setFullYear(2015)");
            if (sName == "mnJavaScript_SetHours") HTML_Middleware.mnJavaScript_Insert(this, ".setHours(13);");
            if (sName == "mnJavaScript_SetMilliseconds") HTML_Middleware.mnJavaScript_Insert(this, ".setMilliseconds(23);");
            if (sName == "mnJavaScript_SetMinutes") HTML_Middleware.mnJavaScript_Insert(this, ".setMinutes(34);");
            if (sName == "mnJavaScript_setMonth") HTML_Middleware.mnJavaScript_Insert(this, ".setMonth(11);");
            if (sName == "mnJavaScript_setSeconds") HTML_Middleware.mnJavaScript_Insert(this, ".setSeconds()");
            if (sName == "mnJavaScript_setTime") HTML_Middleware.mnJavaScript_Insert(this, ".setTime(47);");
            if (sName == "mnJavaScript_setUTCDate") HTML_Middleware.mnJavaScript_Insert(this, ".setUTCDate(15) // set the day");
            if (sName == "mnJavaScript_setUTCFullYear") HTML_Middleware.mnJavaScript_Insert(this, ".setUTCFullYear(2017);");
            if (sName == "mnJavaScript_setUTCHours") HTML_Middleware.mnJavaScript_Insert(this, ".setUTCHours(11);");
            if (sName == "mnJavaScript_setUTCMilliseconds") HTML_Middleware.mnJavaScript_Insert(this, ".setUTCMilliseconds(115);");
            if (sName == "mnJavaScript_setUTCMinutes") HTML_Middleware.mnJavaScript_Insert(this, ".setUTCMinutes(14);");
            if (sName == "mnJavaScript_setUTCMonth") HTML_Middleware.mnJavaScript_Insert(this, ".setUTCMonth(7);");
            if (sName == "mnJavaScript_setUTCSeconds") HTML_Middleware.mnJavaScript_Insert(this, ".setUTCSeconds(26);");
            if (sName == "mnJavaScript_setYear") HTML_Middleware.mnJavaScript_Insert(this, ".setYear(2017);");
            if (sName == "mnJavaScript_toDateString") HTML_Middleware.mnJavaScript_Insert(this, ".toDateString();");
            if (sName == "mnJavaScript_toISOString") HTML_Middleware.mnJavaScript_Insert(this, ".toISOString();");
            if (sName == "mnJavaScript_toJSON") HTML_Middleware.mnJavaScript_Insert(this, ".toJSON();");
            if (sName == "mnJavaScript_toLocaleDateString") HTML_Middleware.mnJavaScript_Insert(this, ".toLocaleDateString();");
            if (sName == "mnJavaScript_toLocaleTimeString") HTML_Middleware.mnJavaScript_Insert(this, ".toLocaleTimeString();");
            if (sName == "mnJavaScript_toLocaleString") HTML_Middleware.mnJavaScript_Insert(this, ".toLocaleString();");
            if (sName == "mnJavaScript_toTimeString") HTML_Middleware.mnJavaScript_Insert(this, ".toTimeString();");
            if (sName == "mnJavaScript_toUTCString") HTML_Middleware.mnJavaScript_Insert(this, ".toUTCString();");
            if (sName == "mnJavaScript_UTC") HTML_Middleware.mnJavaScript_Insert(this, ".UTC()");

            //---------  PHP
            if (sName == "mnPHP_InsertPHP_Range") HTML_Middleware.InsertPHP_Range(this);
            if (sName== "mnPHP_InsertPHP_ISSET") HTML_Middleware.PHP_InsertPHP_isset(this);
            if (sName == "mnPHP_Isnumeric") HTML_Middleware.InsertPHP_Isnumeric(this);
            if (sName == "mnPHP_Intval") HTML_Middleware.InsertPHP_IntVal(this);

            if (sName == "mnPHP_Arrays_createArray") HTML_Middleware.InsertPHP_createArray(this);
            if (sName == "mnPHP_Arrays_createArrayWidthItems") HTML_Middleware.InsertPHP_createArrayWidthItems(this);
            if (sName == "mnPHP_Arrays_createMultidimArray") HTML_Middleware.InsertPHP_createMultidimArray(this);
            if (sName == "mnPHP_Arrays_pushArray") HTML_Middleware.InsertPHP_pushArray(this);
            if (sName == "mnPHP_Arrays_arrayLength") HTML_Middleware.InsertPHP_Arrays_arrayLength(this);
            if (sName == "mnPHP_Arrays_foreach") HTML_Middleware.InsertPHP_Arrays_foreach(this);

            if (sName== "mnPHP_echoText") HTML_Middleware.InsertPHP_echoText(this);
            if (sName== "mnPHP_echoStringAndVariable") HTML_Middleware.InsertPHP_echoStringAndVariable(this);

            if (sName == "mnPHP_echoStringAndVariable_withPoint") HTML_Middleware.InsertPHP_echoStringAndVariable_withPoint(this);


            //--- JSP

            if (sName== "mnJSP_InsertJSP_Directive_util") HTML_Middleware.InsertJSP_Directive(this, "import = \"java.util.* \"");
            // Each import entry passes its import attribute text to InsertJSP_Directive.
            if (sName == "mnJSP_InsertJSP_Directive_io") HTML_Middleware.InsertJSP_Directive(this, "import = \"java.io.* \"");
            if (sName == "mnJSP_InsertJSP_Directive_text") HTML_Middleware.InsertJSP_Directive(this, "import = \"java.text.* \"");
            if (sName == "mnJSP_InsertJSP_Directive_reflect") HTML_Middleware.InsertJSP_Directive(this, "import = \"java.lang.reflect.* \"");
            if (sName == "mnJSP_InsertJSP_Deklaration") HTML_Middleware.InsertJSP_Deklaration(this);
            if (sName == "mnJSP_InsertJSP_Scriptlet") HTML_Middleware.InsertJSP_Scriptlet(this);
            if (sName == "mnJSP_InsertJSP_Expression") HTML_Middleware.InsertJSP_Expression(this);
            if (sName == "mnJSP_InsertJSP_Comment") HTML_Middleware.InsertJSP_Comment(this);

            // JSON, number parsing, echo, date format and request parameter snippets.
            if (sName == "mnJSP_Json") HTML_Middleware.mnJSP_Json(this);
            if (sName == "mnJSP_getIntNumber") HTML_Middleware.InsertJSP_parseInt(this);
            if (sName == "mnJSP_getDoubleNumber") HTML_Middleware.InsertJSP_parseDouble(this);
            if (sName == "mnJSP_echoText") HTML_Middleware.InsertJSP_echoText(this);
            if (sName == "mnJSP_echoStringAndVariable") HTML_Middleware.InserJSP_echoStringAndVariable(this);
            if (sName== "mnJSP_SimpleDateFormat") HTML_Middleware.mnJSP_SimpleDateFormat(this);
            if (sName == "mnJSP_getParam") HTML_Middleware.InserJSP_getParam(this);
            if (sName == "mnJSP_getParams") HTML_Middleware.InserJSP_getParams(this);




            //------ HTML5
            // Semantische Elemente

            if (sName == "mnHTML5_Header") HTML_Middleware.InsertForm_HTML5_Header(this);
            // HTML5 sectioning elements of the HTML box.
            if (sName == "mnHTML5_Nav_Hori") HTML_Middleware.InsertForm_HTML5_Nav_Hori(this);
            if (sName == "mnHTML5_Nav_Verti") HTML_Middleware.InsertForm_HTML5_Nav_Verti(this);
            if (sName == "mnHTML5_Section") HTML_Middleware.InsertForm_HTML5_Section(this);
            if (sName == "mnHTML5_Aside") HTML_Middleware.InsertForm_HTML5_Aside(this);
            if (sName == "mnHTML5_Footer") HTML_Middleware.InsertForm_HTML5_Footer(this);
            if (sName == "mnHTML5_Article") HTML_Middleware.InsertForm_HTML5_Arcticle(this);



            // Text-level semantics elements, one routine each.
            if (sName == "mnHTML5_Abbr") HTML_Middleware.InsertForm_HTML5_Abbr(this);
            if (sName == "mnHTML5_B") HTML_Middleware.InsertForm_HTML5_B(this);
            if (sName == "mnHTML5_Bdi") HTML_Middleware.InsertForm_HTML5_Bdi(this);
            if (sName == "mnHTML5_Cite") HTML_Middleware.InsertForm_HTML5_Cite(this);
            if (sName == "mnHTML5_Code") HTML_Middleware.InsertForm_HTML5_Code(this);
            if (sName == "mnHTML5_DEL") HTML_Middleware.InsertForm_HTML5_Del(this);
            if (sName == "mnHTML5_DL") HTML_Middleware.InsertForm_HTML5_Dl(this);
            if (sName == "mnHTML5_Dfn") HTML_Middleware.InsertForm_HTML5_Dfn(this);
            if (sName == "mnHTML5_Em") HTML_Middleware.InsertForm_HTML5_Em(this);
            if (sName == "mnHTML5_I") HTML_Middleware.InsertForm_HTML5_I(this);
            if (sName == "mnHTML5_Ins") HTML_Middleware.InsertForm_HTML5_Ins(this);
            if (sName == "mnHTML5_Kdb") HTML_Middleware.InsertForm_HTML5_Kdb(this);
            if (sName == "mnHTML5_Mark") HTML_Middleware.InsertForm_HTML5_Mark(this);
            if (sName == "mnHTML5_Q") HTML_Middleware.InsertForm_HTML5_Q(this);
            if (sName == "mnHTML5_S") HTML_Middleware.InsertForm_HTML5_S(this);
            if (sName == "mnHTML5_Samp") HTML_Middleware.InsertForm_HTML5_Samp(this);
            if (sName == "mnHTML5_Small") HTML_Middleware.InsertForm_HTML5_Small(this);
            if (sName == "mnHTML5_Strong") HTML_Middleware.InsertForm_HTML5_Strong(this);
            if (sName == "mnHTML5_U") HTML_Middleware.InsertForm_HTML5_U(this);
            if (sName == "mnHTML5_Var") HTML_Middleware.InsertForm_HTML5_Var(this);
            if (sName == "mnHTML5_Wbr") HTML_Middleware.InsertForm_HTML5_Wbr(this);

            if (sName == "mnHTML5_Summary") HTML_Middleware.InsertForm_HTML5_Summary(this);
            if (sName == "mnHTML5_Details") HTML_Middleware.InsertForm_HTML5_Details(this);

            // Elements for specific content and the non-input form widgets.
            if (sName == "mnHTML5_Formelements_Figure") HTML_Middleware.InsertForm_HTML5_Figure(this);
            if (sName == "mnHTML5_Formelements_Progress") HTML_Middleware.InsertForm_HTML5_Progress(this);
            if (sName == "mnHTML5_Formelements_Meter") HTML_Middleware.InsertForm_HTML5_Meter(this);
            if (sName == "mnHTML5_Formelements_Datalist") HTML_Middleware.InsertForm_HTML5_Datalist(this);
            if (sName == "mnHTML5_Formelements_keygen") HTML_Middleware.InsertForm_HTML5_Keygen(this);
            if (sName == "mnHTML5_Formelements_Output") HTML_Middleware.InsertForm_HTML5_Output(this);


            // HTML5 input types.
            if (sName == "mnHTML5_Formelements_Tel") HTML_Middleware.InsertForm_HTML5_Tel(this);
            if (sName == "mnHTML5_Formelements_Search") HTML_Middleware.InsertForm_HTML5_Search(this);
            if (sName == "mnHTML5_Formelements_Url") HTML_Middleware.InsertForm_HTML5_Url(this);
            if (sName == "mnHTML5_Formelements_EMail") HTML_Middleware.InsertForm_HTML5_EMail(this);
            if (sName== "mnHTML5_Formelements_DateTime") HTML_Middleware.InsertForm_HTML5_Datetime(this);
            if (sName == "mnHTML5_Formelements_Date") HTML_Middleware.InsertForm_HTML5_Date(this);
            if (sName == "mnHTML5_Formelements_Month") HTML_Middleware.InsertForm_HTML5_Month(this);
            if (sName == "mnHTML5_Formelements_Week") HTML_Middleware.InsertForm_HTML5_Week(this);
            if (sName == "mnHTML5_Formelements_Time") HTML_Middleware.InsertForm_HTML5_Time(this);
            if (sName == "mnHTML5_Formelements_Datetime_local") HTML_Middleware.InsertForm_HTML5_Date_local(this);
            // Also reached from the Number entry of the Forms menu.
            if (sName == "mnHTML5_Formelements_Number") HTML_Middleware.InsertForm_HTML5_Number(this);
            if (sName == "mnHTML5_Formelements_Range1") HTML_Middleware.InsertForm_HTML5_Range1(this);
            if (sName== "mnHTML5_Formelements_Range2") HTML_Middleware.InsertForm_HTML5_Range2(this);
            if (sName == "mnHTML5_Formelements_Color") HTML_Middleware.InsertForm_HTML5_Color(this);


            // video
            if (sName == "mnHTML5_Video1") HTML_Middleware.InsertForm_HTML5_Video1(this);
            // Video entries, followed by the audio entries.
            if (sName == "mnHTML5_Video2") HTML_Middleware.InsertForm_HTML5_Video2(this);
            if (sName == "mnHTML5_Video3") HTML_Middleware.InsertForm_HTML5_Video3(this);


            // audio
            if (sName == "mnHTML5_Audio1") HTML_Middleware.InsertForm_HTML5_Audio1(this);
            if (sName == "mnHTML5_Audio2") HTML_Middleware.InsertForm_HTML5_Audio2(this);



            // canvas
            if (sName == "mnHTML5_Canvas_Canvas_Element") HTML_Middleware.InsertForm_HTML5_Canvas(this);
            // Canvas entries, one routine each.
            if (sName== "mnHTML5_Canvas_GameLoop1") HTML_Middleware.HTML5_Canvas_GameLoop1(this);
            if (sName == "mnHTML5_Canvas_GameLoop2") HTML_Middleware.HTML5_Canvas_GameLoop2(this);
            if (sName == "mnHTML5_Canvas_GameLoop3") HTML_Middleware.HTML5_Canvas_GameLoop3(this);
            if (sName == "mnHTML5_Canvas_Line1") HTML_Middleware.HTML5_Canvas_Line1(this);
            if (sName== "mnHTML5_Canvas_Line2") HTML_Middleware.HTML5_Canvas_Line2(this);
            if (sName == "mnHTML5_Canvas_Rect") HTML_Middleware.HTML5_Canvas_Rect(this);
            if (sName == "mnHTML5_Canvas_StrokeRect") HTML_Middleware.HTML5_Canvas_StrokeRect(this);
            if (sName == "mnHTML5_Canvas_FillRect") HTML_Middleware.HTML5_Canvas_FillRect(this);
            if (sName == "mnHTML5_Canvas_ClearRect") HTML_Middleware.HTML5_Canvas_ClearRect(this);
            if (sName== "mnHTML5_Canvas_Arc") HTML_Middleware.HTML5_Canvas_Arc(this);
            if (sName== "mnHTML5_Canvas_FillArc") HTML_Middleware.HTML5_Canvas_FillArc(this);
            if (sName == "mnHTML5_Canvas_StrokeText") HTML_Middleware.HTML5_Canvas_StrokeText(this);
            if (sName == "mnHTML5_Canvas_FillText") HTML_Middleware.HTML5_Canvas_FillText(this);
            if (sName == "mnHTML5_Canvas_BezierCurveTo") HTML_Middleware.HTML5_Canvas_BezierCurveTo(this);
            if (sName== "mnHTML5_Canvas_DrawImage") HTML_Middleware.HTML5_Canvas_DrawImage(this);


            if (sName == "mnHTML5_Canvas_Drawmarker1") HTML_Middleware.HTML5_Canvas_Drawmarker1(this);
            if (sName == "mnHTML5_Canvas_Drawmarker2") HTML_Middleware.HTML5_Canvas_Drawmarker2(this);


            // CSS



            if (sName == "mnInsertCSS_Body") HTML_Middleware.InsertCSS_Body(this);
            // Both the CSS box's "mnInsertCSS" and the HTML box's "mnInsertCSS_xx" insert the
            // empty selector.
            if (sName == "mnInsertCSS" || sName == "mnInsertCSS_xx") HTML_Middleware.InsertCSS(this);
            if (sName == "mnInsertCSS_H2") HTML_Middleware.InsertCSS_H2(this);
            if (sName== "mnInsertCSS_PositionAbsolute") HTML_Middleware.InsertCSS_PositionAbsolute(this);
            if (sName== "mnInsertCSS_PositionRelativ") HTML_Middleware.InsertCSS_PositionRelativ(this);
            if (sName== "mnInsertCSS_Multidefinition") HTML_Middleware.InsertCSS_Multidefinition(this);
            if (sName== "mnInsertCSS_SelektorenBehind") HTML_Middleware.InsertCSS_SelektorenBehind(this);
            if (sName== "mnInsertCSS_SelektorenTopDown") HTML_Middleware.InsertCSS_SelektorenTopDown(this);
            if (sName== "mnInsertCSS_LeftRightSelektor") HTML_Middleware.InsertCSS_LeftRightSelektor(this);





            // mnInsert_CSSBlock_H2 calls the same InsertCSS_H2 as mnInsertCSS_H2 above.
            if (sName == "mnInsert_CSSBlock_H2") HTML_Middleware.InsertCSS_H2(this);
            if (sName == "mnInsert_CSSBlock_OL") HTML_Middleware.InsertCSS_OL(this);
            if (sName == "mnInsert_CSSBlock_UL") HTML_Middleware.InsertCSS_UL(this);
            if (sName == "mnInsert_CSSBlock_TH") HTML_Middleware.InsertCSS_TH(this);
            if (sName == "mnInsert_CSSBlock_TD") HTML_Middleware.InsertCSS_TD(this);
            // The scrolling entry appears under both boxes' CSS menus and calls
            // InsertHTML_Scrolling.
            if (sName== "mnInsert_HTMLBlock_Scrolling") HTML_Middleware.InsertHTML_Scrolling(this);




            // Hintergrund
            if (sName== "mnInsertCSS_background_image") HTML_Middleware.InsertCSS_background_image(this);
            if (sName == "mnInsertCSS_Body_backgroundrepeat") HTML_Middleware.InsertCSS_Body_backgroundrepeat(this);
            if (sName== "mnInsertCSS_Bodybackgroundattachment") HTML_Middleware.InsertCSS_Bodybackgroundattachment(this);
            if (sName== "mnInsertCSS_Body_backgroundposition") HTML_Middleware.InsertCSS_Body_backgroundposition(this);
            // Farben
            if (sName== "mainCSS_Colors") HTML_Middleware.InsertCSS_background_image(this);
            // The colour dialog entry shares InsertCSS_FontColor with mnInsertHTML_FontColor and
            // mnInsertCSS_FontColor.
            if (sName== "mnInsertCSS_Farbe") HTML_Middleware.InsertCSS_FontColor(this);
            if (sName == "mnInsert_CSS_Backgroundcolor") HTML_Middleware.InsertCSS_BackgroundColor(this);
            // Schriften
            if (sName == "mnInsertCSS_Schrift12em") HTML_Middleware.InsertCSS_FontSize_12em(this);
            if (sName == "mnInsertCSS_FontColor") HTML_Middleware.InsertCSS_FontColor(this);
            if (sName == "mnInsertCSS_FontWeight") HTML_Middleware.InsertCSS_FontWeight(this);
            // font-type
            if (sName== "mnInsertCSS_VerdanaArialHelveticaSwiss") HTML_Middleware.InsertCSS_Fonttyp_Verdana(this);
            if (sName == "mnInsertCSS_CourierNew") HTML_Middleware.InsertCSS_Fonttyp_CourierNew(this);
            if (sName == "mnInsertCSS_Monospace") HTML_Middleware.InsertCSS_Fonttyp_Monospace(this);
            // relative Schrifthöhe
            if (sName== "mnInsertCSS_SmallestFont") HTML_Middleware.InsertCSS_SmallestFont(this);
            if (sName== "mnInsertCSS_SmallerFont") HTML_Middleware.InsertCSS_SmallerFont(this);
            if (sName == "mnInsertCSS_BiggerFont") HTML_Middleware.InsertCSS_BiggerFont(this);
            if (sName == "mnInsertCSS_BigFont") HTML_Middleware.InsertCSS_BigFont(this);
            if (sName == "mnInsertCSS_FontSize_15Em2") HTML_Middleware.InsertCSS_FontSize_15Em(this);
            if (sName == "mnInsertCSS_Bigger_Percentage") HTML_Middleware.InsertCSS_Bigger_Percentage(this);
            // Wortabstand
            if (sName == "mnInsertCSS_WordSpacing") HTML_Middleware.InsertCSS_WordSpacing(this);
            // Buchstabenabstad
            if (sName == "mnInsertCSS_LetterSpacing") HTML_Middleware.InsertCSS_LetterSpacing(this);
            // Text - Decoration
            if (sName == "mnInsertCSS_Textdecoration_None") HTML_Middleware.InsertCSS_Textdecoration_None(this);
            if (sName== "mnInsertCSS_Textdecoration_Underline") HTML_Middleware.InsertCSS_Textdecoration_Underline(this);
            if (sName == "mnInsertCSS_Textdecoration_Overline") HTML_Middleware.InsertCSS_Textdecoration_Overline(this);
            if (sName == "mnInsertCSS_Textdecoration_Linethrough") HTML_Middleware.InsertCSS_Textdecoration_Linethrough(this);
            if (sName == "mnInsertCSS_Textdecoration_Blinkend") HTML_Middleware.InsertCSS_Textdecoration_blink(this);
            if (sName == "mnInsertCSS_Textdecoration_Italic") HTML_Middleware.InsertCSS_Textdecoration_Italic(this);
            // Text - Transform
            if (sName== "mnInsertCSS_Texttransform_None") HTML_Middleware.InsertCSS_TextTransform_none(this);
            if (sName== "mnInsertCSS_Texttransform_Uppercase") HTML_Middleware.InsertCSS_TextTransform_uppercase(this);
            if (sName== "mnInsertCSS_Texttransform_Lowercase") HTML_Middleware.InsertCSS_TextTransform_lowercase(this);
            if (sName== "mnInsertCSS_Texttransform_Capitalize") HTML_Middleware.InsertCSS_TextTransform_capitalize(this);
            // Text - Indent
            if (sName == "mnInsertCSS_Text_Indent") HTML_Middleware.InsertCSS_Text_Indent(this);
            // Listing
            if (sName == "mnCSS_Lists_UL_None") HTML_Middleware.InsertCSS_UL_liste_None(this);
            if (sName== "mnCSS_Lists_UL_Circle") HTML_Middleware.InsertCSS_UL_Liste_circle(this);
            if (sName== "mnCSS_Lists_UL_Square") HTML_Middleware.InsertCSS_UL_Liste_square(this);
            if (sName == "mnCSS_Lists_UL_Disc") HTML_Middleware.InsertCSS_UL_Liste_disc(this);


            if (sName== "mnCSS_Lists_OL_None") HTML_Middleware.InsertCSS_OL_Liste_None(this);
            if (sName== "mnCSS_Lists_OL_Decimal") HTML_Middleware.InsertCSS_OL_Liste_decimal(this);
            if (sName == "mnCSS_Lists_OL_Decimalleadingzero") HTML_Middleware.InsertCSS_OL_Liste_decimalleadingzero(this);
            if (sName == "mnCSS_Lists_OL_Lowerroman") HTML_Middleware.InsertCSS_OL_Liste_lowerroman(this);
            if (sName == "mnCSS_Lists_OL_Upperroman") HTML_Middleware.InsertCSS_OL_Liste_upperroman(this);
            if (sName== "mnCSS_Lists_OL_Lowergreek") HTML_Middleware.InsertCSS_OL_Liste_lowergreek(this);
            if (sName == "mnCSS_Lists_OL_Lowerlatin") HTML_Middleware.InsertCSS_OL_Liste_lowerlatin(this);
            if (sName== "mnCSS_Lists_OL_Upperlatin") HTML_Middleware.InsertCSS_OL_Liste_Upperlatin(this);

            if (sName== "mnCSS_Lists_Inside") HTML_Middleware.InsertCSS_ListStylePosition_inside(this);
            if (sName == "mnCSS_Lists_Outside") HTML_Middleware.InsertCSS_ListStylePosition_outside(this);

            // Tabellen
            if (sName == "mnInsertCSS_TR") HTML_Middleware.InsertCSS_BlockTR(this);
            // Table rule entries.
            if (sName == "mnInsertCSS_TH") HTML_Middleware.InsertCSS_BlockTH(this);
            if (sName == "mnInsertCSS_TD") HTML_Middleware.InsertCSS_BlockTD(this);
            if (sName == "mnInsertCSS_Table_th_td_Border") HTML_Middleware.InsertCSS_Table_th_td_Border(this);
            // Umrandung
            if (sName == "mnInsertCSS_BorderColor") HTML_Middleware.InsertCSS_Bordercolor(this);
            if (sName == "mnInsertCSS_Border_None") HTML_Middleware.InsertCSS_Border_None(this);
            if (sName == "mnInsertCSS_Border_Hidden") HTML_Middleware.InsertCSS_Border_Hidden(this);
            if (sName== "mnInsertCSS_Border_Dotted") HTML_Middleware.InsertCSS_Border_Dotted(this);
            if (sName== "mnInsertCSS_Border_Dashed") HTML_Middleware.InsertCSS_Border_Dashed(this);
            if (sName== "mnInsertCSS_Border_Solid") HTML_Middleware.InsertCSS_Border_Solid(this);
            if (sName== "mnInsertCSS_Border_Double") HTML_Middleware.InsertCSS_Border_Double(this);
            if (sName == "mnInsertCSS_Border_Groove") HTML_Middleware.InsertCSS_Border_Groove(this);
            if (sName== "mnInsertCSS_Border_Ridge") HTML_Middleware.InsertCSS_Border_Ridge(this);
            if (sName == "mnInsertCSS_Border_Inset") HTML_Middleware.InsertCSS_Border_Inset(this);
            if (sName == "mnInsertCSS_Border_Outset") HTML_Middleware.InsertCSS_Border_Outset(this);
            if (sName == "mnInsertCSS_BorderWidth") HTML_Middleware.InsertCSS_BorderWidth(this);
            // Innenabstand (Padding)
            if (sName == "mnInsertCSS_Padding_OneForFour") HTML_Middleware.InsertCSS_PaddingOneForfour(this);
            if (sName== "mnInsertCSS_Padding_TwoForTwo") HTML_Middleware.InsertCSS_PaddingTwoForTwo(this);
            if (sName== "mnInsertCSS_Padding_FourForFour") HTML_Middleware.InsertCSS_PaddingFourForFour(this);
            if (sName == "mnInsertCSS_Padding_Top") HTML_Middleware.InsertCSS_PaddingTop(this);
            if (sName == "mnInsertCSS_Padding_Left") HTML_Middleware.InsertCSS_PaddingLeft(this);
            if (sName == "mnInsertCSS_Padding_Bottom") HTML_Middleware.InsertCSS_PaddingBottom(this);
            if (sName == "mnInsertCSS_Padding_Right") HTML_Middleware.InsertCSS_Paddingright(this);
            // Außenabstand (Margin)
            if (sName == "mnInsertCSS_Margin_OneForFour") HTML_Middleware.InsertCSS_MarginOneForFour(this);
            if (sName== "mnInsertCSS_Margin_TwoForTwo") HTML_Middleware.InsertCSS_MarginTwoForTwo(this);
            if (sName== "mnInsertCSS_Margin_FourForFour") HTML_Middleware.InsertCSS_MarginFourForFour(this);
            if (sName == "mnInsertCSS_Margin_Top") HTML_Middleware.InsertCSS_MarginTop(this);
            if (sName == "mnInsertCSS_Margin_Left") HTML_Middleware.InsertCSS_MarginLeft(this);
            if (sName == "mnInsertCSS_Margin_Bottom") HTML_Middleware.InsertCSS_MarginBottom(this);
            if (sName == "mnInsertCSS_Margin_Right") HTML_Middleware.InsertCSS_MarginRight(this);
            // Links-Format
            if (sName== "mnCSS_Links_NoneVisited") HTML_Middleware.InsertCSS_Links_NoneVisited(this);
            if (sName == "mnCSS_Links_Visited") HTML_Middleware.InsertCSS_Links_Visited(this);
            if (sName== "mnCSS_Links_Activate") HTML_Middleware.InsertCSS_Links_Activate(this);
            if (sName== "mnCSS_Links_ThreeLinks") HTML_Middleware.InsertCSS_Links_ThreeLinks(this);
            if (sName== "mnCSS_Links_ThreeLinksTogether") HTML_Middleware.InsertCSS_Links_ThreeLinksTogether(this);
            // Horizontal - Alignment
            if (sName == "mnCSS_HAlign_Left") HTML_Middleware.InsertCSS_Textalign_left(this);
            if (sName== "mnCSS_HAlign_Center") HTML_Middleware.InsertCSS_Textalign_center(this);
            if (sName== "mnCSS_HAlign_Right") HTML_Middleware.InsertCSS_Textalign_right(this);
            if (sName == "mnCSS_HAlign_Justify") HTML_Middleware.InsertCSS_Textalign_justify(this);
            // Vertikal - Alignment
            if (sName == "mnCSS_VAlign_Baseline") HTML_Middleware.InsertCSS_Valign_baseline(this);
            if (sName== "mnCSS_VAlign_Sub") HTML_Middleware.InsertCSS_Valign_Sub(this);
            if (sName== "mnCSS_VAlign_Sup") HTML_Middleware.InsertCSS_Valign_Super(this);
            if (sName == "mnCSS_VAlign_Sub03em") HTML_Middleware.InsertCSS_Valign_Sub03em(this);
            if (sName == "mnCSS_VAlign_Sup03em") HTML_Middleware.InsertCSS_VAlign_Sup03em(this);
            if (sName == "mnCSS_VAlign_Texttop") HTML_Middleware.InsertCSS_Valign_texttop(this);
            if (sName == "mnCSS_VAlign_Textbottom") HTML_Middleware.InsertCSS_Valign_textbottom(this);
            if (sName== "mnCSS_VAlign_Middle") HTML_Middleware.InsertCSS_Valign_middle(this);
            if (sName == "mnCSS_VAlign_Top") HTML_Middleware.InsertCSS_Valign_top(this);
            if (sName == "mnCSS_VAlign_Bottom") HTML_Middleware.InsertCSS_Valign_bottom(this);
            if (sName== "mnCSS_VAlign_Percentage") HTML_Middleware.InsertCSS_Valign_percentage(this);
            // The fieldset/legend branch serves both boxes.
            if (sName == "mnCSS_FieldsetLegend") HTML_Middleware.InsertCSS_FieldsetLegend(this);
            // These two branches test names starting with "main", the input:required and
            // input:invalid leaves.
            if (sName == "mainInsertCSS_Input_required") HTML_Middleware.InsertCSS_Input_required(this);
            if (sName == "mainInsertCSS_Input_invalid") HTML_Middleware.InsertCSS_Input_invalid(this);
            // Flexbox container and child properties.
            if (sName == "mnInsertCSS_FlexLayout_DisplayFlex") HTML_Middleware.InsertCSS__DisplayFlex(this);
            if (sName == "mnInsertCSS_FlexLayout_Direction") HTML_Middleware.InsertCSS_FlexLayout_Direction(this);
            if (sName == "mnInsertCSS_FlexLayout_Wrap") HTML_Middleware.InsertCSS_FlexLayout_Wrap(this);
            if (sName == "mnInsertCSS_FlexLayout_justify_content") HTML_Middleware.InsertCSS_FlexLayout_justify_content(this);
            if (sName == "mnInsertCSS_FlexLayout_align_items") HTML_Middleware.InsertCSS_FlexLayout_align_items(this);
            if (sName == "mnInsertCSS_FlexLayout_align_content") HTML_Middleware.InsertCSS_FlexLayout_align_content(this);
            if (sName == "mnInsertCSS_FlexLayout_flex_basis") HTML_Middleware.InsertCSS_FlexLayout_flex_basis(this);
            if (sName == "mnInsertCSS_FlexLayout_flex_grow") HTML_Middleware.InsertCSS_FlexLayout_flex_grow(this);
            if (sName == "mnInsertCSS_FlexLayout_flex_shrink") HTML_Middleware.InsertCSS_FlexLayout_flex_shrink(this);
            if (sName == "mnInsertCSS_FlexLayout_align_self") HTML_Middleware.InsertCSS_mnInsertCSS_FlexLayout_align_self(this);
            // HTML5 element selectors of the CSS box.
            if (sName == "mnInsertCSS_HTML5_Header") HTML_Middleware.InsertCSS_HTML5_Header(this);
            if (sName == "mnInsertCSS_HTML5_Nav") HTML_Middleware.InsertCSS_HTML5_Nav(this);
            if (sName == "mnInsertCSS_HTML5_Section") HTML_Middleware.InsertCSS_HTML5_Section(this);
            if (sName == "mnInsertCSS_HTML5_Aside") HTML_Middleware.InsertCSS_HTML5_Aside(this);
            if (sName == "mnInsertCSS_HTML5_Footer") HTML_Middleware.InsertCSS_HTML5_Footer(this);
            if (sName == "mnInsertCSS_HTML5_Article") HTML_Middleware.InsertCSS_HTML5_Article(this);
            if (sName == "mnInsertCSS_HTML5_Required") HTML_Middleware.InsertCSS_HTML5_Required(this);
            // Text-level entries pass the tag name; the Kdb entry passes kbd.
            if (sName == "mnCSS_HTML5_Abbr") HTML_Middleware.InsertCSS_HTML5_item(this, "abbr");
            if (sName == "mnCSS_HTML5_B") HTML_Middleware.InsertCSS_HTML5_item(this, "b");
            if (sName == "mnCSS_HTML5_Bdi") HTML_Middleware.InsertCSS_HTML5_item(this, "bdi");
            if (sName == "mnCSS_HTML5_Cite") HTML_Middleware.InsertCSS_HTML5_item(this, "cite");
            if (sName == "mnCSS_HTML5_Code") HTML_Middleware.InsertCSS_HTML5_item(this, "code");
            if (sName == "mnCSS_HTML5_DEL") HTML_Middleware.InsertCSS_HTML5_item(this, "del");
            if (sName == "mnCSS_HTML5_DL") HTML_Middleware.InsertCSS_HTML5_item(this, "dl");
            if (sName == "mnCSS_HTML5_Dfn") HTML_Middleware.InsertCSS_HTML5_item(this, "dfn");

            if (sName == "mnCSS_HTML5_Em") HTML_Middleware.InsertCSS_HTML5_item(this, "em");
            if (sName == "mnCSS_HTML5_I") HTML_Middleware.InsertCSS_HTML5_item(this, "i");
            if (sName == "mnCSS_HTML5_Ins") HTML_Middleware.InsertCSS_HTML5_item(this, "ins");
            if (sName == "mnCSS_HTML5_Kdb") HTML_Middleware.InsertCSS_HTML5_item(this, "kbd");
            if (sName == "mnCSS_HTML5_Mark") HTML_Middleware.InsertCSS_HTML5_item(this, "mark");
            if (sName == "mnCSS_HTML5_Q") HTML_Middleware.InsertCSS_HTML5_item(this, "q");
            if (sName == "mnCSS_HTML5_S") HTML_Middleware.InsertCSS_HTML5_item(this, "s");
            if (sName == "mnCSS_HTML5_Samp") HTML_Middleware.InsertCSS_HTML5_item(this, "samp");
            if (sName == "mnCSS_HTML5_Small") HTML_Middleware.InsertCSS_HTML5_item(this, "small");
            if (sName == "mnCSS_HTML5_Strong") HTML_Middleware.InsertCSS_HTML5_item(this, "strong");
            if (sName == "mnCSS_HTML5_U") HTML_Middleware.InsertCSS_HTML5_item(this, "u");
            if (sName == "mnCSS_HTML5_Var") HTML_Middleware.InsertCSS_HTML5_item(this, "var");
            if (sName == "mnCSS_HTML5_Wbr") HTML_Middleware.InsertCSS_HTML5_item(this, "wbr");
            if (sName == "mnCSS_HTML5_Summary") HTML_Middleware.InsertCSS_HTML5_item(this, "summary");
            if (sName == "mnCSS_HTML5_Details") HTML_Middleware.InsertCSS_HTML5_item(this, "details");
            // Transition entries pass only the timing-function keyword.
            if (sName == "mnCSS_HTML5_Transition_Ease") HTML_Middleware.InsertCSS_HTML5_InsertTransition(this, "ease");
            if (sName == "mnCSS_HTML5_Transition_Ease_In") HTML_Middleware.InsertCSS_HTML5_InsertTransition(this, "ease-in");
            if (sName == "mnCSS_HTML5_Transition_Ease_Out") HTML_Middleware.InsertCSS_HTML5_InsertTransition(this, "ease-out");
            if (sName == "mnCSS_HTML5_Transition_Ease_In_Out") HTML_Middleware.InsertCSS_HTML5_InsertTransition(this, "ease-in-out");

            // Animation block and keyframes.
            if (sName == "mnCSS_HTML5_AnimationBlock") HTML_Middleware.InsertCSS_HTML5_InsertAnimationBlock(this);
            if (sName == "mnCSS_HTML5_keyframesFromTo") HTML_Middleware.InsertCSS_HTML5_InsertkeyframesFromTo(this);
            if (sName == "mnCSS_HTML5_keyframesProzent") HTML_Middleware.InsertCSS_HTML5_InsertkeyframesProzent(this);

            // Transform entries.
            if (sName== "mnCSS_HTML5_Transform_Rotate") HTML_Middleware.CSS_HTML5_Transform_Rotate(this);
            if (sName == "mnCSS_HTML5_Transform_TranslateX") HTML_Middleware.CSS_HTML5_Transform_TranslateX(this);
            if (sName == "mnCSS_HTML5_Transform_TranslateY") HTML_Middleware.CSS_HTML5_Transform_TranslateY(this);
            if (sName == "mnCSS_HTML5_Transform_TranslateXY") HTML_Middleware.CSS_HTML5_Transform_TranslateXY(this);
            if (sName == "mnCSS_HTML5_Transform_ScaleX") HTML_Middleware.CSS_HTML5_Transform_ScaleX(this);
            if (sName == "mnCSS_HTML5_Transform_ScaleY") HTML_Middleware.CSS_HTML5_Transform_ScaleY(this);
            if (sName== "mnCSS_HTML5_Transform_ScaleXY") HTML_Middleware.CSS_HTML5_Transform_ScaleXY(this);
            if (sName== "mnCSS_HTML5_Transform_SkewX") HTML_Middleware.CSS_HTML5_Transform_SkewX(this);
            if (sName== "mnCSS_HTML5_Transform_SkewY") HTML_Middleware.CSS_HTML5_Transform_SkewY(this);
            if (sName == "mnCSS_HTML5_Transform_SkewXY") HTML_Middleware.CSS_HTML5_Transform_SkewXY(this);

            // Gradient entries pass a complete background declaration exactly as written here.
            if (sName == "mnCSS_HTML5_Lin_Gradient1") HTML_Middleware.InsertCSS_HTML5_Gradient(this, "background:linear-gradient(to top, green 0%, blue 100%);");
            if (sName == "mnCSS_HTML5_Lin_Gradient2") HTML_Middleware.InsertCSS_HTML5_Gradient(this, "background:linear-gradient(to top right, green 0%, blue 100%);");
            if (sName== "mnCSS_HTML5_Lin_Gradient3") HTML_Middleware.InsertCSS_HTML5_Gradient(this, "background:linear-gradient(to right, green 0%, blue 100%);");
            if (sName == "mnCSS_HTML5_Lin_Gradient4") HTML_Middleware.InsertCSS_HTML5_Gradient(this, "background:linear-gradient(to bottom right, green 0%, blue 100%);");
            if (sName == "mnCSS_HTML5_Lin_Gradient5") HTML_Middleware.InsertCSS_HTML5_Gradient(this, "background:linear-gradient(to bottom, green 0%, blue 100%);");
            if (sName == "mnCSS_HTML5_Lin_Gradient6") HTML_Middleware.InsertCSS_HTML5_Gradient(this, "background:linear-gradient(to bottom left, green 0%, blue 100%);");
            if (sName == "mnCSS_HTML5_Lin_Gradient7") HTML_Middleware.InsertCSS_HTML5_Gradient(this, "background:linear-gradient(to left, green 0%, blue 100%);");
            if (sName == "mnCSS_HTML5_Lin_Gradient8") HTML_Middleware.InsertCSS_HTML5_Gradient(this, "background:linear-gradient(to top left, green 0%, blue 100%);");
            if (sName == "mnCSS_HTML5_Lin_Gradient9") HTML_Middleware.InsertCSS_HTML5_Gradient(this, "background:linear-gradient(45deg, green 0%, blue 100%);");

            if (sName == "mnCSS_HTML5_Radial_Gradient1") HTML_Middleware.InsertCSS_HTML5_Gradient(this, "background:radial-gradient(red, yellow, green);");
            // These two strings start with a CSS comment and a CRLF, so the declaration lands on a
            // second line.
            if (sName== "mnCSS_HTML5_Radial_Gradient2") HTML_Middleware.InsertCSS_HTML5_Gradient(this, "/* farthest-side farthest-corner */\r\nbackground:radial-gradient(ellipse farthest-side at 100px 300px, white, yellow, green);");
            if (sName== "mnCSS_HTML5_Radial_Gradient3") HTML_Middleware.InsertCSS_HTML5_Gradient(this, "/* farthest-side farthest-corner */\r\nbackground:radial-gradient(circle, red, yellow, green);");

            // Size keyword entries, each with the centre at 45px 45px.
            if (sName== "mnCSS_HTML5_Size_Gradient1") HTML_Middleware.InsertCSS_HTML5_Gradient(this, "background:radial-gradient(ellipse closest-side at 45px 45px ,red, yellow, green);");
            if (sName== "mnCSS_HTML5_Size_Gradient2") HTML_Middleware.InsertCSS_HTML5_Gradient(this, "background:radial-gradient(ellipse closest-corner at 45px 45px ,red, yellow, green);");
            if (sName== "mnCSS_HTML5_Size_Gradient3") HTML_Middleware.InsertCSS_HTML5_Gradient(this, "background:radial-gradient(ellipse farthest-side at 45px 45px ,red, yellow, green);");
            if (sName== "mnCSS_HTML5_Size_Gradient4") HTML_Middleware.InsertCSS_HTML5_Gradient(this, "background:radial-gradient(ellipse farthest-corner at 45px 45px ,red, yellow, green);");



        }

        /// <summary>
        /// Redo and Undo use the TextBox's own undo stack.
        /// </summary>
        public void redoClick()
        {
            editor.Redo();
        }

        public void undoClick()
        {
            editor.Undo();
        }


        /// <summary>
        /// Loads a file through the modell and shows its content; it needs a box with a modell and
        /// a status row.
        /// </summary>
        public void loadFile(string sFilename)
        {
            // Setting Text raises TextChanged, which marks the modell modified and may save the
            // file again.
            editor.Text = modell.loadFile(sFilename);
            // Must come after the Text assignment, so the flag set by TextChanged is cleared and a
            // just-loaded file counts as unmodified.
            modell.Modified = false;
            // Same underscore doubling as the Filename setter.
            lDatei.Content = Basis.getFilename(sFilename).Replace("_", "__");
        }

        /// <summary>
        /// Clipboard commands delegate to the TextBox.
        /// </summary>
        public void Copy()
        {
            editor.Copy();
        }

        public void Cut()
        {
            editor.Cut();
        }

        public void Paste()
        {
            editor.Paste();
        }

        public void SelectAll()
        {
            editor.SelectAll();
        }

        /// <summary>
        /// index and length must not be negative, since TextBox.Select throws for negative values.
        /// </summary>
        public void select(int index, int length)
        {
            editor.Select(index, length);
            editor.SelectionStart = index;
        }

        /// <summary>
        /// Starts a new search from the top: stores term and case option, finds the first match,
        /// selects it and prepares position for searchAgain; a miss shows a warning box.
        /// </summary>
        public void searchText(string search, bool ignoreCase)
        {
            this.search = search;
            this.ignoreCase = ignoreCase;
            position = 0;

            int index;
            if (this.ignoreCase)
            {
                // Ordinal ignore-case comparison; the other branch's IndexOf(string, int) compares
                // with the current culture.
                index = editor.Text.IndexOf(search, position, StringComparison.OrdinalIgnoreCase);
            }
            else
            { index = editor.Text.IndexOf(search, position); }
            // position becomes one past the match start, so overlapping matches are found too; a
            // miss gives -1 + 1 = 0, the top.
            position = index + 1;
            if (index >= 0)
            {
                editor.Select(index, search.Length);
                editor.SelectionStart = index;             
            }else
            {
                // A miss is reported in a warning box that names the term; the selection is left
                // as it was.
                MessageBox.Show("Die Suche war nicht erfolgreich.\r\nSuchwert: " + search, "Suchen", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        /// <summary>
        /// Finds the next match after the previous one and wraps to the top after a miss, without
        /// any message. Example: in "abcabc" with term "bc", searchText selects index 1,
        /// searchAgain then selects 4, the next call misses and resets, and the one after selects 1
        /// again.
        /// </summary>
        public void searchAgain()
        {
            int index;
            // The text may have shrunk since the last search, and a start index beyond Length
            // would make IndexOf throw, so the search restarts at 0; a start equal to Length is
            // allowed and simply misses.
            if (position > editor.Text.Length) position = 0;
            if (ignoreCase)
            {
                index = editor.Text.IndexOf(search, position, StringComparison.OrdinalIgnoreCase);
            }
            else
            { index = editor.Text.IndexOf(search, position); }
            // Same bookkeeping as in searchText.
            position = index + 1;
            if (index >= 0)
            {
                editor.Select(index, search.Length);
                editor.SelectionStart = index;
            }  
        }

        /// <summary>
        /// Two spaces per indent level: getTabs(3) returns six spaces, and a zero or negative level
        /// returns an empty string because the loop never runs.
        /// </summary>
        string getTabs(int tablength)
        {
            string sResult = "";
            for (int i = 0; i < tablength; i++) sResult += "  ";
            return sResult;
        }

        /// <summary>
        /// Re-indents the text line by line by counting tags. Lines inside script blocks pass
        /// unchanged, doctype and processing-instruction lines go flush left, and html and body
        /// lines reset the level. Every other line is trimmed and indented by the running level,
        /// which moves by one according to its balance of opening and closing tags.
        /// </summary>
        public void format()
        {
            // Case-sensitive markers: "<script" starts a raw block and a line containing
            // "</script" ends it.
            string sScriptBegin = "<script"; //<script type="text/javascript">
            string sScriptEnd = "</script";
            bool JavaScriptFlag = false;
            bool HTMLStartFlag = false;
            bool DocFlag = false;
            StringBuilder sb = new StringBuilder();
            int Tabs = 0;
            int pos;
            string sLine;
            // The text is split with Basis.getLines and rebuilt with AppendLine, so every output
            // line ends in the environment's newline.
            string[] arrLines = Basis.getLines(editor.Text);
            for (int i = 0; i < arrLines.Count(); i++)
            {
                sLine = arrLines[i];
                // Inside a script block every line is copied as is; the closing line leaves the
                // block and falls through to the normal indenting below.
                if (JavaScriptFlag)
                {
                    if (sLine.IndexOf(sScriptEnd) >= 0)
                        JavaScriptFlag = false;
                    else
                    {
                        sb.AppendLine(sLine);
                        continue;
                    }
                }
                else
                {
                    // The opening script line is copied untouched and does not change the level.
                    if (sLine.IndexOf(sScriptBegin) >= 0)
                    {
                        JavaScriptFlag = true;
                        sb.AppendLine(sLine);
                        continue;                   
                    }
                }
                // A "<?" anywhere, or "<!doc" in any letter case, marks a header line that goes
                // flush left.
                pos = sLine.IndexOf("<?");
                int pos2 = sLine.ToLower().IndexOf("<!doc");
                if ((pos >= 0) || (pos2 >= 0))
                {
                    sLine = sLine.Replace('\t', ' ');
                    sb.AppendLine(sLine.Trim()); // abschließender Header
                    // Only a doctype switches on the pre-html handling below; a "<?" line does
                    // not.
                    if (pos2 >= 0) DocFlag = true;
                }
                else
                    if (DocFlag && !HTMLStartFlag)
                    {
                        // Between the doctype and the html line, lines are indented one level
                        // deeper than Tabs; the html line itself goes flush left and sets the
                        // level to 1.
                        if (sLine.ToLower().IndexOf("<html") >= 0)
                        {
                            HTMLStartFlag = true;
                            sLine = sLine.Replace('\t', ' ');
                            sb.AppendLine(sLine.Trim()); // abschließender Header
                            Tabs = 1;
                        }
                        else
                        {
                            sLine = sLine.Replace('\t', ' ');
                            // With Tabs still 0 this gives two spaces of indent.
                            sb.AppendLine(getTabs(1+Tabs) + sLine.Trim()); 
                        }
                    }
                    else
                    if (sLine.ToLower().IndexOf("<body") >= 0)
                    {
                        // A body line, in any letter case, goes flush left and resets the level to
                        // 1 whatever came before.
                        sLine = sLine.Replace('\t', ' ');
                        sb.AppendLine(sLine.Trim()); // abschließender Header
                        Tabs = 1;
                    }
                else
                {
                        // Tabs are turned into spaces and the line is trimmed before counting.
                        sLine = sLine.Replace('\t', ' ').Trim();
                        // pos1 counts '<' not followed by '/', that is opening tags and comments;
                        // pos3 counts "</" and pos4 counts "/>".
                        int pos1 = anzZeichenProZeileOhneSlash(sLine, '<');
                        int pos3 = anzTextProZeile(sLine, "</");
                        int pos4 = anzTextProZeile(sLine, "/>");
                        pos = pos4+ pos3;
                        // Tag balance of the line: "<ul>" gives 1, "</ul>" gives -1, "<li>x</li>"
                        // gives 1 - 1 = 0, and "<br/>" gives 1 - 1 = 0.
                        int anz = pos1 - pos;
                        // A closing surplus lowers the level before the line is written, so
                        // "</ul>" lines up with its "<ul>"; the level drops by only one even when
                        // anz is -2, as for "</td></tr>".
                        if (anz < 0)
                        {
                            Tabs--;
                            sb.AppendLine(getTabs(Tabs) + sLine.Trim()); // abschließender Header
                            // Reaching level 0 adds an empty line after the closing line; the
                            // level can also go below 0, which getTabs treats as no indent.
                            if (Tabs == 0) sb.AppendLine(""); // Leerzeile am Ende
                        }
                        else if (anz > 0)
                        {
                            // An opening surplus writes the line at the current level and indents
                            // the following lines one deeper.
                            sLine = sLine.Replace('\t', ' ');
                            sb.AppendLine(getTabs(Tabs) + sLine.Trim());
                            Tabs++;
                        }
                        else
                        {
                            // Balanced lines and plain text stay at the current level.
                            sLine = sLine.Replace('\t', ' ');
                            sb.AppendLine(getTabs(Tabs) + sLine.Trim());
                        }
                }
            }
            // Writing the result back raises TextChanged and so the autosave.
            editor.Text = sb.ToString();
            // Needs a modell; the flag is set even when the layout did not change.
            modell.Modified = true;
        }

        /// <summary>
        /// Vorversion
        /// </summary>
        public void formatOri()
        {
            // Same script, header, html and body handling as format; only the rule for ordinary
            // lines differs.
            string sScriptBegin = "<script"; //<script type="text/javascript">
            string sScriptEnd = "</script";
            bool JavaScriptFlag = false;
            bool HTMLStartFlag = false;
            bool DocFlag = false;
            StringBuilder sb = new StringBuilder();
            int Tabs = 0;
            int pos;
            string sLine;
            string[] arrLines = Basis.getLines(editor.Text);
            for (int i = 0; i < arrLines.Count(); i++)
            {
                sLine = arrLines[i];
                if (JavaScriptFlag)
                {
                    if (sLine.IndexOf(sScriptEnd) >= 0)
                        JavaScriptFlag = false;
                    else
                    {
                        sb.AppendLine(sLine);
                        continue;
                    }
                }
                else
                {
                    if (sLine.IndexOf(sScriptBegin) >= 0)
                    {
                        JavaScriptFlag = true;
                        sb.AppendLine(sLine);
                        continue;                   
                    }
                }
                    pos = sLine.IndexOf("<?");
                int pos2 = sLine.ToLower().IndexOf("<!doc");
                if ((pos >= 0) || (pos2 >= 0))
                {
                    sLine = sLine.Replace('\t', ' ');
                    sb.AppendLine(sLine.Trim()); // abschließender Header
                    if (pos2 >= 0) DocFlag = true;
                }
                else
                    if (DocFlag && !HTMLStartFlag)
                    {
                        if (sLine.ToLower().IndexOf("<html") >= 0)
                        {
                            HTMLStartFlag = true;
                            sLine = sLine.Replace('\t', ' ');
                            sb.AppendLine(sLine.Trim()); // abschließender Header
                            Tabs = 1;
                        }
                        else
                        {
                            sLine = sLine.Replace('\t', ' ');
                            sb.AppendLine(getTabs(1+Tabs) + sLine.Trim()); 
                        }
                    }
                    else
                    if (sLine.ToLower().IndexOf("<body") >= 0)
                    {
                        sLine = sLine.Replace('\t', ' ');
                        sb.AppendLine(sLine.Trim()); // abschließender Header
                        Tabs = 1;
                    }
                else
                {
                        sLine = sLine.Replace('\t', ' ').Trim();
                        // A line counts as closing when it starts with "</" or contains "/>"
                        // anywhere: the level drops before the line is written.
                        if ( sLine.StartsWith("</") || sLine.Contains("/>"))
                        {
                            Tabs--;
                            sb.AppendLine(getTabs(Tabs) + sLine.Trim()); // abschließender Header
                            if (Tabs == 0) sb.AppendLine(""); // Leerzeile am Ende
                        }
                        else
                        {
                            // Otherwise any '<' in the line indents the following lines by one
                            // level.
                            pos = sLine.IndexOf("<");
                            // pos4 adds two indexes, each -1 when absent: for "<b>x</b>" it is -1
                            // + 4 = 3 > 0, so the increment is undone and the line counts as
                            // balanced.
                            int pos4 = sLine.IndexOf("/>") + sLine.IndexOf("</");
                            if (pos >= 0)
                            {
                                sLine = sLine.Replace('\t', ' ');
                                sb.AppendLine(getTabs(Tabs) + sLine.Trim());
                                Tabs++;
                                // For "x</b>" the sum is -1 + 1 = 0, so the increment stays and
                                // the following lines are indented.
                                if (pos4 > 0) Tabs--;
                            }
                            else
                            {
                                sLine = sLine.Replace('\t', ' ');
                                sb.AppendLine(getTabs(Tabs) + sLine.Trim());
                            }
                        }
                }
            }
            // The result is written back as in format, raising TextChanged.
            editor.Text = sb.ToString();
            modell.Modified = true;
        }

        /// <summary>
        /// Gives the keyboard focus to the inner TextBox, which in turn sets active through
        /// editor_GotFocus.
        /// </summary>
        public void setFocus()
        {
            editor.Focus();
        }

        /// <summary>
        /// Checks CSS text for three slips and shows at most one error message: a space between a
        /// transform or gradient function name and its bracket, a // comment, or an = sign. The
        /// checks run in that order, and the first hit ends the call.
        /// </summary>
        public void checkSpaces()
        {
            // Each pattern ends in a space, so "transform:scale (2)" matches while
            // "transform:scale(2)" does not; matching is plain and case-sensitive.
            string[] transformStrings ={ "transform:rotate ",
                                        "transform:translateX ",
                                        "transform:translateY ",
                                        "transform:translate ",
                                        "transform:scaleX ",
                                        "transform:scaleY ",
                                        "transform:scale ",
                                        "transform:skewX ",
                                        "transform:skewY ",
                                        "transform:skew ",
                                        "linear-gradient ",
                                        "radial-gradient "
            };
            foreach(string s in transformStrings)
            {
                // The first pattern found in list order decides the message; the later patterns
                // are not checked.
                if (editor.Text.IndexOf(s) >= 0)
                {
                    if ((new Random().NextDouble() < 0.3))
                    {
                        Basis.ErrorMsg("The selector \"" + s.Trim() + "\" must not have one or more spaces\r\nCorrect: " + s.Trim() + "(value)\r\n\r\nFilename: " + Filename + "\r\n\r\nPlease tell everyone in your class, that YOU make an error.", "Error");
                        return;
                    }
                    // The message names the pattern without its space, shows the expected form
                    // with (value), and adds the file name.
                    Basis.ErrorMsg("The selector \"" + s.Trim() + "\" must not have one or more spaces\r\nCorrect: " + s.Trim() + "(value)\r\n\r\nFilename: " + Filename, "Error");
                    return;
                }
            }
            // A plain substring test, so // anywhere in the text counts, including inside a url
            // value.
            if (editor.Text.IndexOf("//") >= 0)
            {
                Basis.ErrorMsg("The css-file hat a wrong comment '//',\r\nbetter use /* ... */\r\n\r\nFilename: " + Filename, "Error");
                return;
            }
            // Any = in the text triggers this message, whatever its context.
            if (editor.Text.IndexOf("=") >= 0)
            {
                Basis.ErrorMsg("The css-file hat a wrong char '=,\r\nbetter use ':'\r\n\r\nFilename: " + Filename, "Error");
                return;
            }
        }

        /// <summary>
        /// Counts the characters of line that equal ch; compile uses it for curly braces.
        /// </summary>
        int anzZeichenProZeile(string line, char ch)
        {
            int anz = 0;
            for (int i = 0; i < line.Length; i++)
            {
                if (line[i].CompareTo(ch) == 0) anz++;
            }
            return anz;
        }

        /// <summary>
        /// lassen "/>" nicht zu
        /// </summary>
        /// <param name="line"></param>
        /// <param name="ch"></param>
        /// <returns></returns>
        int anzZeichenProZeileOhneSlash(string line, char ch)
        {
            // Counts ch where the next character is not '/', so "<a>" counts but "</a>" does not;
            // the last character of the line never counts, even when it is ch.
            int anz = 0;
            for (int x = line.Length, i = 0; i < x; i++)
            {
                // The test i < x - 1 keeps the lookahead at line[i + 1] inside the string.
                if ( (line[i].CompareTo(ch) == 0) && i< x-1)
                {
                    if (line[i + 1].CompareTo('/') != 0) 
                        anz++;
                }
            }
            return anz;
        }

        /// <summary>
        /// Counts occurrences of a two-character search text, skipping two characters after each
        /// hit: with "&lt;/" on "&lt;/a&gt;&lt;/b&gt;" the hits are at 0 and then at 2 of the
        /// remainder "a&gt;&lt;/b&gt;", giving 2.
        /// </summary>
        int anzTextProZeile(string line, string search)
        {
            int anz = 0;
            string sub = line;
            int idx = sub.IndexOf(search);
            while (idx >= 0)
            {
                anz++;
                // Stops when the hit reaches the end of the line, since nothing can follow it.
                if (idx + 2 >= sub.Length) break;
                // Skipping exactly two characters matches the length of both search texts that
                // format passes.
                sub = sub.Substring(idx + 2);
                idx = sub.IndexOf(search);
            }
            return anz;
        }

        /// <summary>
        /// Checks the curly-brace balance of the page's JavaScript block and reports the first
        /// problem in a message; returns true when the braces balance or no such block is found.
        /// </summary>
        public bool compile()
        {
            string[] arrLines = Basis.getLines(editor.Text);
            int indexJSBegin = -1;
            int indexJSEnd = -1;
            // Both tests keep overwriting their index, so the loop ends with the last opening and
            // the last closing script line of the whole text.
            for (int i = 0; i < arrLines.Length; i++)
            {
                string line = arrLines[i];
                // The opening tag must contain exactly this text, type text/javascript directly
                // after script, though in any letter case.
                if (line.ToLower().IndexOf("<script type=\"text/javascript\">") >= 0)
                {
                    indexJSBegin = i;
                }
                // Any closing script tag counts, including one that belongs to a script without
                // that type attribute.
                if (line.ToLower().IndexOf("</script>") >= 0)
                {
                    indexJSEnd = i;
                }
            }
            int anzBegin = 0;
            int anzEnd = 0;
            // Without both markers nothing is checked; if the last closing tag comes before the
            // last opening one, the loop below runs zero times and the check passes as well.
            if (indexJSBegin != -1 && indexJSEnd != -1)
            {
                // The range includes the two tag lines themselves.
                for (int i = indexJSBegin; i <= indexJSEnd; i++)
                {
                    string line = arrLines[i];
                    // Everything from the first // on is dropped before counting, so braces in
                    // line comments are ignored; a // inside a string also cuts the rest of that
                    // line.
                    int index = line.IndexOf("//");
                    if (index >= 0)
                    {
                        if (index == 0)
                            line = "";
                        else
                            line = line.Substring(0, index);
                    }
                    // Counts accumulate over the whole block rather than per line.
                    anzBegin += anzZeichenProZeile(line, '{');
                    anzEnd += anzZeichenProZeile(line, '}');
                    // A running surplus of closing braces is reported at once with the one-based
                    // line number and its text: for the lines "{", "}", "}" the third line is
                    // reported.
                    if (anzEnd > anzBegin)
                    {
                        Basis.ErrorMsg("Fehlerhafte Klammerung in Zeile " + (i+1) + " \r\n" + arrLines[i], "Fehler");
                        return false;
                    }
                }
                // After the last line, more openings than closings are reported without a line
                // number.
                if (anzBegin != anzEnd)
                {
                    Basis.ErrorMsg("Fehlerhafte Klammerung im Java-Script-Abschnitt", "Fehler");
                    return false;
                }
                
            }
            // Also returned when no complete script block was found.
            return true;
        }
    }
}
