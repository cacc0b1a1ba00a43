/*
 * Builds ready-made snippets of HTML, CSS, JavaScript, PHP and JSP text and hands each one to the
 * MyTextBox it is given. Most methods add fixed lines to a StringBuilder and pass the text to
 * InsertZeile. Short inline fragments go to InsertText instead. A few methods first open a modal
 * dialog (colour, colour constant, table, coordinates, function name) and insert only when that
 * dialog's return-code flag is true. The canvas game-loop builders ask yes/no questions that
 * switch parts of the script on, and they share insert_keyevents and insert_mouseevents to append
 * handler functions. InsertImageCoordsFromSHWFile reads an image for its size, then reads a
 * coordinate text file twice: once to find the bounding box and once to scale each point into
 * image-map areas.
 */
using System;
using System.Windows;
using System.IO;
using System.Globalization;
using System.Text;
using System.Windows.Controls;
using FM6000_Listview;

namespace HtmlWpf {
    //-------------------------------------------------------------
    // Middleware Singleton
    //-------------------------------------------------------------
    public class HTML_Middleware {
        // private constructor for singleton
        private HTML_Middleware() {
        }

        //----------
        // statics
        //----------
        private static HTML_Middleware instance = new HTML_Middleware();
        /// <summary>
        /// Returns the single instance created by the static field initializer. All the insert
        /// methods are static and never touch this instance, so callers can use them through the
        /// class name without calling this accessor.
        /// </summary>
        public static HTML_Middleware getInstance() {
            return instance;
        }
        //---------------------------------------
        // methods
        //---------------------------------------
        //---------------------------------------
        // Menu CSS
        //---------------------------------------
        public static void InsertCSS_Body(MyTextBox editor) {
            // Builds a complete body rule, selector and braces included. AppendLine adds a newline
            // after each line, including the closing brace, so the text given to InsertZeile ends
            // with a line break. The other multi-line snippets behave the same way.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("body {");
            sb.AppendLine("  font-size: 1.2em;");
            sb.AppendLine("  color: rgb(100,100,100);");
            sb.AppendLine("  font-family: Arial, Helvetica, Verdana, sans-serif;");
            sb.AppendLine("  font-weight: 400;");
            sb.AppendLine("}");
            editor.InsertZeile(sb.ToString());
        }

        /// <summary>
        /// Emits a full rule whose selector is the literal xx, so the real selector has to be typed
        /// over it. The declarations are similar to InsertCSS_Body but use a larger size and a hex
        /// colour instead of rgb().
        /// </summary>
        public static void InsertCSS(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("xx {");
            sb.AppendLine("  font-family : Arial, Helvetica, Verdana, sans-serif;");
            sb.AppendLine("  font-size: 1.4em;");
            sb.AppendLine("  color: #0000FF;");
            sb.AppendLine("  font-weight : normal;");
            sb.AppendLine("}");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Builds an h2 rule with four declarations. The text is inserted exactly as written here,
        /// so whatever property spelling appears in these lines reaches the user's document
        /// unchanged.
        /// </summary>
        public static void InsertCSS_H2(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("h2{");
            sb.AppendLine("  font-size: 1.2em;");
            sb.AppendLine("  color: #0000FF;");
            sb.AppendLine("  font-weight : ligther;");
            sb.AppendLine("  background-color: yellow;");
            sb.AppendLine("}");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Inserts a whole ol rule whose single declaration numbers list items with capital letters
        /// (A, B, C) instead of digits.
        /// </summary>
        public static void InsertCSS_OL(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("ol{");
            sb.AppendLine("  list-style-type:upper-alpha;");
            sb.AppendLine("}");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// The ul counterpart of InsertCSS_OL, setting square markers. Both emit a complete rule
        /// with selector and braces, unlike the InsertCSS_UL_Liste_* and InsertCSS_OL_Liste_*
        /// methods further down, which emit a bare declaration.
        /// </summary>
        public static void InsertCSS_UL(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("ul{");
            sb.AppendLine("  list-style-type:square;");
            sb.AppendLine("}");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Table-header rule using the Tahoma font stack. InsertCSS_BlockTH produces the same
        /// declarations except that it uses the Arial stack.
        /// </summary>
        public static void InsertCSS_TH(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("th{");
            sb.AppendLine("  font-family : Tahoma, Geneva, Arial, Helvetica, sans-serif;");
            sb.AppendLine("  font-size: 1.5em;");
            sb.AppendLine("  color1: #0000FF;");
            sb.AppendLine("  font-weight : normal;");
            sb.AppendLine("}");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Table-cell rule that differs from InsertCSS_BlockTD in two ways: the font stack (Tahoma
        /// against Arial) and the size (1.2em against 1.1em).
        /// </summary>
        public static void InsertCSS_TD(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("td{");
            sb.AppendLine("  font-family : Tahoma, Geneva, Arial, Helvetica, sans-serif;");
            sb.AppendLine("  font-size: 1.2em;");
            sb.AppendLine("  color1: #FF00FF;");
            sb.AppendLine("  font-weight : normal;");
            sb.AppendLine("}");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Produces an HTML div rather than CSS, although it sits among the CSS methods. The inline
        /// overflow:auto on a fixed 100 by 100 pixel box makes anything larger than that box
        /// scrollable inside it. The HTML comment marks where the content goes.
        /// </summary>
        public static void InsertHTML_Scrolling(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<div style=\"overflow: auto; width: 100px; height: 100px; \">");
            sb.AppendLine("    <!-- Inhalt -->");
            sb.AppendLine("</div>");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Emits declarations only, with no selector and no braces, so the text forms valid CSS
        /// only when placed inside an existing rule block. Apart from the position keyword it is
        /// identical to InsertCSS_PositionRelativ.
        /// </summary>
        public static void InsertCSS_PositionAbsolute(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  position: absolute;");
            sb.AppendLine("  top: 50px;");
            sb.AppendLine("  left: 5;");
            sb.AppendLine("  width: 250px;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Same four declarations as the absolute variant except the keyword. With relative, top
        /// and left shift the element from its own normal place instead of from the nearest
        /// positioned ancestor, and the space it would occupy stays reserved.
        /// </summary>
        public static void InsertCSS_PositionRelativ(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  position: relative;");
            sb.AppendLine("  top: 50px;");
            sb.AppendLine("  left: 5;");
            sb.AppendLine("  width: 250px;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Shows a grouped selector: the comma lets one rule give both h1 and h2 the same colour,
        /// instead of repeating the declaration in two rules.
        /// </summary>
        public static void InsertCSS_Multidefinition(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("h1, h2 {");
            sb.AppendLine("  color: #0000FF;");
            sb.AppendLine("}");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Empty child-combinator rule. The &gt; makes it match an h2 only when body is its direct
        /// parent, not an h2 nested deeper inside other elements.
        /// </summary>
        public static void InsertCSS_SelektorenBehind(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("body > h2 {");
            sb.AppendLine("}");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Empty adjacent-sibling rule. It matches an h2 only when that h2 immediately follows an
        /// h1 under the same parent.
        /// </summary>
        public static void InsertCSS_SelektorenTopDown(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("h1 + h2 {");
            sb.AppendLine("}");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Builds two id rules for a two-column layout, each headed by a CSS comment naming the div
        /// it targets. The left column floats at 11em wide. The right column's 11.2em left margin
        /// keeps it beside the float instead of underneath it, so changing one of those widths
        /// means changing the other too.
        /// </summary>
        public static void InsertCSS_LeftRightSelektor(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("/*  <div id=\"left\">  */");
            sb.AppendLine("#left{");
            sb.AppendLine("  float: left;");
            sb.AppendLine("  top: 0;");
            sb.AppendLine("  left: 0;");
            sb.AppendLine("  width: 11em;");
            sb.AppendLine("  height:1000px;");
            sb.AppendLine("  border: 1px solid black;");
            sb.AppendLine("}");
            sb.AppendLine("");
            sb.AppendLine("/*  <div id=\"right\">  */");
            sb.AppendLine("#right{");
            sb.AppendLine("  right:100%;");
            sb.AppendLine("  height:1000px;");
            sb.AppendLine("  width: 300px;");
            sb.AppendLine("  padding-left: 10px;");
            sb.AppendLine("  margin-left: 11.2em;");
            sb.AppendLine("  border: 1px inset  black;");
            sb.AppendLine("}");
            sb.AppendLine("");
            editor.InsertZeile(sb.ToString());
        }

        /// <summary>
        /// The background snippets from here on each emit one indented declaration. The image name
        /// is a fixed example that has to be replaced with a real file.
        /// </summary>
        public static void InsertCSS_background_image(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  background-image:url(\"bild.jpg\");");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Inserts no-repeat together with a trailing CSS comment listing the other repeat
        /// keywords, so the alternatives are right there in the document for editing.
        /// </summary>
        public static void InsertCSS_Body_backgroundrepeat(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  background-repeat:no-repeat;  /* repeat-x  repeat-y repeat */");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Same pattern as the repeat snippet: one declaration plus an inline comment naming the
        /// other value and describing its effect while scrolling.
        /// </summary>
        public static void InsertCSS_Bodybackgroundattachment(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  background-attachment:scroll;  /* scroll  fixed=bleibt beim scrollen fixed */");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// The inline comment lists the keyword, percentage and length forms that the position
        /// value accepts, so the user can swap left for any of them.
        /// </summary>
        public static void InsertCSS_Body_backgroundposition(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  background-position:left;  /* left center right top bottom,   w% x% y% z%, 0.3em */");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Opens the colour-constant dialog and reads SelectedColor only when RetCode is true, so
        /// cancelling inserts nothing. Unlike most snippets, the result goes through InsertText and
        /// carries no trailing newline.
        /// </summary>
        public static void InsertCSS_ColorConstant(MyTextBox editor) {
            FSelectColorConstant dlg = new FSelectColorConstant();
            dlg.ShowDialog(); // parametrized form
            if (dlg.RetCode) {
                string color = dlg.SelectedColor;
                // The chosen name is placed between a tab-indented color: and a semicolon. For
                // example, a selected value of navy produces a tab followed by color:navy;.
                editor.InsertText("\tcolor:" + color + ";");
            }
        }

        /// <summary>
        /// Fixed gray background declaration, indented two spaces like the other single-declaration
        /// snippets.
        /// </summary>
        public static void InsertCSS_BackgroundColor(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  background-color: gray;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Uses a four-space indent, where most single-declaration snippets use two. The value is
        /// the same 1.2em used in InsertCSS_Body.
        /// </summary>
        public static void InsertCSS_FontSize_12em(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("    font-size: 1.2em;");
            editor.InsertZeile(sb.ToString());
        }

        /// <summary>
        /// Asks for a colour through FColorDialog and, only when Retcode is true, picks one of two
        /// CSS forms based on the alpha channel. The text goes through InsertText without a
        /// trailing newline.
        /// </summary>
        public static void InsertCSS_FontColor(MyTextBox editor) {
            FColorDialog dlg = new FColorDialog();
            dlg.ShowDialog();
            if (dlg.Retcode) {
                // An alpha of 255 means fully opaque, so a hex code can express the colour
                // exactly. Each channel is formatted with x2, giving two lowercase hex digits with
                // a leading zero where needed. For example, Red 255, Green 128, Blue 0 becomes
                // ff8000, giving color:#ff8000;.
                if (dlg.Alpha == 255) {
                    string sColor = dlg.Red.ToString("x2") + dlg.Green.ToString("x2") + dlg.Blue.ToString("x2");
                    editor.InsertText("color:#" + sColor + ";");
                }
                else {
                    // Any other alpha produces rgba(). The channels are written in decimal, and
                    // alpha is scaled to 0..1 and formatted with one decimal place. For example,
                    // alpha 128 gives 128/255 = 0.50196, which becomes 0.5. Under a culture that
                    // uses a decimal comma the formatted value would read 0,5, so Replace turns
                    // the comma into the dot that CSS requires.
                    editor.InsertText("color:rgba(" + dlg.Red + "," + dlg.Green + "," + dlg.Blue + "," + (((double)dlg.Alpha / 255.0).ToString("#0.0")).Replace(',', '.') + ");");
                }
            }
        }
        /// <summary>
        /// Three-font stack: the browser uses the first family it has installed and moves to the
        /// next one when a font is missing.
        /// </summary>
        public static void InsertCSS_Fonttyp_Verdana(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  font-family: VERDANA,ARIAL,HELVETICA;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Single-family declaration with no fallback list, so when the font is missing the browser
        /// falls back to its own default.
        /// </summary>
        public static void InsertCSS_Fonttyp_CourierNew(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  font-family: COURIER NEW;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// MONOSPACE here is the generic family keyword, which the browser resolves to its default
        /// fixed-width font instead of naming a particular installed font.
        /// </summary>
        public static void InsertCSS_Fonttyp_Monospace(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  font-family: MONOSPACE;");
            editor.InsertZeile(sb.ToString());
        }

        /// <summary>
        /// Absolute size keyword from the small end of the scale. InsertCSS_BigFont inserts the
        /// matching keyword from the large end.
        /// </summary>
        public static void InsertCSS_SmallestFont(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  font-size: xx-small;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Emits a signed number as the size value. InsertCSS_BiggerFont is the positive
        /// counterpart and shares the same structure.
        /// </summary>
        public static void InsertCSS_SmallerFont(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  font-size: -1;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Positive counterpart of InsertCSS_SmallerFont: one declaration whose value is a signed
        /// number.
        /// </summary>
        public static void InsertCSS_BiggerFont(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  font-size: +1;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Largest of the absolute size keywords, paired with InsertCSS_SmallestFont.
        /// </summary>
        public static void InsertCSS_BigFont(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  font-size: xx-large;");
            editor.InsertZeile(sb.ToString());
        }

        /// <summary>
        /// An em size is relative to the parent element's font size. For example, a 16px parent
        /// gives 1.5 × 16 = 24px.
        /// </summary>
        public static void InsertCSS_FontSize_15Em(MyTextBox editor) {
                StringBuilder sb = new StringBuilder();
            sb.AppendLine("  font-size: 1.5em;");
                editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// A percentage font size also scales from the parent, so 150% gives the same result as
        /// InsertCSS_FontSize_15Em: 24px under a 16px parent.
        /// </summary>
        public static void InsertCSS_Bigger_Percentage(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  font-size: 150%;");
            editor.InsertZeile(sb.ToString());
        }

        /// <summary>
        /// Inserts bold with an inline comment giving the numeric weight range. On that scale 400
        /// corresponds to normal and 700 to bold.
        /// </summary>
        public static void InsertCSS_FontWeight(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  font-weight:bold;  /* 100 bis 900 */");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Adds 2pt between words, on top of the normal word gap.
        /// </summary>
        public static void InsertCSS_WordSpacing(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  word-spacing:2pt;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Adds 3pt after each letter, on top of the normal letter spacing.
        /// </summary>
        public static void InsertCSS_LetterSpacing(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  letter-spacing:3pt;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// The text-decoration snippets each insert one declaration. none is the value that removes
        /// the underline browsers put on links by default.
        /// </summary>
        public static void InsertCSS_Textdecoration_None(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  text-decoration: none;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Underline declaration, a sibling of the none, overline and line-through variants around
        /// it.
        /// </summary>
        public static void InsertCSS_Textdecoration_Underline(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  text-decoration: underline;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Draws the line above the text instead of below it.
        /// </summary>
        public static void InsertCSS_Textdecoration_Overline(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  text-decoration: overline;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Strikes through the middle of the text.
        /// </summary>
        public static void InsertCSS_Textdecoration_Linethrough(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  text-decoration: line-through;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Inserts the blink value with a three-space indent, one more space than its neighbours.
        /// </summary>
        public static void InsertCSS_Textdecoration_blink(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("   text-decoration:blink;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Sits among the decoration snippets but sets font-style, because italic is not one of the
        /// text-decoration values.
        /// </summary>
        public static void InsertCSS_Textdecoration_Italic(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  font-style:italic;");
            editor.InsertZeile(sb.ToString());
        }

        /// <summary>
        /// The text-transform snippets change only how the case is rendered, not the characters
        /// stored in the document; none resets an inherited transform.
        /// </summary>
        public static void InsertCSS_TextTransform_none(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  text-transform: none;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Renders every letter in upper case.
        /// </summary>
        public static void InsertCSS_TextTransform_uppercase(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  text-transform: uppercase;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Renders every letter in lower case.
        /// </summary>
        public static void InsertCSS_TextTransform_lowercase(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  text-transform: lowercase;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Renders the first letter of each word in upper case and leaves the other letters as they
        /// are.
        /// </summary>
        public static void InsertCSS_TextTransform_capitalize(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  text-transform: capitalize;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Indents only the first line of each block, here by one inch.
        /// </summary>
        public static void InsertCSS_Text_Indent(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  text-indent: 1.0in;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Left alignment, the first of the text-align snippets; the justify variant appears
        /// further down.
        /// </summary>
        public static void InsertCSS_Textalign_left(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  text-align: left;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Centres each line inside its block.
        /// </summary>
        public static void InsertCSS_Textalign_center(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  text-align:center;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Aligns lines to the right edge of the block.
        /// </summary>
        public static void InsertCSS_Textalign_right(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  text-align:right;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// The vertical-align snippets apply to inline and table-cell content. baseline is the
        /// default, so this one mostly serves to reset an inherited value.
        /// </summary>
        public static void InsertCSS_Valign_baseline(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  vertical-align: baseline;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Lowers the element to the subscript position.
        /// </summary>
        public static void InsertCSS_Valign_Sub(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  vertical-align:sub;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Raises the element to the superscript position.
        /// </summary>
        public static void InsertCSS_Valign_Super(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  vertical-align:super;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Length form that lowers the element by 0.3em, for example 0.3 × 16 = 4.8px under a 16px
        /// font.
        /// </summary>
        public static void InsertCSS_Valign_Sub03em(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  vertical-align:-0.3em;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Raises the element by 0.3em. The explicit plus sign is optional in CSS, so +0.3em and
        /// 0.3em mean the same.
        /// </summary>
        public static void InsertCSS_VAlign_Sup03em(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  vertical-align:+0.3em;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Aligns the element's top with the top of the parent's font.
        /// </summary>
        public static void InsertCSS_Valign_texttop(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  vertical-align:text-top;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Aligns the element's bottom with the bottom of the parent's font.
        /// </summary>
        public static void InsertCSS_Valign_textbottom(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  vertical-align:text-bottom;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Centres the element on the parent's baseline plus half its x-height.
        /// </summary>
        public static void InsertCSS_Valign_middle(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  vertical-align:middle;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Aligns the element with the top of the whole line box.
        /// </summary>
        public static void InsertCSS_Valign_top(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  vertical-align:top;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Aligns the element with the bottom of the whole line box.
        /// </summary>
        public static void InsertCSS_Valign_bottom(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  vertical-align:bottom;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// A percentage is taken of the element's line-height. For example, 20% of a 20px
        /// line-height raises the element by 4px, and -20% lowers it by the same amount, as the
        /// inline comment suggests.
        /// </summary>
        public static void InsertCSS_Valign_percentage(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  vertical-align: 20%;  /*  -20%  oder +20% */");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Builds two rules separated by a blank line: a fieldset with a rounded 2px border fixed
        /// at 350px wide, and red legend text.
        /// </summary>
        public static void InsertCSS_FieldsetLegend(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("fieldset {");
            sb.AppendLine("  border: 2px solid #C5D8E1;");
            sb.AppendLine("  border-radius: 10px;");
            sb.AppendLine("  background: white;");
            sb.AppendLine("  margin: 0;");
            sb.AppendLine("  width:350px;");
            sb.AppendLine("}");
            sb.AppendLine("");
            sb.AppendLine("legend { ");
            sb.AppendLine(" color:red;");
            sb.AppendLine("} ");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Gives every input carrying the required attribute a black border. It pairs with
        /// InsertCSS_Input_invalid, and the two together make up what InsertCSS_HTML5_Required
        /// inserts.
        /// </summary>
        public static void InsertCSS_Input_required(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("input:required {");
            sb.AppendLine("  border: solid 2px black;");
            sb.AppendLine("}");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// A red border appears while an input fails validation, for example when a required field
        /// is empty or its value does not match its pattern.
        /// </summary>
        public static void InsertCSS_Input_invalid(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("input:invalid {");
            sb.AppendLine("  border: solid 2px red;");
            sb.AppendLine("}");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Declaration for the flex container itself. The direction, wrap, justify-content,
        /// align-items and align-content snippets below have an effect only on elements that carry
        /// this display value.
        /// </summary>
        public static void InsertCSS__DisplayFlex(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  display:flex;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Sets the main axis. The inline comment lists the other three directions to swap in.
        /// </summary>
        public static void InsertCSS_FlexLayout_Direction(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  flex-direction: row;  /* row | row-reverse | column | column-reverse;  */");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// nowrap keeps all items on one line even when they overflow; wrap lets them break onto
        /// more lines.
        /// </summary>
        public static void InsertCSS_FlexLayout_Wrap(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  flex-wrap: nowrap; /* nowrap  | wrap | wrap-reverse;  */");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Distributes free space along the main axis. The listed alternatives include the
        /// space-between, space-around and space-evenly forms.
        /// </summary>
        public static void InsertCSS_FlexLayout_justify_content(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  justify-content:flex-start;   /*  flex-start | flex-end | center | space-between | space-around | space-evenly;  */");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Aligns items on the cross axis within their line. stretch, the value inserted here,
        /// makes items fill the line's height when they have no fixed size.
        /// </summary>
        public static void InsertCSS_FlexLayout_align_items(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  align-items:stretch;   /*  flex-start | flex-end | center | baseline | stretch;  */");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Spreads whole lines along the cross axis. It has an effect only when wrapping produces
        /// more than one line.
        /// </summary>
        public static void InsertCSS_FlexLayout_align_content(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  align-content:stretch;    /*  flex-start | flex-end | center | space-between | space-around | stretch;  */");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Item-level property: the starting size before grow or shrink is applied. A 20% basis
        /// gives 120px inside a 600px container.
        /// </summary>
        public static void InsertCSS_FlexLayout_flex_basis(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  flex-basis: 20%;   /* <length> | auto; /* default auto */");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Item-level weight. With grow values 1, 5 and 2, as in the inline comment, spare space is
        /// split 1/8, 5/8 and 2/8. For example, 80px of free space gives 10px, 50px and 20px.
        /// </summary>
        public static void InsertCSS_FlexLayout_flex_grow(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  flex-grow: 1;    /*  1 5 2  */");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Shrink weights work like grow weights when items overflow, but each one is also
        /// multiplied by the item's basis, so larger items give up more space.
        /// </summary>
        public static void InsertCSS_FlexLayout_flex_shrink(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  flex-shrink: 1;    /* 1 5 2 */");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Overrides the container's align-items for this one item. The inline comment lists the
        /// accepted values, including auto, which returns the item to the container's setting.
        /// </summary>
        public static void InsertCSS_mnInsertCSS_FlexLayout_align_self(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  align-self:flex-start;   /*  auto | flex-start | flex-end | center | baseline | stretch;  */");
            editor.InsertZeile(sb.ToString());
        }

        /// <summary>
        /// justify stretches the spaces between words so that every full line reaches both edges;
        /// the inline comment gives the German term for it.
        /// </summary>
        public static void InsertCSS_Textalign_justify(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  text-align:justify; /* Blocksatz */");
            editor.InsertZeile(sb.ToString());
        }

        /// <summary>
        /// The list-type snippets for ul emit a bare declaration. This one produces exactly the
        /// same text as InsertCSS_OL_Liste_None.
        /// </summary>
        public static void InsertCSS_UL_liste_None(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  list-style-type: none;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Hollow round marker for unordered lists.
        /// </summary>
        public static void InsertCSS_UL_Liste_circle(MyTextBox editor) {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("  list-style-type: circle;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Filled square marker, the same value that InsertCSS_UL uses inside its full rule.
        /// </summary>
        public static void InsertCSS_UL_Liste_square(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  list-style-type: square;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Filled round marker, the browser default for ul.
        /// </summary>
        public static void InsertCSS_UL_Liste_disc(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  list-style-type: disc;");
            editor.InsertZeile(sb.ToString());

        }
        /// <summary>
        /// Removes the numbers from an ordered list. The text is identical to the ul none snippet.
        /// </summary>
        public static void InsertCSS_OL_Liste_None(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  list-style-type: none;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Plain numbering 1, 2, 3, the default for ol.
        /// </summary>
        public static void InsertCSS_OL_Liste_decimal(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  list-style-type: decimal;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Pads numbers with a leading zero, for example 01 through 09 and then 10.
        /// </summary>
        public static void InsertCSS_OL_Liste_decimalleadingzero(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  list-style-type: decimal-leading-zero;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Numbers items as lower-case roman numerals: i, ii, iii, iv.
        /// </summary>
        public static void InsertCSS_OL_Liste_lowerroman(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  list-style-type: lower-roman;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Numbers items as upper-case roman numerals: I, II, III, IV.
        /// </summary>
        public static void InsertCSS_OL_Liste_upperroman(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  list-style-type: upper-roman;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Numbers items with lower-case Greek letters.
        /// </summary>
        public static void InsertCSS_OL_Liste_lowergreek(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  list-style-type: lower-greek;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Numbers items a, b, c, the same result as lower-alpha.
        /// </summary>
        public static void InsertCSS_OL_Liste_lowerlatin(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  list-style-type: lower-latin;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Numbers items A, B, C, the same result as the upper-alpha used in InsertCSS_OL.
        /// </summary>
        public static void InsertCSS_OL_Liste_Upperlatin(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  list-style-type: upper-latin;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// inside places the marker within the item's text box, so wrapped lines start under the
        /// marker.
        /// </summary>
        public static void InsertCSS_ListStylePosition_inside(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  list-style-position: inside;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// outside, the default, places the marker in the margin, so wrapped lines stay aligned
        /// with the first line of text.
        /// </summary>
        public static void InsertCSS_ListStylePosition_outside(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  list-style-position: outside;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Complete tr rule containing a single declaration.
        /// </summary>
        public static void InsertCSS_BlockTR(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("tr {");
            sb.AppendLine("  color1: #FF00FF;");
            sb.AppendLine("}");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Complete th rule that differs from InsertCSS_TH only in its font stack.
        /// </summary>
        public static void InsertCSS_BlockTH(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("th {");
            sb.AppendLine("  font-family : Arial, Helvetica, Verdana, sans-serif;");
            sb.AppendLine("  font-size: 1.5em;");
            sb.AppendLine("  color1: #0000FF;");
            sb.AppendLine("  font-weight : normal;");
            sb.AppendLine("}");
            editor.InsertZeile(sb.ToString());
        }

        /// <summary>
        /// Complete td rule that differs from InsertCSS_TD in its font stack and its size (1.1em
        /// here).
        /// </summary>
        public static void InsertCSS_BlockTD(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("td {");
            sb.AppendLine("  font-family : Arial, Helvetica, Verdana, sans-serif;");
            sb.AppendLine("  font-size: 1.1em;");
            sb.AppendLine("  color1: #FF00FF;");
            sb.AppendLine("  font-weight : normal;");
            sb.AppendLine("}");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Inserts table and cell rules in one block, each with a CSS comment.
        /// border-collapse:collapse merges the borders of neighbouring cells, so the 1px border on
        /// every td and th shows as one line instead of two touching lines.
        /// </summary>
        public static void InsertCSS_Table_th_td_Border(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("/* Aussenrand */");
            sb.AppendLine("table {");
            sb.AppendLine("  border: 1px solid; ");
            sb.AppendLine("  border-collapse:collapse; /* verhindert doppelte Ränder */ ");
            sb.AppendLine("}");
            sb.AppendLine("");
            sb.AppendLine("/* einfacher Rand in der Tabelle */");
            sb.AppendLine("td, th {");
            sb.AppendLine("  border: 1px solid; ");
            sb.AppendLine("  border-color: black;");
            sb.AppendLine("}");
            editor.InsertZeile(sb.ToString());
        }

        /// <summary>
        /// Sets only the colour. A border shows only when a style other than none or hidden is also
        /// set, for example with one of the border-style snippets below.
        /// </summary>
        public static void InsertCSS_Bordercolor(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  border-color: red;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// none and hidden both suppress the border. They differ only where cell borders collapse
        /// and conflict: hidden then wins over any neighbouring border, none loses.
        /// </summary>
        public static void InsertCSS_Border_None(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  border-style: none;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// hidden suppresses the border just as none does, but wins over neighbouring borders in
        /// collapsed tables.
        /// </summary>
        public static void InsertCSS_Border_Hidden(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  border-style: hidden;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Border drawn as a row of dots.
        /// </summary>
        public static void InsertCSS_Border_Dotted(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  border-style: dotted;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Border drawn as a row of short dashes.
        /// </summary>
        public static void InsertCSS_Border_Dashed(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  border-style:dashed;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Single continuous line. The method body is indented more deeply than its neighbours, but
        /// the inserted text follows the same two-space pattern.
        /// </summary>
        public static void InsertCSS_Border_Solid(MyTextBox editor) {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("  border-style:solid;");
                editor.InsertZeile(sb.ToString());
        }

        /// <summary>
        /// Two parallel lines. They need a width of at least 3px to show as two lines.
        /// </summary>
        public static void InsertCSS_Border_Double(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  border-style: double;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// The groove, ridge, inset and outset styles all shade the border in two tones to give a
        /// 3D effect; groove looks carved in.
        /// </summary>
        public static void InsertCSS_Border_Groove(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  border-style:groove;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Ridge looks raised, the reverse of groove.
        /// </summary>
        public static void InsertCSS_Border_Ridge(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  border-style:ridge;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// The box looks pressed into the page.
        /// </summary>
        public static void InsertCSS_Border_Inset(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  border-style:inset;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// The box looks raised from the page.
        /// </summary>
        public static void InsertCSS_Border_Outset(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  border-style:outset;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Fixed 5px width on all four sides.
        /// </summary>
        public static void InsertCSS_BorderWidth(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  border-width:5px;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// With one value the same padding applies to all four sides.
        /// </summary>
        public static void InsertCSS_PaddingOneForfour(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  padding: 10px;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// With two values the first applies to top and bottom, the second to left and right, as
        /// the inline comment notes.
        /// </summary>
        public static void InsertCSS_PaddingTwoForTwo(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  padding: 10px 10px;  /* T/B  und L/R */");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// With four values they run clockwise from the top: top, right, bottom, left.
        /// </summary>
        public static void InsertCSS_PaddingFourForFour(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  padding: 10px 10px 10px 10px;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Padding on one side only; the other sides keep their current values.
        /// </summary>
        public static void InsertCSS_PaddingTop(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  padding-top: 10px;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Left padding only.
        /// </summary>
        public static void InsertCSS_PaddingLeft(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  padding-left: 10px;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Bottom padding only.
        /// </summary>
        public static void InsertCSS_PaddingBottom(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  padding-bottom: 10px;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Right padding only. The inserted text is used as written.
        /// </summary>
        public static void InsertCSS_Paddingright(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  padding-right: 10px;;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// The margin snippets follow the same value-count rules as padding: one value sets all
        /// four sides.
        /// </summary>
        public static void InsertCSS_MarginOneForFour(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  margin: 10px;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Two-value margin. The alternative in the comment, 10px auto, centres a block that has a
        /// set width horizontally.
        /// </summary>
        public static void InsertCSS_MarginTwoForTwo(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
                sb.AppendLine("  margin: 10px 10px;  /* oder 10px  auto;  */");
                editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Four values, running clockwise from the top.
        /// </summary>
        public static void InsertCSS_MarginFourForFour(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  margin: 10px 10px 10px 10px;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Top margin only. Vertical margins between neighbouring blocks collapse to the larger of
        /// the two.
        /// </summary>
        public static void InsertCSS_MarginTop(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  margin-top: 10px;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Left margin only.
        /// </summary>
        public static void InsertCSS_MarginLeft(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  margin-left: 10px;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Bottom margin only.
        /// </summary>
        public static void InsertCSS_MarginBottom(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  margin-bottom: 10px;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Right margin only.
        /// </summary>
        public static void InsertCSS_MarginRight(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  margin-right: 10px;");
            editor.InsertZeile(sb.ToString());
        }

        /// <summary>
        /// Rule for links that have not been visited yet.
        /// </summary>
        public static void InsertCSS_Links_NoneVisited(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("a:link{");
            sb.AppendLine("  color: #0000FF;");
            sb.AppendLine("}");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Rule for links already visited in the browser's history.
        /// </summary>
        public static void InsertCSS_Links_Visited(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("a:visited{");
            sb.AppendLine("  color: #00FF00;");
            sb.AppendLine("}");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Rule applied while a link is being pressed.
        /// </summary>
        public static void InsertCSS_Links_Activate(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("a:active{");
            sb.AppendLine("  color: #FF0000;");
            sb.AppendLine("}");
            editor.InsertZeile(sb.ToString());
        }

        /// <summary>
        /// Inserts the three link rules together. They have equal specificity, so the later rule
        /// wins; keeping link, then visited, then active lets the active colour override the others
        /// while a link is pressed.
        /// </summary>
        public static void InsertCSS_Links_ThreeLinks(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("a:link{");
            sb.AppendLine("    color: #0000FF;");
            sb.AppendLine("}");
            sb.AppendLine("");
            sb.AppendLine("a:visited{");
            sb.AppendLine("color: #00FF00;");
            sb.AppendLine("}");
            sb.AppendLine("");
            sb.AppendLine("a:active{");
            sb.AppendLine("  color: #FF0000;");
            sb.AppendLine("}");
            sb.AppendLine("");
            sb.AppendLine("");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// A grouped selector gives all three states one colour. The commented-out declaration only
        /// needs its comment markers removed to hide the underline.
        /// </summary>
        public static void InsertCSS_Links_ThreeLinksTogether(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("a:link, a:visited, a:active{");
            sb.AppendLine("  color: #FF0000;");
            sb.AppendLine("   /*text-decoration:none;*/");
            sb.AppendLine("}");
            editor.InsertZeile(sb.ToString());
        }

        //---------------------
        // HTML
        //---------------------
        public static void InsertHTML_HTML5_strict11(MyTextBox editor) {
            // Complete HTML5 page: a heading plus a section holding empty header and footer
            // blocks. The blank AppendLine calls leave empty lines to type into. This skeleton
            // declares UTF-8, while the XHTML and HTML 4 skeletons below declare ISO-8859-1.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<!DOCTYPE html>");
            sb.AppendLine("<html xmlns=\"http://www.w3.org/1999/xhtml\" >");
            sb.AppendLine("  <head>");
            sb.AppendLine("    <title> Beispiel 1 </title>");
            sb.AppendLine("      <meta name=\"author\" content=\"Administrator\"/>");
            sb.AppendLine("      <meta charset=\"utf-8\"/>");
            sb.AppendLine("  </head>");
            sb.AppendLine("<body>");
            sb.AppendLine("    <h1>Überschrift</h1>");
            sb.AppendLine("  <section>");
            sb.AppendLine("    <header>");
            sb.AppendLine("");
            sb.AppendLine("    </header>");
            sb.AppendLine("");
            sb.AppendLine("");
            sb.AppendLine("    <footer>");
            sb.AppendLine("");
            sb.AppendLine("    </footer>");
            sb.AppendLine("  </section>");
            sb.AppendLine("</body>");
            sb.AppendLine("</html>");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// XHTML 1.0 Strict skeleton that starts with an XML declaration. Its multi-line DOCTYPE is
        /// built from three AppendLine calls whose quoted parts must stay together for the
        /// declaration to parse.
        /// </summary>
        public static void InsertHTML_Basic_XHTML_strict11(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            sb.AppendLine("<!DOCTYPE html");
            sb.AppendLine("     PUBLIC \"-//W3C//DTD XHTML 1.0 Strict//EN\"");
            sb.AppendLine("    \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-strict.dtd\">");
            sb.AppendLine("<html xmlns=\"http://www.w3.org/1999/xhtml\" xml:lang=\"en\" lang=\"en\">");
            sb.AppendLine("  <head>");
            sb.AppendLine("    <title> Beispiel 1 </title>");
            sb.AppendLine("      <meta name=\"author\" content=\"Administrator\"/>");
            sb.AppendLine("      <meta http-equiv=\"content-type\" content=\"text/html; charset=ISO-8859-1\"/>");
            sb.AppendLine("  </head>");
            sb.AppendLine("  <body>");
            sb.AppendLine("    <h1>Überschrift</h1>");
            sb.AppendLine("  </body>");
            sb.AppendLine("</html>");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Starts with an XML declaration followed by the HTML 4.01 strict DOCTYPE. The rest of the
        /// page matches the XHTML strict skeleton.
        /// </summary>
        public static void InsertHTML_Basic_XHTML(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<?xml version=\"1.0\" ?>");
            sb.AppendLine("<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.01//EN\"");
            sb.AppendLine("        \"http://www.w3.org/TR/html4/strict.dtd\">");
            sb.AppendLine("<html xmlns=\"http://www.w3.org/1999/xhtml\" xml:lang=\"en\" lang=\"en\">");
            sb.AppendLine("  <head>");
            sb.AppendLine("    <title> Beispiel 1 </title>");
            sb.AppendLine("      <meta name=\"author\" content=\"Administrator\"/>");
            sb.AppendLine("      <meta http-equiv=\"content-type\" content=\"text/html; charset=ISO-8859-1\"/>");
            sb.AppendLine("  </head>");
            sb.AppendLine("  <body>");
            sb.AppendLine("    <h1>Überschrift</h1>");
            sb.AppendLine("  </body>");
            sb.AppendLine("</html>");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Transitional HTML 4.01 DOCTYPE without an XML declaration. The lines after the DOCTYPE
        /// match InsertHTML_Basic_XHTML one for one.
        /// </summary>
        public static void InsertHTML_HTML4(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.01 Transitional//EN\"");
            sb.AppendLine("          \"http://www.w3.org/TR/html4/loose.dtd\">");
            sb.AppendLine("<html xmlns=\"http://www.w3.org/1999/xhtml\" xml:lang=\"en\" lang=\"en\">");
            sb.AppendLine("  <head>");
            sb.AppendLine("    <title> Beispiel 1 </title>");
            sb.AppendLine("      <meta name=\"author\" content=\"Administrator\"/>");
            sb.AppendLine("      <meta http-equiv=\"content-type\" content=\"text/html; charset=ISO-8859-1\"/>");
            sb.AppendLine("  </head>");
            sb.AppendLine("  <body>");
            sb.AppendLine("    <h1>Überschrift</h1>");
            sb.AppendLine("  </body>");
            sb.AppendLine("</html>");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Minimal page with no DOCTYPE, no meta data, and a single paragraph in the body.
        /// </summary>
        public static void InsertHTML_Basic_Pur(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<html>");
            sb.AppendLine("  <head>");
            sb.AppendLine("    <title> Beispiel 1 </title>");
            sb.AppendLine("  </head>");
            sb.AppendLine("  <body>");
            sb.AppendLine("    <p>");
            sb.AppendLine("      1. Zeile");
            sb.AppendLine("    </p>");
            sb.AppendLine("  </body>");
            sb.AppendLine("</html>");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Inserts an h1 block. For other heading levels, both tag digits have to be edited to the
        /// same number.
        /// </summary>
        public static void InsertHTML_Header1_6(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  <h1>");
            sb.AppendLine("    Text H1");
            sb.AppendLine("  </h1>");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Paragraph block with its text on an indented line of its own.
        /// </summary>
        public static void InsertHTML_Paragraph(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  <p>");
            sb.AppendLine("    Text p");
            sb.AppendLine("  </p>");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Unordered list with two items.
        /// </summary>
        public static void InsertHTML_UL(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  <ul>");
            sb.AppendLine("    <li>Text1</li>");
            sb.AppendLine("    <li>Text2</li>");
            sb.AppendLine("  </ul>");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Ordered list with two items, matching the structure of InsertHTML_UL.
        /// </summary>
        public static void InsertHTML_OL(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  <ol>");
            sb.AppendLine("    <li>Text1</li>");
            sb.AppendLine("    <li>Text2</li>");
            sb.AppendLine("  </ol>");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Builds the whole table markup from the dialog's options and returns it, leaving
        /// insertion to InsertHTML_Table. The output order is fixed: opening tag with optional
        /// attributes, optional colgroup, optional thead, body rows (wrapped in tbody when bBody is
        /// set), optional tfoot, then the closing tag. If AnzRow or AnzCol is zero or negative, the
        /// loops run zero times and the parts that depend on them are left empty.
        /// </summary>
        public static string createTable(int AnzRow, int AnzCol,
                bool bHeaderInFirstRow, bool bHeaderInFirstCol,
                bool bHead, bool bFoot, bool bBody,
                bool bCellSpacing, bool bCellPadding, bool bMitColGroup,
                int iCellFrame) {
            // iCell counts body cells row by row, starting at 1. i and j are reused as loop
            // counters by every section below.
            int iCell, j, i;
            string sTableTag;

            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<!-- Table -->");

            // The opening tag is built as a plain string because its attributes are added
            // conditionally; the closing > is appended only when the line is written out.
            sTableTag = "  <table ";
            if (bCellSpacing) {
                sTableTag = sTableTag + " cellspacing=\"20\" ";
            }
            if (bCellPadding) {
                sTableTag = sTableTag + " cellpadding=\"20%\" ";
            }
            // Maps iCellFrame 1 to 9 onto frame attribute values. Cases 4 and 5 also add a
            // matching rules attribute. Any other value, including 0, adds no frame attribute at
            // all.
            switch (iCellFrame) {
                case 1:
                    sTableTag = sTableTag + "frame=\"no\" ";
                    break;
                case 2:
                    sTableTag = sTableTag + "frame=\"above\" ";
                    break;
                case 3:
                    sTableTag = sTableTag + "frame=\"below\" ";
                    break;
                case 4:
                    sTableTag = sTableTag + "frame=\"hsided\" rules=\"rows\" ";
                    break;
                case 5:
                    sTableTag = sTableTag + "frame=\"vsided\" rules=\"cols\" ";
                    break;
                case 6:
                    sTableTag = sTableTag + "frame=\"lhs\" ";
                    break;
                case 7:
                    sTableTag = sTableTag + "frame=\"rhs\"  ";
                    break;
                case 8:
                    sTableTag = sTableTag + "frame=\"box\" ";
                    break;
                case 9:
                    sTableTag = sTableTag + "frame=\"border\" ";
                    break;
            }
            sb.AppendLine(sTableTag + ">");


            // One col element per column, each fixed at 80 pixels wide.
            if (bMitColGroup) {
                sb.AppendLine("  <colgroup>");
                for (j = 0; j < AnzCol; j++) {
                    sb.AppendLine("    <col width=\"80\"/>");
                }
                sb.AppendLine("  </colgroup>");
            }

            // Header labels count from 1. For three columns they read thead-1, thead-2, thead-3.
            if (bHead) {
                sb.AppendLine("   <thead>");
                sb.AppendLine("    <tr>");
                for (j = 0; j < AnzCol; j++) {
                    sb.AppendLine("     <th> thead-" + (j + 1) + "</th>");
                }
                sb.AppendLine("    </tr>");
                sb.AppendLine("   </thead>");
            }


            // Reset just before the body. Header and footer cells never advance it, so body
            // numbering starts at 1 whatever sections come before.
            iCell = 0;

            if (bBody) {
                sb.AppendLine("   <tbody>");
            }

            // The body loops are 1-based so that i and j can be compared directly with 1 to find
            // the first row and the first column.
            for (i = 1; i <= AnzRow; i++) {
                sb.AppendLine("     <tr>");
                for (j = 1; j <= AnzCol; j++) {
                    iCell++;
                    // First-column headers take priority over first-row headers, so when
                    // bHeaderInFirstCol is set, cell (1,1) is decided here. The non-short-circuit
                    // & evaluates both sides, but with no side effects it gives the same result as
                    // &&.
                    if (j == 1 & bHeaderInFirstCol) {
                        if (i == 1 & bHeaderInFirstCol) {
                            // The top-left header label uses i + j, which is 2 at (1,1), so it
                            // reads th-2.
                            sb.AppendLine("      <th>th-" + (i + j) + "</th>");
                        }
                        else {
                            // Other first-column headers carry the running cell number. With 3
                            // columns, the first cell of row 2 is cell 4, so it reads 4-zelle
                            // inside th.
                            sb.AppendLine("      <th> " + iCell + "-zelle</th>");
                        }
                    }
                    else if (i == 1 & bHeaderInFirstRow) {
                        // First-row header labels also use i + j. On row 1 that gives th-2, th-3
                        // and so on from the left. When the first column is also a header, column
                        // 1 already took th-2 above, and column 2 continues with th-3.
                        sb.AppendLine("      <th>th-" + (i + j) + " </th>");
                    }
                    else {
                        // Ordinary data cell. In a 2 by 3 table with no header flags, row 2,
                        // column 1 is cell 4 and reads 4-zelle.
                        sb.AppendLine("      <td> " + iCell + "-zelle</td>");
                    }

                }
                sb.AppendLine("     </tr>");
            }
            if (bBody) {
                sb.AppendLine("     </tbody>");
            }

            // Footer labels count from 0, unlike the thead labels. Three columns give tfoot-0,
            // tfoot-1, tfoot-2.
            if (bFoot) {
                sb.AppendLine("   <tfoot>");
                sb.AppendLine("    <tr>");
                for (j = 0; j < AnzCol; j++) {
                    sb.AppendLine("     <td>tfoot-" + j + "</td>");
                }
                sb.AppendLine("    </tr>");
                sb.AppendLine("   </tfoot>");
            }

            sb.AppendLine("  </table>");
            return sb.ToString();
        }
        /// <summary>
        /// Shows the table dialog modally. Only when Retcode is true does it pass the dialog's
        /// eleven settings to createTable, in parameter order, and insert the returned markup.
        /// Cancelling inserts nothing.
        /// </summary>
        public static void InsertHTML_Table(MyTextBox editor) {
            FInsertHTMLTable dlg = new FInsertHTMLTable();
            dlg.ShowDialog();
            if (dlg.Retcode) {
                string sTable = createTable(dlg.AnzRow, dlg.AnzCol, dlg.HeaderInFirstRow, dlg.HeaderInFirstCol,
                                                    dlg.Head, dlg.Foot, dlg.Body,
                                                    dlg.CellSpacing, dlg.CellPadding, dlg.Colgroup,
                                                    dlg.CellFrame);
                editor.InsertZeile(sTable);
            }

        }
        /// <summary>
        /// Single table row with two cells, for adding to an existing table.
        /// </summary>
        public static void InsertHTML_TR(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  <tr>");
            sb.AppendLine("    <td>Text1</td>");
            sb.AppendLine("    <td>Text2</td>");
            sb.AppendLine("  </tr>");
            editor.InsertZeile(sb.ToString());
        }

        /// <summary>
        /// Self-closing horizontal rule in XHTML style.
        /// </summary>
        public static void InsertHTML_HR(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  <hr  />");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Goes through InsertText like the other inline snippets (anchor, font tags). The text
        /// still ends with the newline that AppendLine adds. The mailto target is left empty for
        /// the address.
        /// </summary>
        public static void InsertHTML_EMailLink(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  <a href=\"mailto:\"> Adresse </a>");
            editor.InsertText(sb.ToString());
        }
        /// <summary>
        /// Relative link to a placeholder page, inserted through InsertZeile, unlike the mail link.
        /// </summary>
        public static void InsertHTML_Link(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  <a href=\"bsp.xhtml\">   text  </a>");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Named anchor with an empty name, inserted through InsertText for use as a jump target.
        /// </summary>
        public static void InsertHTML_Anchor(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<a name=\"\"> </a>");
            editor.InsertText(sb.ToString());
        }
        /// <summary>
        /// HTML comment with placeholder text.
        /// </summary>
        public static void InsertHTML_Comment(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  <!--  Kommentar -->");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// The inline formatting tags leave two spaces between the opening and closing tag as room
        /// for the text. Each goes through InsertText with a trailing newline.
        /// InsertForm_HTML5_Strong inserts the same tag pair through InsertZeile without one.
        /// </summary>
        public static void InsertHTML_Font_Bold(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<strong>  </strong>");
            editor.InsertText(sb.ToString());
        }
        /// <summary>
        /// Italic pair, inserted the same way as the bold snippet.
        /// </summary>
        public static void InsertHTML_Font_Italic(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<i>  </i>");
            editor.InsertText(sb.ToString());
        }
        /// <summary>
        /// Underline pair.
        /// </summary>
        public static void InsertHTML_Font_Underline(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<u>  </u>");
            editor.InsertText(sb.ToString());
        }
        /// <summary>
        /// Strike-through pair, the same markup as InsertForm_HTML5_S apart from spacing and
        /// newline.
        /// </summary>
        public static void InsertHTML_Font_LineThrough(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<s>  </s>");
            editor.InsertText(sb.ToString());
        }
        /// <summary>
        /// Superscript pair.
        /// </summary>
        public static void InsertHTML_Font_Sup(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<sup>  </sup>");
            editor.InsertText(sb.ToString());
        }
        /// <summary>
        /// Subscript pair.
        /// </summary>
        public static void InsertHTML_Font_Sub(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<sub>  </sub>");
            editor.InsertText(sb.ToString());
        }
        /// <summary>
        /// Passes the caller's string through unchanged, so the caller decides which character or
        /// entity ends up in the text.
        /// </summary>
        public static void InsertHTML_Font_Char(MyTextBox editor, string input) {
            editor.InsertText(input);
        }
        /// <summary>
        /// Stylesheet link preceded by an HTML comment saying it belongs in the head section. The
        /// href and title are example values.
        /// </summary>
        public static void InsertHTML_CSSReferenzExtern(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  <!--  Muss in den Header-Abschnitt -->");
            sb.AppendLine("<link rel=\"stylesheet\" type=\"text/css\"   href=\"style_bsp.css\" title=\"style1\"/>  ");
            sb.AppendLine("  ");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Embedded style element with an example body rule and the same head-section note. The id
        /// lets scripts reach the element.
        /// </summary>
        public static void InsertHTML_CSSReferenzLocal(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  <!--  Muss in den Header-Abschnitt -->  ");
            sb.AppendLine("  <style type=\"text/css\"  id=\"internalStyle\" >  ");
            sb.AppendLine("    body {  ");
            sb.AppendLine("      font-size: 1em;");
            sb.AppendLine("      color: rgb(255,100,100);  ");
            sb.AppendLine("      font-weight:300;  ");
            sb.AppendLine("    }  ");
            sb.AppendLine("  </style>  ");
            sb.AppendLine("  ");
            editor.InsertZeile(sb.ToString());
        }

        /// <summary>
        /// The HTML5 element stubs each emit an empty rule whose middle line holds three spaces for
        /// declarations. InsertCSS_HTML5_item does the same for any selector the caller passes.
        /// </summary>
        public static void InsertCSS_HTML5_Header(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("header{");
            sb.AppendLine("   ");
            sb.AppendLine("}");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Empty nav rule.
        /// </summary>
        public static void InsertCSS_HTML5_Nav(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("nav{");
            sb.AppendLine("   ");
            sb.AppendLine("}");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Empty section rule.
        /// </summary>
        public static void InsertCSS_HTML5_Section(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("section{");
            sb.AppendLine("   ");
            sb.AppendLine("}");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Empty aside rule.
        /// </summary>
        public static void InsertCSS_HTML5_Aside(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("aside{");
            sb.AppendLine("   ");
            sb.AppendLine("}");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Empty footer rule.
        /// </summary>
        public static void InsertCSS_HTML5_Footer(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("footer{");
            sb.AppendLine("   ");
            sb.AppendLine("}");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Empty article rule.
        /// </summary>
        public static void InsertCSS_HTML5_Article(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("article{");
            sb.AppendLine("   ");
            sb.AppendLine("}");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// The only internal member. It inserts the required and invalid rules in one block, and
        /// invalid fields also get an error image pinned to their right edge without tiling.
        /// </summary>
        internal static void InsertCSS_HTML5_Required(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("input:required{");
            sb.AppendLine("  border:2px solid black;");
            sb.AppendLine("}");
            sb.AppendLine("input:invalid{");
            sb.AppendLine("background-image:url(\"error.png\");");
            sb.AppendLine("  background-position:right;");
            sb.AppendLine("  background-repeat:no-repeat;");
            sb.AppendLine("  border:2px solid red;  ");
            sb.AppendLine("}");
            sb.AppendLine("");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// General form of the element stubs above: the caller's item becomes the selector
        /// verbatim. For example, passing nav gives the same text as InsertCSS_HTML5_Nav.
        /// </summary>
        public static void InsertCSS_HTML5_item(MyTextBox editor, string item) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(item + "{");
            sb.AppendLine("   ");
            sb.AppendLine("}");
            editor.InsertZeile(sb.ToString());
        }

        /// <summary>
        /// Emits a hover rule on the .box class that grows the font size to 3em over five seconds.
        /// Only the timing function comes from the caller and is inserted verbatim, for example
        /// ease-in-out.
        /// </summary>
        public static void InsertCSS_HTML5_InsertTransition(MyTextBox editor, string transition_timing_function) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(".box:hover {");
            sb.AppendLine("  transition-property:font-size;");
            sb.AppendLine("  transition-duration:5s;");
            sb.AppendLine("  transition-timing-function:" + transition_timing_function + ";");
            sb.AppendLine("");
            sb.AppendLine("  font-size:3em;");
            sb.AppendLine("}");
            editor.InsertZeile(sb.ToString());

        }

        public static void InsertCSS_HTML5_InsertAnimationBlock(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  animation-delay:8s;");
            sb.AppendLine("  animation-duration: 7s;");
            sb.AppendLine("  animation-timing-function: linear ;  /* ease, ease-in, ease-out, ease-in-out, linear  */");
            sb.AppendLine("  animation-iteration-count:1; /* 1, 1.5, infinite  */");
            sb.AppendLine("  animation-direction:normal; /* normal,reverse,alternate, alternate-reverse,alternate-reverse  */");
            sb.AppendLine("  /* Which values are guilty at the end; */");
            sb.AppendLine("  animation-fill-mode:none; /* none|forwards|backwards|both|initial|inherit; */");
            sb.AppendLine("  animation-name: imagetext;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// from and to are the 0% and 100% keyframes, so this animates the width from 10px to 350px
        /// over whatever duration the animation rule sets.
        /// </summary>
        public static void InsertCSS_HTML5_InsertkeyframesFromTo(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("@keyframes myID{");
            sb.AppendLine("  from {");
            sb.AppendLine("    width: 10px; ");
            sb.AppendLine("  }");
            sb.AppendLine("  to {");
            sb.AppendLine("   width: 350px;");
            sb.AppendLine("  }");
            sb.AppendLine("}");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Four stops at 0, 33, 66 and 100 percent give three roughly equal phases. With a 9-second
        /// duration, each colour change takes about 3 seconds.
        /// </summary>
        public static void InsertCSS_HTML5_InsertkeyframesProzent(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("@keyframes myID{");
            sb.AppendLine("  0% {");
            sb.AppendLine("    background:white;");
            sb.AppendLine("  }  ");
            sb.AppendLine("  33% {");
            sb.AppendLine("    background:yellow;");
            sb.AppendLine("  }  ");
            sb.AppendLine("  66% {");
            sb.AppendLine("    background:green;");
            sb.AppendLine("  }  ");
            sb.AppendLine("  100% {");
            sb.AppendLine("    background:black;");
            sb.AppendLine("  }  ");
            sb.AppendLine("}    ");
            editor.InsertZeile(sb.ToString());
        }

        /// <summary>
        /// Each transform snippet inserts one declaration through InsertText. A second transform
        /// declaration in the same rule replaces the first, so to combine effects the functions
        /// must be listed in one value.
        /// </summary>
        public static void CSS_HTML5_Transform_Rotate(MyTextBox editor) {
            editor.InsertText("transform:rotate(23.5deg);");
        }
        /// <summary>
        /// Shifts the element 3px to the right without affecting the layout around it.
        /// </summary>
        public static void CSS_HTML5_Transform_TranslateX(MyTextBox editor) {
            editor.InsertText("transform:translateX(3px);");
        }
        /// <summary>
        /// Shifts the element 3px down.
        /// </summary>
        public static void CSS_HTML5_Transform_TranslateY(MyTextBox editor) {
            editor.InsertText("transform:translateY(3px);");
        }
        /// <summary>
        /// Shifts 3px horizontally and 1px vertically in one call.
        /// </summary>
        public static void CSS_HTML5_Transform_TranslateXY(MyTextBox editor) {
            editor.InsertText("transform:translate(3px,1px);");
        }
        /// <summary>
        /// scaleX(1.3) widens the element by 30%, so a 100px box renders 130px wide.
        /// </summary>
        public static void CSS_HTML5_Transform_ScaleX(MyTextBox editor) {
            editor.InsertText("transform:scaleX(1.3);");
        }
        /// <summary>
        /// scaleY(1.5) makes a 40px-high box render 60px high.
        /// </summary>
        public static void CSS_HTML5_Transform_ScaleY(MyTextBox editor) {
            editor.InsertText("transform:scaleY(1.5);");
        }
        /// <summary>
        /// Takes two factors: 1.2 horizontally and 1.6 vertically.
        /// </summary>
        public static void CSS_HTML5_Transform_ScaleXY(MyTextBox editor) {
            editor.InsertText("transform:scale(1.2, 1.6);");
        }
        /// <summary>
        /// Slants the element along the x axis by 1.3 degrees.
        /// </summary>
        public static void CSS_HTML5_Transform_SkewX(MyTextBox editor) {
            editor.InsertText("transform:skewX(1.3deg);");
        }
        /// <summary>
        /// Slants the element along the y axis.
        /// </summary>
        public static void CSS_HTML5_Transform_SkewY(MyTextBox editor) {
            editor.InsertText("transform:skewY(1.3deg);");
        }
        /// <summary>
        /// Skews both axes in one call, x first.
        /// </summary>
        public static void CSS_HTML5_Transform_SkewXY(MyTextBox editor) {
            editor.InsertText("transform:skew(1.2deg, 1.3deg);");
        }

        /// <summary>
        /// Inserts the gradient text the caller has built, unchanged.
        /// </summary>
        public static void InsertCSS_HTML5_Gradient(MyTextBox editor, string gradient) {
            editor.InsertText(gradient);
        }
        /// <summary>
        /// Empty form with no attributes, leaving a blank line for controls.
        /// </summary>
        public static void InsertForm_Formrange1(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  <form>");
            sb.AppendLine("");
            sb.AppendLine("  </form>");
            editor.InsertZeile(sb.ToString());
        }

        /// <summary>
        /// Form that submits by GET to a placeholder script. GET puts the fields into the query
        /// string of the URL.
        /// </summary>
        public static void InsertForm_Formrange2(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  <form method=\"get\" action=\"test.php\" >");
            sb.AppendLine("");
            sb.AppendLine("  </form>");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// fieldset with a legend heading that groups the controls placed inside it.
        /// </summary>
        public static void InsertForm_FieldsetLegend(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("    <fieldset>");
            sb.AppendLine("      <legend>Überschrift</legend>");
            sb.AppendLine("    </fieldset>");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// The input sits inside its label and is also linked by for and the id userId, so clicking
        /// the label text focuses the field. maxlength 10 limits typing below the 14-character
        /// display width.
        /// </summary>
        public static void InsertForm_Label(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  <label for=\"userId\" > Username  ");
            sb.AppendLine("    <!-- insert a form element -->  ");
            sb.AppendLine("       <input type=\"text\" name=\"inputText\"  id=\"userId\" value=\"Vorgabetext\" size=\"14\" maxlength=\"10\" autofocus=\"autofocus\"  />");
            sb.AppendLine("  </label>  ");
            sb.AppendLine("  <br />");
            sb.AppendLine("  <br />");
            sb.AppendLine("  ");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Plain text field with a preset value and a 12-character display width.
        /// </summary>
        public static void InsertForm_Textfeld1(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  <input type=\"text\" name=\"name1\" value=\"Vorgabetext\" size=\"12\" />");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Because value is also set, the placeholder text appears only after the user clears the
        /// field. required makes the form refuse to submit while the field is empty.
        /// </summary>
        public static void InsertForm_Textfeld2(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  <input type=\"text\" name=\"name1\" placeholder=\"Vorgabetext(placeholder)\" value=\"Vorgabetext\" size=\"12\"   autofocus=\"autofocus\"  required=\"required\"/>");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Password field: typed characters are masked on screen, but the preset value is still
        /// sent in clear text with the form.
        /// </summary>
        public static void InsertForm_Password(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  <input type=\"password\" name=\"name1\" value=\"Vorgabetext\" size=\"12\" />");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Adds a pattern attribute. The two HTML comments carry alternative patterns to swap in. A
        /// pattern must match the entire value for the field to count as valid.
        /// </summary>
        public static void InsertForm_TextfeldPattern(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<!--  IP-Address  pattern=\"[0-9]{1,3}.[0-9]{1,3}.[0-9]{1,3}\" --> ");
            sb.AppendLine("<!--  Name-pattern: pattern=\"[A-Z][a-z]{1,30}\" --> ");
            sb.AppendLine("<input type=\"text\" name=\"name1\" placeholder=\"Vorgabetext(placeholder)\" pattern=\"[0-9]{1,3}.[0-9]{1,3}.[0-9]{1,3}\" value=\"Vorgabetext\" size=\"12\"   autofocus=\"autofocus\"  required=\"required\"/>");
            sb.AppendLine("  ");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Textarea of 10 rows by 50 columns. The HTML comment above it lists the wrap options.
        /// </summary>
        public static void InsertForm_Textarea(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<br />");
            sb.AppendLine("  <!-- attribs wrap: a)off b)HARD  c)SOFT -->");
            sb.AppendLine("  <textarea name=\"editor\" rows=\"10\" cols=\"50\"  wrap=\"SOFT\"> Eingabe eines Textes in einem Editor</textarea>");
            editor.InsertZeile(sb.ToString());

        }
        /// <summary>
        /// Hidden input: it is sent with the form but not shown on the page.
        /// </summary>
        public static void InsertForm_Hidden(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  <input type=\"hidden\" name=\"geheim\" value=\"passwort\" size=\"12\"/>");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Checkbox. Its value is sent only when it is ticked.
        /// </summary>
        public static void InsertForm_CheckBox(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  <input type=\"checkbox\" name=\"cad1\" value=\"CAD1\" /> AutoCAD<br />");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Three radio buttons share the name R1, which makes them one group: selecting one clears
        /// the others. The first starts checked, so the group always sends a value.
        /// </summary>
        public static void InsertForm_RadioButton(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  <br />");
            sb.AppendLine("  <input type=\"radio\" name=\"R1\" value=\"CAD1\" checked=\"checked\" /> AutoCAD  <br />");
            sb.AppendLine("  <input type=\"radio\" name=\"R1\" value=\"CAD2\"  /> TurboCAD <br />");
            sb.AppendLine("  <input type=\"radio\" name=\"R1\" value=\"CAD3\"  /> Eagle<br />");
            sb.AppendLine("");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Drop-down list with the middle option preselected. The comment shows the size and
        /// multiple attributes that turn it into a multi-select list box.
        /// </summary>
        public static void InsertForm_ComboBox(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  <br />");
            sb.AppendLine("  <select name=\"objekte\" >  <!--   size=\"6\" multiple=\"multiple\"  -->   ");
            sb.AppendLine("    <option > Circle </option >");
            sb.AppendLine("    <option selected=\"selected\" > Square </option >");
            sb.AppendLine("    <option  > Polygon </option >");
            sb.AppendLine("  </select>");
            sb.AppendLine("");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Colour picker input.
        /// </summary>
        public static void InsertForm_HTML5_Color(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  Colordialog: <input type=\"color\" name=\"color1\" value=\"color1\" /> <br />");
            sb.AppendLine("");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Date picker input.
        /// </summary>
        public static void InsertForm_HTML5_Date(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(" 1. Date: <input type=\"date\" name=\"datum1\" value=\"datum1\" /><br />");
            sb.AppendLine("");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Date-and-time picker without a time zone.
        /// </summary>
        public static void InsertForm_HTML5_Date_local(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(" 1. Date: <input type=\"datetime-local\" name=\"datum1\" value=\"datum1\" /><br />");
            sb.AppendLine("");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Number field limited to 0..100, starting at 12.
        /// </summary>
        public static void InsertForm_HTML5_Number(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("1. Number <input type=\"number\" name=\"zahl1\"  min=\"0\"  max=\"100\" value =\"12\" /> <br />");
            sb.AppendLine("");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Range slider from 10 to 100 in steps of 5, starting at 55, so it has 19 positions. The
        /// output element shows the starting value 55.
        /// </summary>
        public static void InsertForm_HTML5_Range1(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  <input type=\"range\" name=\"range1\" min=\"10\" max=\"100\" step=\"5\" value=\"55\" />");
            sb.AppendLine("  <output name=\"range1_output\" onforminput=\"value=range1.value\"> 55 </output> <br />");
            sb.AppendLine("");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Inserts exactly the same text as InsertForm_HTML5_Range1.
        /// </summary>
        public static void InsertForm_HTML5_Range2(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  <input type=\"range\" name=\"range1\" min=\"10\" max=\"100\" step=\"5\" value=\"55\" />");
            sb.AppendLine("  <output name=\"range1_output\" onforminput=\"value=range1.value\"> 55 </output> <br />");
            sb.AppendLine("");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// A value of 25.67 within 0..100 draws the gauge about a quarter full.
        /// </summary>
        public static void InsertForm_HTML5_Meter(MyTextBox editor) {
            editor.InsertZeile("  <meter id=\"meter1\" min=\"0\"  max=\"100\" value=\"25.67\" title=\"KW\" > </meter>");
        }
        /// <summary>
        /// The for attribute lists, separated by spaces, the ids of the inputs whose values the
        /// result depends on.
        /// </summary>
        public static void InsertForm_HTML5_Output(MyTextBox editor) {
            editor.InsertZeile("  <output for=\"a b\" id=\"ergebnis\">   </output>");
        }
        /// <summary>
        /// Self-closed canvas of 600 by 300 pixels with the id myCanvas, the same id the game-loop
        /// scripts look up.
        /// </summary>
        public static void InsertForm_HTML5_Canvas(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  <canvas id=\"myCanvas\" width=\"600\" height=\"300\" />");
            sb.AppendLine("");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Submit button labelled Send.
        /// </summary>
        public static void InsertForm_Submit(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<input type=\"submit\" value=\"Send\" />");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// formaction and formmethod override the form's own action and method for this button
        /// only.
        /// </summary>
        public static void InsertForm_SubmitFormAction(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<input type=\"submit\" value=\"Send\" formaction=\"page1.xhtml\" formmethod=\"get\" />");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// A button of type button does not submit the form. onclick passes the form to a calc
        /// function, which has to be written separately.
        /// </summary>
        public static void InsertForm_Button(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<input type=\"button\" value=\"Send\" onclick=\"calc(this.form)\"/>");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Reset button that restores every field of the form to its initial value.
        /// </summary>
        public static void InsertForm_Reset(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<input type=\"reset\" value=\"Delete\"/><br />");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Complete form combining a fieldset, a labelled required text field, and submit and reset
        /// buttons, assembled from the same pieces as the individual form snippets.
        /// </summary>
        public static void InsertForm_CompletSample(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<form>");
            sb.AppendLine("  <fieldset>");
            sb.AppendLine("   <legend>Überschrift</legend>");
            sb.AppendLine("   <label for=\"userID\"  > Input:");
            sb.AppendLine("     <input type=\"text\" name=\"inputText\"  id=\"userID\"   placeholder=\"Vorgabetext(placeholder)\" value=\"Vorgabetext\" size=\"14\" maxlength=\"10\" autofocus=\"autofocus\"  required=\"required\" />");
            sb.AppendLine("   </label>");
            sb.AppendLine("   <br />");
            sb.AppendLine("   <br />");
            sb.AppendLine("   <input type=\"submit\" value=\"Send\" />");
            sb.AppendLine("  <input type=\"reset\" value=\"Delete\"/><br />");
            sb.AppendLine("  <br />");
            sb.AppendLine(" </fieldset>");
            sb.AppendLine("</form>");
            sb.AppendLine("");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Empty header element.
        /// </summary>
        public static void InsertForm_HTML5_Header(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<header>");
            sb.AppendLine("");
            sb.AppendLine("</header>");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Empty article element.
        /// </summary>
        public static void InsertForm_HTML5_Arcticle(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<article>");
            sb.AppendLine("");
            sb.AppendLine("</article>");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Section skeleton with empty header and footer and blank lines between them for content.
        /// </summary>
        public static void InsertForm_HTML5_Section(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<section>");
            sb.AppendLine("  <header>");
            sb.AppendLine("");
            sb.AppendLine("  </header>");
            sb.AppendLine("");
            sb.AppendLine("");
            sb.AppendLine("");
            sb.AppendLine("");
            sb.AppendLine("  <footer>");
            sb.AppendLine("");
            sb.AppendLine("  </footer>");
            sb.AppendLine("</section>");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// A heading followed by an aside with its own heading. The aside's id lets CSS or scripts
        /// target it.
        /// </summary>
        public static void InsertForm_HTML5_Aside(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<h2>");
            sb.AppendLine("Ein besonderes Angebot");
            sb.AppendLine("</h2>");
            sb.AppendLine("<aside id=\"angebot1\">");
            sb.AppendLine(" <h2>Shop</h2>");
            sb.AppendLine("</aside>");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Empty footer element.
        /// </summary>
        public static void InsertForm_HTML5_Footer(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<footer>");
            sb.AppendLine("");
            sb.AppendLine("</footer>");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Horizontal navigation: two links on consecutive lines separated by a vertical bar.
        /// </summary>
        public static void InsertForm_HTML5_Nav_Hori(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<nav>");
            sb.AppendLine("  <a href=\"link1.html\" title=\"link1\">Link1</a> |");
            sb.AppendLine("  <a href=\"link2.html\" title=\"link2\">Link2</a>");
            sb.AppendLine("</nav>");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Vertical navigation: links inside a ul, one per list item.
        /// </summary>
        public static void InsertForm_HTML5_Nav_Verti(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<nav>");
            sb.AppendLine("  <ul>");
            sb.AppendLine("    <li><a href=\"Struktur.html\" title=\"Struktur\">Struktur</a></li>");
            sb.AppendLine("    <li><a href=\"Darstellung.html\" title=\"Darstellung\">Darstellung</a></li>");
            sb.AppendLine("  </ul>");
            sb.AppendLine("</nav>");
            editor.InsertZeile(sb.ToString());

        }
        /// <summary>
        /// Progress bar showing 24 of 100, roughly a quarter full.
        /// </summary>
        public static void InsertForm_HTML5_Progress(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<progress id=\"progress1\"  value=\"24\" min=\"0\"  max=\"100\" >");
            sb.AppendLine("</progress>");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// figure holding an image and a caption element.
        /// </summary>
        public static void InsertForm_HTML5_Figure(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<figure> ");
            sb.AppendLine("  <img src=\"image1.png\" >");
            sb.AppendLine("  <figurecaption>Hier steht die Beschreibung des Bildes </figurecaption>");
            sb.AppendLine("</figure>");
            editor.InsertZeile(sb.ToString());
        }

        /// <summary>
        /// The input's list attribute must equal the datalist's id for the options to be offered as
        /// suggestions.
        /// </summary>
        public static void InsertForm_HTML5_Datalist(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<input type=\"text\" list=\"myDatalist\">");
            sb.AppendLine("<datalist id=\"myDatalist\" >");
            sb.AppendLine("  <option value=\"Item1\">");
            sb.AppendLine("  <option value=\"Item2\">");
            sb.AppendLine("  <option value=\"Item3\">");
            sb.AppendLine("</datalist>");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// This and the following one-line methods insert a bare tag pair with two spaces inside,
        /// through InsertZeile.
        /// </summary>
        public static void InsertForm_HTML5_Datetime(MyTextBox editor) {
            editor.InsertZeile("<datetime>  </datetime>");
        }
        /// <summary>
        /// Tag pair named month.
        /// </summary>
        public static void InsertForm_HTML5_Month(MyTextBox editor) {
            editor.InsertZeile("<month>  </month>");
        }
        /// <summary>
        /// Tag pair named week.
        /// </summary>
        public static void InsertForm_HTML5_Week(MyTextBox editor) {
            editor.InsertZeile("<week>  </week>");
        }
        /// <summary>
        /// time element pair.
        /// </summary>
        public static void InsertForm_HTML5_Time(MyTextBox editor) {
            editor.InsertZeile("<time>  </time>");
        }
        /// <summary>
        /// Tag pair named keygen.
        /// </summary>
        public static void InsertForm_HTML5_Keygen(MyTextBox editor) {
            editor.InsertZeile("<keygen>  </keygen>");
        }
        /// <summary>
        /// Tag pair named tel.
        /// </summary>
        public static void InsertForm_HTML5_Tel(MyTextBox editor) {
            editor.InsertZeile("<tel>  </tel>");
        }
        /// <summary>
        /// Tag pair named search.
        /// </summary>
        public static void InsertForm_HTML5_Search(MyTextBox editor) {
            editor.InsertZeile("<search>  </search>");
        }
        /// <summary>
        /// Tag pair named url.
        /// </summary>
        public static void InsertForm_HTML5_Url(MyTextBox editor) {
            editor.InsertZeile("<url>  </url>");
        }
        /// <summary>
        /// Tag pair named email.
        /// </summary>
        public static void InsertForm_HTML5_EMail(MyTextBox editor) {
            editor.InsertZeile("<email>  </email>");
        }

        /// <summary>
        /// Video with three sources. The browser plays the first one whose type it supports; the
        /// text line shows only in browsers with no video support.
        /// </summary>
        public static void InsertForm_HTML5_Video1(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<video controls=\"controls\" >");
            sb.AppendLine("  <source src=\"myvideo.mp4\"  type=\"video/mp4\"/>");
            sb.AppendLine("  <source src=\"myvideo.ogv\"  type=\"video/ogg\"/>");
            sb.AppendLine("  <source src=\"myvideo.webm\"  type=\"video/webm\"/>");
            sb.AppendLine("  Ihr Browser unterstützt kein HTML5-Video");
            sb.AppendLine("</video>");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Adds autoplay, muted and loop. poster is shown before playback starts, and preload
        /// metadata fetches only data such as duration and dimensions.
        /// </summary>
        public static void InsertForm_HTML5_Video2(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<video controls=\"controls\"  autoplay=\"autoplay\" muted=\"muted\" loop=\"loop\" ");
            sb.AppendLine("    poster=\"poster.png\" preload=\"metadata\" >");
            sb.AppendLine("  <source src=\"myvideo.mp4\"  type=\"video/mp4\"/>");
            sb.AppendLine("  <source src=\"myvideo.ogv\"  type=\"video/ogg\"/>");
            sb.AppendLine("  <source src=\"myvideo.webm\"  type=\"video/webm\"/>");
            sb.AppendLine("  Ihr Browser unterstützt kein HTML5-Video");
            sb.AppendLine("</video>");
            editor.InsertZeile(sb.ToString());

        }
        /// <summary>
        /// Same as Video2 plus two subtitle tracks. The German track carries default, so it is
        /// shown unless the user chooses otherwise.
        /// </summary>
        public static void InsertForm_HTML5_Video3(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<video controls=\"controls\"  autoplay=\"autoplay\" muted=\"muted\" loop=\"loop\" ");
            sb.AppendLine("    poster=\"poster.png\" preload=\"metadata\" >");
            sb.AppendLine("  <source src=\"myvideo.mp4\"  type=\"video/mp4\"/>");
            sb.AppendLine("  <source src=\"myvideo.ogv\"  type=\"video/ogg\"/>");
            sb.AppendLine("  <source src=\"myvideo.webm\"  type=\"video/webm\"/>");
            sb.AppendLine("  <track label=\"German subtitles\" kind=\"subtitles\" srclang=\"de\" src=\"/german-subtitles.vtt\" default=\"\" />");
            sb.AppendLine("  <track label=\"English subtitles\" kind=\"subtitles\" srclang=\"en\" src=\"/english-subtitles.vtt\"  />");
            sb.AppendLine("  Ihr Browser unterstützt kein HTML5-Video");
            sb.AppendLine("</video>");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Audio element with two sources and a fallback text line.
        /// </summary>
        public static void InsertForm_HTML5_Audio1(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<audio controls=\"controls\" >");
            sb.AppendLine("  <source src=\"myaudio.mp3\"  type=\"audio/mp3\"/>");
            sb.AppendLine("  <source src=\"myaudio.ogv\"  type=\"audio/ogg\"/>");
            sb.AppendLine("  Ihr Browser unterstützt kein HTML5-Audio. Klicken Sie auf <a href=\"myaudio.mp3\" </a>");
            sb.AppendLine("</audio>");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Audio element with autoplay, muted and loop, otherwise the same as Audio1.
        /// </summary>
        public static void InsertForm_HTML5_Audio2(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<audio controls=\"controls\"  autoplay=\"autoplay\" muted=\"muted\" loop=\"loop\"   >");
            sb.AppendLine("  <source src=\"myaudio.mp3\"  type=\"audio/mp3\"/>");
            sb.AppendLine("  <source src=\"myaudio.ogv\"  type=\"audio/ogg\"/>");
            sb.AppendLine("  Ihr Browser unterstützt kein HTML5-Audio. Klicken Sie auf <a href=\"myaudio.mp3\" </a>");
            sb.AppendLine("</audio>");
            editor.InsertZeile(sb.ToString());
        }

        /// <summary>
        /// Asks two yes/no questions before building any text; the answers decide whether mouse and
        /// key handling go into the script. The result is a canvas plus a script whose setInterval
        /// calls draw 30 times a second, since 1000/30 is about 33.3 ms between calls.
        /// </summary>
        public static void HTML5_Canvas_GameLoop1(MyTextBox editor) {
            bool bMouse = Basis.readYesNo("Canvas Element with mouse-Events?", "Insert canvas");
            bool bKey = Basis.readYesNo("Canvas Element with key-Events?", "Insert canvas");
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  <canvas id=\"myCanvas\" width=\"600\" height=\"300\" />");
            sb.AppendLine("  <script type=\"text/javascript\">");
            sb.AppendLine("    // <![CDATA[");
            sb.AppendLine("     \"use strict\";");
            sb.AppendLine();
            sb.AppendLine("    var ctx;");
            sb.AppendLine("    var canvas;");
            sb.AppendLine("    var myIntervall;  ");
            // cssBorderWidth is declared only when mouse events are requested, because only the
            // onMousedown handler appended by insert_mouseevents reads it.
            if (bMouse) {
                sb.AppendLine("    var cssBorderWidth=3;  ");
            }
            sb.AppendLine();
            sb.AppendLine("    window.onload = function() {");
            sb.AppendLine("      \"use strict\";");
            sb.AppendLine("      canvas = document.getElementById('myCanvas');");
            sb.AppendLine("      if (canvas.getContext) {");
            sb.AppendLine("        ctx=canvas.getContext('2d');");
            sb.AppendLine("        console.log(canvas.width);");
            // With bKey, onKeypress is registered here and again further down with the same
            // capture flag. The DOM ignores an identical second registration, so the handler still
            // runs once per event.
            if (bKey) {
                sb.AppendLine("        window.addEventListener( 'keypress', onKeypress, false )");
            }
            sb.AppendLine("          // delete with clearInterval(myIntervall);");
            sb.AppendLine("        myIntervall = setInterval(function() {");
            sb.AppendLine("           draw();");
            sb.AppendLine("        }, 1000/30);");
            sb.AppendLine("       }");
            sb.AppendLine("       else {");
            sb.AppendLine("         alert('Ihr Browser untertützt kein HTML5, Canvas');");
            sb.AppendLine("       }");
            // These registrations come after the if/else inside onload, so they run even when
            // getContext is missing.
            if (bMouse) {
                sb.AppendLine();
                sb.AppendLine("       canvas.addEventListener('mousedown', onMousedown, false );");
            }
            if (bKey) {
                sb.AppendLine();
                sb.AppendLine("       window.addEventListener( \"keydown\", onKeydown, false );");
                sb.AppendLine("       window.addEventListener( \"keypress\", onKeypress, false );");
                sb.AppendLine("       window.addEventListener( \"keyup\", onKeyup, false );");
            }
            sb.AppendLine("    }  // onload ");

            sb.AppendLine();
            sb.AppendLine("    function draw() {");
            sb.AppendLine("      \"use strict\";");
            sb.AppendLine("      if (canvas.getContext) {");
            sb.AppendLine("        ctx.clearRect(0,0, canvas.width,canvas.height);");
            sb.AppendLine("      }  // if (canvas.getContext) ");
            sb.AppendLine("    } // draw");
            sb.AppendLine();
            // The handler functions are appended after draw only when requested. The names
            // registered above (onKeydown, onKeypress, onKeyup, onMousedown) must match the names
            // written by insert_keyevents and insert_mouseevents.
            if (bKey) {
                insert_keyevents(sb);
            }

            if (bMouse) {
                insert_mouseevents(sb);
            }
            // Closes the CDATA section opened at the top of the script, so XHTML parsers treat the
            // script body as text. Both markers sit behind // so plain HTML parsers read them as
            // JavaScript comments.
            sb.AppendLine("  // ]]>");
            sb.AppendLine(" </script>");
            editor.InsertZeile(sb.ToString());
        }

        /// <summary>
        /// Appends three handler functions with identical bodies, one per keyboard event. Each logs
        /// and switches on keyCode when it is positive, otherwise on charCode, with empty case arms
        /// to fill in. The caller must place this text inside the script block whose listeners name
        /// these functions.
        /// </summary>
        public static void insert_keyevents(StringBuilder sb) {
            sb.AppendLine("    function onKeydown(e) {");
            sb.AppendLine("      \"use strict\";");
            sb.AppendLine("      if (e.keyCode>0) {");
            sb.AppendLine("         // Zusatzentasten");
            sb.AppendLine("         console.log(\"keyCode: \"+e.keyCode);");
            sb.AppendLine("         switch (e.keyCode) {");
            sb.AppendLine("           case 37: // Pfeil links");
            sb.AppendLine("                   break;");
            sb.AppendLine("           case 38: // Pfeil oben");
            sb.AppendLine("                   break;");
            sb.AppendLine("           case 39: // Pfeil rechts");
            sb.AppendLine("                   break;");
            sb.AppendLine("           case 40: // Pfeil unten");
            sb.AppendLine("                   break;");
            sb.AppendLine("         } // switch ");
            sb.AppendLine("      } // if keyCode");
            sb.AppendLine("      else {");
            sb.AppendLine("        console.log(\"charCode: \"+e.charCode);");
            sb.AppendLine("        switch (e.charCode) {");
            sb.AppendLine("          case 32: // Leerzeichen");
            sb.AppendLine("                   break;");
            sb.AppendLine("          case 48: // 0");
            sb.AppendLine("                   break;");
            sb.AppendLine("          case 65: // A");
            sb.AppendLine("                   break;");
            sb.AppendLine("          case 97: // a");
            sb.AppendLine("                   break;");
            sb.AppendLine("        } // switch ");
            sb.AppendLine("      } // if ");
            sb.AppendLine("    } // keydown");
            sb.AppendLine();

            // Same body as onKeydown, under the name that the keypress listeners register.
            sb.AppendLine("    function onKeypress(e) {");
            sb.AppendLine("      \"use strict\";");
            sb.AppendLine("      if (e.keyCode>0) {");
            sb.AppendLine("         // Zusatzentasten");
            sb.AppendLine("         console.log(\"keyCode: \"+e.keyCode);");
            sb.AppendLine("         switch (e.keyCode) {");
            sb.AppendLine("           case 37: // Pfeil links");
            sb.AppendLine("                   break;");
            sb.AppendLine("           case 38: // Pfeil oben");
            sb.AppendLine("                   break;");
            sb.AppendLine("           case 39: // Pfeil rechts");
            sb.AppendLine("                   break;");
            sb.AppendLine("           case 40: // Pfeil unten");
            sb.AppendLine("                   break;");
            sb.AppendLine("         } // switch ");
            sb.AppendLine("      } // if keyCode");
            sb.AppendLine("      else {");
            sb.AppendLine("        console.log(\"charCode: \"+e.charCode);");
            sb.AppendLine("        switch (e.charCode) {");
            sb.AppendLine("          case 32: // Leerzeichen");
            sb.AppendLine("                   break;");
            sb.AppendLine("          case 48: // 0");
            sb.AppendLine("                   break;");
            sb.AppendLine("          case 65: // A");
            sb.AppendLine("                   break;");
            sb.AppendLine("          case 97: // a");
            sb.AppendLine("                   break;");
            sb.AppendLine("        } // switch ");
            sb.AppendLine("      } // if ");
            sb.AppendLine("    }");
            sb.AppendLine();

            // Same body again, under the name that the keyup listener registers.
            sb.AppendLine("    function onKeyup(e) {");
            sb.AppendLine("      \"use strict\";");
            sb.AppendLine("      if (e.keyCode>0) {");
            sb.AppendLine("         // Zusatzentasten");
            sb.AppendLine("         console.log(\"keyCode: \"+e.keyCode);");
            sb.AppendLine("         switch (e.keyCode) {");
            sb.AppendLine("           case 37: // Pfeil links");
            sb.AppendLine("                   break;");
            sb.AppendLine("           case 38: // Pfeil oben");
            sb.AppendLine("                   break;");
            sb.AppendLine("           case 39: // Pfeil rechts");
            sb.AppendLine("                   break;");
            sb.AppendLine("           case 40: // Pfeil unten");
            sb.AppendLine("                   break;");
            sb.AppendLine("         } // switch ");
            sb.AppendLine("      } // if keyCode");
            sb.AppendLine("      else {");
            sb.AppendLine("        console.log(\"charCode: \"+e.charCode);");
            sb.AppendLine("        switch (e.charCode) {");
            sb.AppendLine("          case 32: // Leerzeichen");
            sb.AppendLine("                   break;");
            sb.AppendLine("          case 48: // 0");
            sb.AppendLine("                   break;");
            sb.AppendLine("          case 65: // A");
            sb.AppendLine("                   break;");
            sb.AppendLine("          case 97: // a");
            sb.AppendLine("                   break;");
            sb.AppendLine("        } // switch ");
            sb.AppendLine("      } // if ");
            sb.AppendLine("    }");
            sb.AppendLine();
        }

        /// <summary>
        /// Appends onMousedown, which converts the event position to canvas coordinates by
        /// subtracting the canvas offset and cssBorderWidth. For example, layerX 120 with
        /// offsetLeft 10 and border 3 gives mouseX 107. It relies on the globals canvas and
        /// cssBorderWidth, which the game-loop builders declare only when bMouse is true.
        /// </summary>
        public static void insert_mouseevents(StringBuilder sb) {
            sb.AppendLine("    function onMousedown(e) {");
            sb.AppendLine("      \"use strict\";");
            sb.AppendLine("        var mouseX = e.layerX-canvas.offsetLeft-cssBorderWidth;");
            sb.AppendLine("        var mouseY = e.layerY-canvas.offsetTop-cssBorderWidth;");
            sb.AppendLine("        var message = 'MouseDown position: ' + mouseX + ',' + mouseY; ");
            sb.AppendLine("         console.log(message);");
            sb.AppendLine("    }");
            sb.AppendLine();
        }

        /// <summary>
        /// Works like GameLoop1 but adds a requestAnimationFrame loop: gameloop measures the
        /// milliseconds since the previous frame, passes them to draw as seconds, and schedules
        /// itself again. A 16 ms gap gives draw(0.016). The setInterval timer also keeps calling
        /// draw, without an argument.
        /// </summary>
        public static void HTML5_Canvas_GameLoop2(MyTextBox editor) {
            bool bMouse = Basis.readYesNo("Canvas Element with mouse-Events?", "Insert canvas");
            bool bKey = Basis.readYesNo("Canvas Element with key-Events?", "Insert canvas");
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  <canvas id=\"myCanvas\" width=\"600\" height=\"300\" />");
            sb.AppendLine();
            sb.AppendLine();
            sb.AppendLine("  <script type=\"text/javascript\">");
            sb.AppendLine("    // <![CDATA[");
            sb.AppendLine("     \"use strict\";");
            sb.AppendLine();
            sb.AppendLine("    var ctx;");
            sb.AppendLine("    var canvas;");
            sb.AppendLine("    var myIntervall;  ");
            if (bMouse) {
                sb.AppendLine("    var cssBorderWidth=3;  ");
            }
            // thenTime holds the previous frame's timestamp. onload sets it just before the first
            // gameloop call, so the first delta is close to zero.
            sb.AppendLine("    var thenTime;");
            sb.AppendLine();
            sb.AppendLine("    window.onload = function() {");
            sb.AppendLine("      \"use strict\";");
            sb.AppendLine("      canvas = document.getElementById('myCanvas');");
            sb.AppendLine("      if (canvas.getContext) {");
            sb.AppendLine("        ctx=canvas.getContext('2d');");
            sb.AppendLine();
            sb.AppendLine("        myIntervall = setInterval(function() {");
            sb.AppendLine("           draw();");
            sb.AppendLine("        }, 1000/30);");
            sb.AppendLine();
            // reset runs before the first frame, so any state it sets up exists before draw is
            // first called.
            sb.AppendLine("        reset();");
            sb.AppendLine("        thenTime = Date.now();");
            sb.AppendLine("        gameloop();");
            sb.AppendLine();
            // Here the listeners are registered inside the getContext branch, so they are skipped
            // when the canvas has no 2D support.
            if (bMouse) {
                sb.AppendLine();
                sb.AppendLine("        canvas.addEventListener('mousedown', onMousedown, false );");
            }
            if (bKey) {
                sb.AppendLine();
                sb.AppendLine("        window.addEventListener( \"keydown\", onKeydown, false );");
                sb.AppendLine("        window.addEventListener( \"keypress\", onKeypress, false );");
                sb.AppendLine("        window.addEventListener( \"keyup\", onKeyup, false );");
            }
            sb.AppendLine("       }");
            sb.AppendLine("       else {");
            sb.AppendLine("         alert('Ihr Browser untertützt kein HTML5, Canvas');");
            sb.AppendLine("       }");
            sb.AppendLine("    }  // onload ");
            sb.AppendLine();
            // gameloop is a function expression assigned to a var, so it holds a function only
            // after this line has run. onload fires after the whole script has executed, so the
            // call made there finds it assigned.
            sb.AppendLine("    var gameloop = function () {");
            sb.AppendLine("      var now = Date.now();");
            sb.AppendLine("      var delta = now - thenTime;");
            sb.AppendLine("      draw(delta / 1000);");
            sb.AppendLine("      thenTime = now;");
            sb.AppendLine("      requestAnimationFrame(gameloop);");
            sb.AppendLine("    };");
            sb.AppendLine();
            sb.AppendLine("    function reset() {");
            sb.AppendLine("      \"use strict\";");
            sb.AppendLine("    } // reset");
            sb.AppendLine("");
            sb.AppendLine("    function draw(deltaTime) {");
            sb.AppendLine("      \"use strict\";");
            sb.AppendLine("      ctx.clearRect(0,0, canvas.width,canvas.height);");
            sb.AppendLine("      console.log('in draw');");
            sb.AppendLine("    } // draw");
            sb.AppendLine();
            if (bKey) {
                insert_keyevents(sb);
            }

            if (bMouse) {
                insert_mouseevents(sb);
            }
            sb.AppendLine("  // ]]>");
            sb.AppendLine(" </script>");
            editor.InsertZeile(sb.ToString());
        }

        /// <summary>
        /// Stacks two same-sized canvases: the background is painted once at load, while the main
        /// canvas is cleared and redrawn every frame. CSS appended after the script positions both
        /// canvases absolutely inside a relatively positioned div so they overlap. A message then
        /// asks the user to move that CSS into the stylesheet.
        /// </summary>
        public static void HTML5_Canvas_GameLoop3(MyTextBox editor) {
            bool bMouse = Basis.readYesNo("Canvas Element with mouse-Events?", "Insert canvas");
            bool bKey = Basis.readYesNo("Canvas Element with key-Events?", "Insert canvas");
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  <div id=\"game_object\">");
            sb.AppendLine("  <canvas id=\"bg_canvas\" width=\"400\" height=\"400\" />");
            sb.AppendLine("  <canvas id=\"main_canvas\" width=\"400\" height=\"400\" />");
            sb.AppendLine("  </div>");
            sb.AppendLine();
            sb.AppendLine();
            sb.AppendLine("  <script type=\"text/javascript\">");
            sb.AppendLine("    // <![CDATA[");
            sb.AppendLine("     \"use strict\";");
            sb.AppendLine();
            sb.AppendLine("    var bg_ctx;");
            sb.AppendLine("    var main_ctx;");
            sb.AppendLine("    var bg_canvas;");
            sb.AppendLine("    var main_canvas;");
            sb.AppendLine("    var myIntervall;  ");
            // The mouse handler reads a global named canvas, so with bMouse that variable is
            // declared here and pointed at main_canvas in onload.
            if (bMouse) {
                sb.AppendLine("    var cssBorderWidth=3;  ");
                sb.AppendLine("    var canvas;");
            }
            sb.AppendLine("    var thenTime;");
            sb.AppendLine();
            sb.AppendLine("    window.onload = function() {");
            sb.AppendLine("      \"use strict\";");
            sb.AppendLine("      bg_canvas = document.getElementById('bg_canvas');");
            sb.AppendLine("      main_canvas = document.getElementById('main_canvas');");
            // Both contexts must be available; if either canvas lacks getContext, the whole setup
            // is skipped and the alert is shown.
            sb.AppendLine("      if (bg_canvas.getContext  &&  main_canvas.getContext) {");
            sb.AppendLine("        bg_ctx=bg_canvas.getContext('2d');");
            sb.AppendLine("        main_ctx=main_canvas.getContext('2d');");
            sb.AppendLine();
            // The background is filled once. draw clears only the main canvas, so the background
            // stays visible under every frame.
            sb.AppendLine("        bg_ctx.fillStyle = '#CAFFFF';");
            sb.AppendLine("        bg_ctx.fillRect(0,0, bg_canvas.width, bg_canvas.height);");
            sb.AppendLine();
            sb.AppendLine("        myIntervall = setInterval(function() {");
            sb.AppendLine("           draw();");
            sb.AppendLine("        }, 1000/30);");
            sb.AppendLine();
            sb.AppendLine("        reset();");
            sb.AppendLine("        thenTime = Date.now();");
            sb.AppendLine("        gameloop();");
            sb.AppendLine();
            if (bMouse) {
                sb.AppendLine();
                // Points the shared canvas variable at the top canvas before the listener is
                // attached, so clicks are measured against the layer that receives them.
                sb.AppendLine("        canvas = main_canvas;");
                sb.AppendLine("        canvas.addEventListener('mousedown', onMousedown, false );");
            }
            if (bKey) {
                sb.AppendLine();
                sb.AppendLine("        window.addEventListener( \"keydown\", onKeydown, false );");
                sb.AppendLine("        window.addEventListener( \"keypress\", onKeypress, false );");
                sb.AppendLine("        window.addEventListener( \"keyup\", onKeyup, false );");
            }
            sb.AppendLine("       }");
            sb.AppendLine("       else {");
            sb.AppendLine("         alert('Ihr Browser untertützt kein HTML5, Canvas');");
            sb.AppendLine("       }");
            sb.AppendLine("    }  // onload ");
            sb.AppendLine();
            sb.AppendLine("    var gameloop = function () {");
            sb.AppendLine("      var now = Date.now();");
            sb.AppendLine("      var delta = now - thenTime;");
            sb.AppendLine("      draw(delta / 1000);");
            sb.AppendLine("      thenTime = now;");
            sb.AppendLine("      requestAnimationFrame(gameloop);");
            sb.AppendLine("    };");
            sb.AppendLine();
            sb.AppendLine("    function reset() {");
            sb.AppendLine("      \"use strict\";");
            sb.AppendLine("    } // reset");
            sb.AppendLine("");
            sb.AppendLine("    function draw(deltaTime) {");
            sb.AppendLine("      \"use strict\";");
            sb.AppendLine("      main_ctx.clearRect(0,0, main_canvas.width,main_canvas.height);");
            sb.AppendLine("      main_ctx.fillStyle = 'blue';");
            sb.AppendLine("      main_ctx.fillRect(10,10, 100, 50);");
            sb.AppendLine("      console.log('in draw');");
            sb.AppendLine("    } // draw");
            sb.AppendLine();
            if (bKey) {
                insert_keyevents(sb);
            }

            if (bMouse) {
                insert_mouseevents(sb);
            }
            sb.AppendLine("  // ]]>");
            sb.AppendLine(" </script>");
            sb.AppendLine();
            // The CSS is inserted together with the script, between CSS comments, although it does
            // not belong in a script block. The message box after the insert tells the user to
            // move it.
            sb.AppendLine(" /*  CSS-Datei */");
            sb.AppendLine("#game_object {");
            sb.AppendLine("  position:relative;");
            sb.AppendLine("}");
            sb.AppendLine();
            sb.AppendLine("canvas {");
            sb.AppendLine("  position:absolute;");
            sb.AppendLine("}");
            sb.AppendLine(" /*  CSS-Datei */");
            editor.InsertZeile(sb.ToString());
            Basis.Message("Bitte kopieren Sie den CSS-Abschnitt in die CSS-Datei resp. CSS-Abschnitt", "Hinweis");
        }

        /// <summary>
        /// The drawing snippets assume a ctx variable such as the one the game-loop scripts
        /// declare. Nothing appears until stroke is called.
        /// </summary>
        public static void HTML5_Canvas_Line1(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  ctx.beginPath();");
            sb.AppendLine("  ctx.moveTo(0, 0);");
            sb.AppendLine("  ctx.lineTo(200, 100);");
            sb.AppendLine("  ctx.stroke();");
            editor.InsertZeile(sb.ToString());

        }

        /// <summary>
        /// Uses an i that must already be in scope, for example a loop counter; i = 2 gives a
        /// 3-pixel line.
        /// </summary>
        public static void HTML5_Canvas_Line2(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  ctx.lineWidth = 1 + i;");
            sb.AppendLine("  ctx.strokeStyle = \"blue\";");
            sb.AppendLine("  ctx.beginPath();");
            sb.AppendLine("  ctx.moveTo(0, 0);");
            sb.AppendLine("  ctx.lineTo(200, 100);");
            sb.AppendLine("  ctx.stroke();");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// rect only adds the rectangle to the current path; stroke then draws it with the 4px
        /// green settings.
        /// </summary>
        public static void HTML5_Canvas_Rect(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  ctx.beginPath();");
            sb.AppendLine("  ctx.lineWidth = 4;");
            sb.AppendLine("  ctx.strokeStyle = \"green\";");
            sb.AppendLine("  ctx.rect(30, 10, 150, 20);");
            sb.AppendLine("  ctx.stroke();");
            editor.InsertZeile(sb.ToString());

        }
        /// <summary>
        /// strokeRect draws immediately without touching the current path, as the inline comment
        /// notes.
        /// </summary>
        public static void HTML5_Canvas_StrokeRect(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  ctx.lineWidth = 4;");
            sb.AppendLine("  ctx.strokeStyle = \"green\";");
            sb.AppendLine("  ctx.strokeRect(30, 10, 150, 20);  // ohne path");
            editor.InsertZeile(sb.ToString());

        }

        /// <summary>
        /// fillRect uses only fillStyle, so the lineWidth and strokeStyle lines have no visible
        /// effect on this rectangle.
        /// </summary>
        public static void HTML5_Canvas_FillRect(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  ctx.lineWidth = 4;");
            sb.AppendLine("  ctx.strokeStyle = \"green\";");
            sb.AppendLine("  ctx.fillStyle = \"red\";");
            sb.AppendLine("  ctx.fillRect(30, 10, 150, 20);  // ohne path");
            editor.InsertZeile(sb.ToString());

        }
        /// <summary>
        /// Makes the 150 by 20 area starting at (30,10) fully transparent.
        /// </summary>
        public static void HTML5_Canvas_ClearRect(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("ctx.clearRect(30, 10, 150, 20);  // ohne path");
            editor.InsertZeile(sb.ToString());

        }
        /// <summary>
        /// Math.PI+Math.PI is 2π radians, a full turn. x, y, r, alpha and anticlockwise are names
        /// that must be defined before this runs.
        /// </summary>
        public static void HTML5_Canvas_Arc(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  ctx.beginPath();");
            sb.AppendLine("  ctx.lineWidth = 4;");
            sb.AppendLine("  ctx.strokeStyle = \"green\";");
            sb.AppendLine("  arc(x,y, r, alpha, Math.PI+Math.PI, anticlockwise);");
            sb.AppendLine("  ctx.stroke();");
            editor.InsertZeile(sb.ToString());

        }

        /// <summary>
        /// Draws a full white disc. fill runs before stroke, so the 2px outline is drawn over the
        /// edge of the fill.
        /// </summary>
        public static void HTML5_Canvas_FillArc(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  ctx.beginPath();");
            sb.AppendLine("  ctx.lineWidth = 2;");
            sb.AppendLine("  ctx.arc(x,y, r, 0, Math.PI+Math.PI, false);");
            sb.AppendLine("  ctx.fillStyle = 'white';");
            sb.AppendLine("  ctx.fill();");
            sb.AppendLine("  ctx.strokeStyle = 'white';");
            sb.AppendLine("  ctx.stroke();");
            sb.AppendLine("  ctx.closePath();");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Draws the outline of the text in blue, with its baseline starting at (20,150).
        /// </summary>
        public static void HTML5_Canvas_StrokeText(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  ctx.font = \"24px Verdana\";");
            sb.AppendLine("  ctx.strokeStyle = \"blue\";");
            sb.AppendLine("  ctx.strokeText(\"fillText: strokeText\", 20, 150);");
            editor.InsertZeile(sb.ToString());

        }

        /// <summary>
        /// Fills the text in red. strokeStyle is set but fillText does not use it.
        /// </summary>
        public static void HTML5_Canvas_FillText(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  ctx.font = \"24px Verdana\";");
            sb.AppendLine("  ctx.strokeStyle = \"blue\";");
            sb.AppendLine("  ctx.fillStyle = \"red\";");
            sb.AppendLine("  ctx.fillText(\"fillText: strokeText\", 20, 150);");
            editor.InsertZeile(sb.ToString());

        }
        /// <summary>
        /// Cubic curve from the moveTo point (10,10): two control points, then the end point, all
        /// named placeholders.
        /// </summary>
        public static void HTML5_Canvas_BezierCurveTo(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  ctx.beginPath();");
            sb.AppendLine("  ctx.moveTo(10,10);");
            sb.AppendLine("  bezierCurveTo(cp1x, cp1y, cp2x, cp2y, xEnd, yEnd);");
            sb.AppendLine("  ctx.stroke();");
            editor.InsertZeile(sb.ToString());

        }
        /// <summary>
        /// Draws the image element with id lageplan at (10,10) in its natural size. The image must
        /// have finished loading first, or nothing is drawn.
        /// </summary>
        public static void HTML5_Canvas_DrawImage(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  var img = document.getElementById(\"lageplan\");");
            sb.AppendLine("  ctx.drawImage(img, 10, 10); ");
            editor.InsertZeile(sb.ToString());

        }

        /// <summary>
        /// The generated function draws an X centred at (x,y). w2 is half of width, so width 10
        /// gives one diagonal from (x-5,y-5) to (x+5,y+5) and the other from (x+5,y-5) to
        /// (x-5,y+5).
        /// </summary>
        public static void HTML5_Canvas_Drawmarker1(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("function drawMarker1(ctx, x, y, width) {");
            sb.AppendLine("  \"use strict\";");
            sb.AppendLine("  var w2=width*0.5;");
            sb.AppendLine("  ctx.beginPath();");
            sb.AppendLine("  ctx.moveTo(x-w2,y-w2);");
            sb.AppendLine("  ctx.lineTo(x+w2,y+w2);");
            sb.AppendLine("  ctx.moveTo(x+w2,y-w2);");
            sb.AppendLine("  ctx.lineTo(x-w2,y+w2);");
            sb.AppendLine("  ctx.stroke();");
            sb.AppendLine("  return;");
            sb.AppendLine("}");
            editor.InsertZeile(sb.ToString());

        }

        /// <summary>
        /// The plus-shaped counterpart: one vertical and one horizontal stroke of length width
        /// through (x,y).
        /// </summary>
        public static void HTML5_Canvas_Drawmarker2(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("function drawMarker2(ctx, x, y, width) {");
            sb.AppendLine("  \"use strict\";");
            sb.AppendLine("  var w2=width*0.5;");
            sb.AppendLine("  ctx.beginPath();");
            sb.AppendLine("  ctx.moveTo(x,y-w2);");
            sb.AppendLine("  ctx.lineTo(x,y+w2);");
            sb.AppendLine("  ctx.moveTo(x-w2,y);");
            sb.AppendLine("  ctx.lineTo(x+w2,y);");
            sb.AppendLine("  ctx.stroke();");
            sb.AppendLine("  return;");
            sb.AppendLine("}");
            editor.InsertZeile(sb.ToString());

        }

        /// <summary>
        /// address block with an empty middle line.
        /// </summary>
        public static void InsertForm_HTML5_Address(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<address>");
            sb.AppendLine("");
            sb.AppendLine("</address>");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// summary block, normally the visible heading of a details element.
        /// </summary>
        public static void InsertForm_HTML5_Summary(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<summary>");
            sb.AppendLine("");
            sb.AppendLine("</summary>");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// details block; its content stays collapsed until the user opens it.
        /// </summary>
        public static void InsertForm_HTML5_Details(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<details>");
            sb.AppendLine("");
            sb.AppendLine("</details>");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Video without controls and with two sources. The source tags are not self-closed here.
        /// </summary>
        public static void InsertForm_HTML5_Video(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<video>");
            sb.AppendLine("  <source  src=\"video1.mp4\"  type=\"video/mp4\">");
            sb.AppendLine("  <source  src=\"video1.ogv\"  type=\"video/ogg\">");
            sb.AppendLine("</video>");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Audio without controls and with mpeg and ogg sources.
        /// </summary>
        public static void InsertForm_HTML5_Audio(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<audio>");
            sb.AppendLine("  <source  src=\"audio1.mp3\"  type=\"audio/mpeg\" />");
            sb.AppendLine("  <source  src=\"audio1.ogg\"  type=\"audio/ogg\" />");
            sb.AppendLine("</audio>");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// From here on, the text-level tags go through InsertZeile without a newline. The
        /// InsertHTML_Font_* methods insert similar pairs through InsertText with a newline.
        /// </summary>
        public static void InsertForm_HTML5_Abbr(MyTextBox editor) {
            editor.InsertZeile("<abbr>  </abbr>");
        }
        /// <summary>
        /// Tag pair for b.
        /// </summary>
        public static void InsertForm_HTML5_B(MyTextBox editor) {
            editor.InsertZeile("<b>  </b>");
        }
        /// <summary>
        /// bdi isolates its content from the surrounding text direction.
        /// </summary>
        public static void InsertForm_HTML5_Bdi(MyTextBox editor) {
            editor.InsertZeile("<bdi>  </bdi>");
        }
        /// <summary>
        /// code block with an empty middle line for the code.
        /// </summary>
        public static void InsertForm_HTML5_Code(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<code>");
            sb.AppendLine("");
            sb.AppendLine("</code>");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// cite pair for the title of a work.
        /// </summary>
        public static void InsertForm_HTML5_Cite(MyTextBox editor) {
            editor.InsertZeile("<cite>  </cite>");
        }
        /// <summary>
        /// Definition list with two terms sharing one description.
        /// </summary>
        public static void InsertForm_HTML5_Dl(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<dl>");
            sb.AppendLine(" <dt> Point 1</dt>");
            sb.AppendLine(" <dt> Point 2</dt>");
            sb.AppendLine("  <dd>");
            sb.AppendLine("   Text");
            sb.AppendLine("  </dd>");
            sb.AppendLine("</dl>");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// del marks removed text.
        /// </summary>
        public static void InsertForm_HTML5_Del(MyTextBox editor) {
            editor.InsertZeile("<del>  </del>");
        }
        /// <summary>
        /// em marks stressed emphasis.
        /// </summary>
        public static void InsertForm_HTML5_Em(MyTextBox editor) {
            editor.InsertZeile("<em>  </em>");
        }
        /// <summary>
        /// Tag pair for i, the same tag InsertHTML_Font_Italic inserts.
        /// </summary>
        public static void InsertForm_HTML5_I(MyTextBox editor) {
            editor.InsertZeile("<i>  </i>");
        }
        /// <summary>
        /// ins marks inserted text.
        /// </summary>
        public static void InsertForm_HTML5_Ins(MyTextBox editor) {
            editor.InsertZeile("<ins>  </ins>");
        }
        /// <summary>
        /// The method name is spelled Kdb, but the emitted tag is kbd.
        /// </summary>
        public static void InsertForm_HTML5_Kdb(MyTextBox editor) {
            editor.InsertZeile("<kbd>  </kbd>");
        }
        /// <summary>
        /// mark highlights text.
        /// </summary>
        public static void InsertForm_HTML5_Mark(MyTextBox editor) {
            editor.InsertZeile("<mark>  </mark>");
        }
        /// <summary>
        /// q wraps a short inline quotation; browsers add the quotation marks.
        /// </summary>
        public static void InsertForm_HTML5_Q(MyTextBox editor) {
            editor.InsertZeile("<q>  </q>");
        }
        /// <summary>
        /// Four spaces inside instead of the usual two.
        /// </summary>
        public static void InsertForm_HTML5_S(MyTextBox editor) {
            editor.InsertZeile("<s>    </s>");
        }
        /// <summary>
        /// samp marks sample program output.
        /// </summary>
        public static void InsertForm_HTML5_Samp(MyTextBox editor) {
            editor.InsertZeile("<samp>  </samp>");
        }
        /// <summary>
        /// small marks side comments and fine print.
        /// </summary>
        public static void InsertForm_HTML5_Small(MyTextBox editor) {
            editor.InsertZeile("<small>  </small>");
        }
        /// <summary>
        /// Same tag pair as InsertHTML_Font_Bold, but inserted through InsertZeile.
        /// </summary>
        public static void InsertForm_HTML5_Strong(MyTextBox editor) {
            editor.InsertZeile("<strong>  </strong>");
        }
        /// <summary>
        /// Tag pair for u.
        /// </summary>
        public static void InsertForm_HTML5_U(MyTextBox editor) {
            editor.InsertZeile("<u>  </u>");
        }
        /// <summary>
        /// var marks a variable name.
        /// </summary>
        public static void InsertForm_HTML5_Var(MyTextBox editor) {
            editor.InsertZeile("<var>  </var>");
        }
        /// <summary>
        /// Tag pair named wbr.
        /// </summary>
        public static void InsertForm_HTML5_Wbr(MyTextBox editor) {
            editor.InsertZeile("<wbr>  </wbr>");
        }
        /// <summary>
        /// Inserts a full example sentence instead of an empty pair.
        /// </summary>
        public static void InsertForm_HTML5_Dfn(MyTextBox editor) {
            editor.InsertZeile("<dfn>HTML</dfn> heisst HyperText Markup Language");
        }
        /// <summary>
        /// Script block with the CDATA markers behind // comments and a sample function f that
        /// takes a form and shows an alert.
        /// </summary>
        public static void InsertJavaScript_InsertSector(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("    <script type=\"text/javascript\">");
            sb.AppendLine("       // <![CDATA[");
            sb.AppendLine("      \"use strict\";");
            sb.AppendLine("      function  f( form ) {");
            sb.AppendLine("        \"use strict\";");
            sb.AppendLine("         alert (\"here in f\") ;");
            sb.AppendLine("      }");
            sb.AppendLine("      // ]]>");
            sb.AppendLine("    </script>");
            sb.AppendLine("");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Asks for a function name through FReadString, owned by the application's main window. On
        /// success the trimmed input becomes the name; an empty input produces a function with no
        /// name. The generated body has strict mode and an empty return.
        /// </summary>
        public static void InsertJavaScript_Function(MyTextBox editor) {
            FReadString dlg = new FReadString(Application.Current.MainWindow, "JavaScript-Funktion", "Name der Funktion");
            dlg.ShowDialog();
            if (dlg.Retcode) {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("function " + dlg.tInput.Text.Trim() + "() {");
                sb.AppendLine("  \"use strict\";");
                sb.AppendLine("");
                sb.AppendLine("  return;");
                sb.AppendLine("}");
                sb.AppendLine("");
                editor.InsertZeile(sb.ToString());
            }
        }
        /// <summary>
        /// console.log line with placeholder text, for tracing in the browser console.
        /// </summary>
        public static void InsertJavaScript_Consolelog(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("console.log( \"hier beim Punkt1\" );");
            editor.InsertZeile(sb.ToString());
        }

        /// <summary>
        /// Loops over the radio group form.rb and keeps the value of the checked button. select
        /// stays an empty string when none is checked.
        /// </summary>
        public static void mnJavaScript_AccessRadiobutton(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  var select=\"\"");
            sb.AppendLine("  for (var i=0; i<form.rb.length; i++) {");
            sb.AppendLine("    if (form.rb[i].checked) {");
            sb.AppendLine("      select = form.rb[i].value;");
            sb.AppendLine("    }  // if");
            sb.AppendLine("  }  // for ");
            editor.InsertZeile(sb.ToString());

        }
        /// <summary>
        /// Walks the options of the select named wochentag and reports every selected one. This is
        /// how a multiple select is read, since it can hold several choices at once.
        /// </summary>
        public static void JavaScript_Access_comboboxMultiple(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  for (i = 0; i < form.wochentag.length; i++) {");
            sb.AppendLine("      if (form.wochentag.options[i].selected) {");
            sb.AppendLine("          alert(\"Gewählter Index: \" + (i) + \"\\n\" + form.wochentag.options[i].value);");
            sb.AppendLine("      }");
            sb.AppendLine("  }");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Fetches an element by id into a variable, for use with the innerHTML snippet.
        /// </summary>
        public static void InsertJavaScript_ajax_getElementById(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  var element = document.getElementById(\"id\");");
            editor.InsertZeile(sb.ToString());

        }
        /// <summary>
        /// Assumes element from the getElementById snippet. The two display lines show and hide it;
        /// only one of them should be kept.
        /// </summary>
        public static void InsertJavaScript_ajax_innerhtml(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("   element.innerHTML = '<h2>Hier ist eine Überschrift</h2>';");
            sb.AppendLine("   element.style.display = 'block';\t// Einschalten");
            sb.AppendLine("   element.style.display = 'none';\t\t// Ausschalten");
            editor.InsertZeile(sb.ToString());

        }
        /// <summary>
        /// Creates one XMLHttpRequest when the script loads and assigns readajax as its state
        /// handler before any request is sent. startAjax opens a GET to a fixed placeholder URL
        /// with query parameters and sends it. readajax runs on each state change but acts only at
        /// readyState 4, when the request has completed.
        /// </summary>
        public static void InsertJavaScript_ajaxStructur(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("    <script type=\"text/javascript\">");
            sb.AppendLine("       // <![CDATA[");
            sb.AppendLine("      \"use strict\";");
            sb.AppendLine();
            sb.AppendLine("      var xmlhttp = new XMLHttpRequest();");
            sb.AppendLine("      xmlhttp.onreadystatechange = readajax;");
            sb.AppendLine();
            sb.AppendLine();
            sb.AppendLine("      function startAjax(form) {");
            sb.AppendLine("          \"use strict\";");
            sb.AppendLine("          var param = \"Ajaxb.jsp?Wert=123&Name=strName\";");
            sb.AppendLine("          alert(param);");
            sb.AppendLine("          xmlhttp.open(\"GET\", param);");
            sb.AppendLine("          xmlhttp.send();");
            sb.AppendLine("      }  // cstartAjax");
            sb.AppendLine();
            sb.AppendLine();
            sb.AppendLine("      function readajax() {");
            sb.AppendLine("          \"use strict\";");
            sb.AppendLine("          // alert(xmlhttp.readyState);");
            sb.AppendLine("          var elementAjax = document.getElementById(\"ajax\");");
            sb.AppendLine("          if (xmlhttp.readyState == 4) {");
            sb.AppendLine("              //document.getElementById(\"ajaxStatus\").innerHTML = xmlhttp.status+' ('+xmlhttp.statusText+')';");
            sb.AppendLine("              //alert(xmlhttp.responseText);");
            sb.AppendLine("              //elementAjax.innerHTML= xmlhttp.responseText;");
            sb.AppendLine();
            sb.AppendLine("              // var obj = JSON.parse(xmlhttp.responseText); ");
            sb.AppendLine("              elementAjax.innerHTML = \" < h2 > Ajax Text </ h2 > \";");
            sb.AppendLine("          }");
            sb.AppendLine("      }  //readajax");
            sb.AppendLine();
            sb.AppendLine("      //Status: <span id=\"ajaxStatus\"> </span><br />");
            sb.AppendLine("      //<div id=\"ajax\"> </div>");
            sb.AppendLine();
            sb.AppendLine("      // ]]>");
            sb.AppendLine("    </script>");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// window.onload handler stub with a closing comment naming it.
        /// </summary>
        public static void InsertJavaScript_Event_onload(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("window.onload = function() {");
            sb.AppendLine("\"  use strict\";");
            sb.AppendLine("}  // onload ");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// window.onunload counterpart.
        /// </summary>
        public static void InsertJavaScript_Event_onUnload(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("window.onunload = function() {");
            sb.AppendLine("\"  use strict\";");
            sb.AppendLine("}  // onunload ");
            editor.InsertZeile(sb.ToString());

        }
        /// <summary>
        /// The event attribute snippets go through InsertText for placing inside an opening tag.
        /// Each handler function it names has to exist in a script.
        /// </summary>
        public static void InsertJavaScript_Event_onClick(MyTextBox editor) {
            editor.InsertText("onclick=\"myClick()\"");
        }
        /// <summary>
        /// Handler for a double click.
        /// </summary>
        public static void InsertJavaScript_onDblclick(MyTextBox editor) {
            editor.InsertText("ondblclick=\"myDblClick();\"");
        }
        /// <summary>
        /// Runs when a mouse button goes down over the element.
        /// </summary>
        public static void InsertJavaScript_Event_onMouseDown(MyTextBox editor) {
            editor.InsertText("onmouseDown=\"myMouseDown()\"");
        }
        /// <summary>
        /// Runs when the button is released.
        /// </summary>
        public static void InsertJavaScript_Event_onMouseUp(MyTextBox editor) {
            editor.InsertText("onmouseup=\"myMouseUp()\"");
        }
        /// <summary>
        /// Runs when the pointer enters the element.
        /// </summary>
        public static void InsertJavaScript_Event_onMouseOver(MyTextBox editor) {
            editor.InsertText("onmouseover=\"myMouseOver()\"");
        }
        /// <summary>
        /// Runs on every pointer movement over the element, so it can fire many times per second.
        /// </summary>
        public static void InsertJavaScript_Event_onMouseMove(MyTextBox editor) {
            editor.InsertText("onmousemove=\"myMouseMove()\"");
        }
        /// <summary>
        /// Runs when the pointer leaves.
        /// </summary>
        public static void InsertJavaScript_Event_onMouseOut(MyTextBox editor) {
            editor.InsertText("onmouseout=\"myMouseOut()\"");
        }
        /// <summary>
        /// Runs when the element receives focus.
        /// </summary>
        public static void InsertJavaScript_Event_onFocus(MyTextBox editor) {
            editor.InsertText("onfocus=\"myOnFocus()\"");
        }
        /// <summary>
        /// Runs when the element loses focus.
        /// </summary>
        public static void InsertJavaScript_Event_onBlur(MyTextBox editor) {
            editor.InsertText("onblur=\"myOnBlur()\"");
        }
        /// <summary>
        /// Key-press handler attribute.
        /// </summary>
        public static void InsertJavaScript_Event_onKeypress(MyTextBox editor) {
            editor.InsertText("onkeypress=\"myOnKeyPress()\"");
        }
        /// <summary>
        /// Key-down handler attribute.
        /// </summary>
        public static void InsertJavaScript_Event_onKeydown(MyTextBox editor) {
            editor.InsertText("onkeydown=\"myOnKeyDown()\"");
        }
        /// <summary>
        /// The method name reads Keypup, but the emitted attribute is onkeyup.
        /// </summary>
        public static void InsertJavaScript_Event_onKeypup(MyTextBox editor) {
            editor.InsertText("onkeyup=\"myOnKeyUp()\"");
        }
        /// <summary>
        /// For the form tag. A handler that returns false through return myOnSubmit() cancels the
        /// submission.
        /// </summary>
        public static void InsertJavaScript_Event_onSubmit(MyTextBox editor) {
            editor.InsertText("onsubmit=\"myOnSubmit()\"");
        }
        /// <summary>
        /// Runs when the form is reset.
        /// </summary>
        public static void InsertJavaScript_Event_onReset(MyTextBox editor) {
            editor.InsertText("onreset=\"myOnReset()\"");
        }
        /// <summary>
        /// Runs when text inside the field is selected.
        /// </summary>
        public static void InsertJavaScript_Event_onSelect(MyTextBox editor) {
            editor.InsertText("onselect=\"myOnSelect()\"");
        }
        /// <summary>
        /// Runs when the value changes and the field loses focus.
        /// </summary>
        public static void InsertJavaScript_Event_onChange(MyTextBox editor) {
            editor.InsertText("onchange=\"myOnChange()\"");
        }

        /// <summary>
        /// if skeleton with an empty condition and a blank body line.
        /// </summary>
        public static void InsertJavaScript_If(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("if() {");
            sb.AppendLine("");
            sb.AppendLine("}");
            sb.AppendLine("");
            editor.InsertZeile(sb.ToString());
        }

        /// <summary>
        /// if/else skeleton.
        /// </summary>
        public static void InsertJavaScript_If_Else(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("if() {");
            sb.AppendLine("");
            sb.AppendLine("}");
            sb.AppendLine("else {");
            sb.AppendLine("");
            sb.AppendLine("}");
            sb.AppendLine("");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// The body of a do/while runs at least once, because the condition is tested afterwards.
        /// </summary>
        public static void InsertJavaScript_Dowhile(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("do {");
            sb.AppendLine("");
            sb.AppendLine("} while();");
            editor.InsertZeile(sb.ToString());
        }

        /// <summary>
        /// while skeleton. The condition is tested before each pass, so the body may never run.
        /// </summary>
        public static void InsertJavaScript_While(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("while() {");
            sb.AppendLine("");
            sb.AppendLine("}");
            sb.AppendLine("");
            editor.InsertZeile(sb.ToString());

        }
        /// <summary>
        /// Empty for header. Left unfilled, it loops forever until a break.
        /// </summary>
        public static void InsertJavaScript_For(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("for ( ; ; ) {");
            sb.AppendLine("");
            sb.AppendLine("}");
            sb.AppendLine("");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Counter loop with the start and limit values left blank.
        /// </summary>
        public static void InsertJavaScript_For_i(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("for (i=; i< ; i++ ) {");
            sb.AppendLine("");
            sb.AppendLine("}");
            sb.AppendLine("");
            editor.InsertZeile(sb.ToString());
        }

        /// <summary>
        /// switch with two cases and a default. Each case ends with break so control does not fall
        /// through.
        /// </summary>
        public static void InsertJavaScript_Switch(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("switch () {");
            sb.AppendLine("  case 0:");
            sb.AppendLine("         break;");
            sb.AppendLine("  case 1:");
            sb.AppendLine("         break;");
            sb.AppendLine("  default:");
            sb.AppendLine("         break;");
            sb.AppendLine("}");
            sb.AppendLine("");
            editor.InsertZeile(sb.ToString());
        }

        /// <summary>
        /// parseInt reads leading digits, so "42px" gives 42, and a string with no leading digit
        /// gives NaN.
        /// </summary>
        public static void InsertJavaScript_ParseInt(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("     var n = parseInt(sn);");
            editor.InsertZeile(sb.ToString());
        }

        /// <summary>
        /// parseFloat takes only one argument, so the 10 is ignored. "3.5cm" gives 3.5.
        /// </summary>
        public static void InsertJavaScript_ParseFloat(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("     var n = parseFloat(sn,10);");
            editor.InsertZeile(sb.ToString());
        }

        /// <summary>
        /// isNaN checks whether sn converts to a number; the two branches are left empty.
        /// </summary>
        public static void InsertJavaScript_isNaN(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("     if ( isNaN(sn) ) {");
            sb.AppendLine("     ");
            sb.AppendLine("     }");
            sb.AppendLine("     else {");
            sb.AppendLine("     ");
            sb.AppendLine("     }");
            sb.AppendLine("     ");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// With a string pattern, replace changes only the first comma, so "1,2,3" becomes "1.2,3".
        /// </summary>
        public static void InsertJavaScript_komma2Point(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("sn = sn.replace( ',' , '.' );");
            editor.InsertZeile(sb.ToString());
        }

        /// <summary>
        /// toFixed returns a string rounded to three decimals, so 2.34567 gives "2.346".
        /// </summary>
        public static void InsertJavaScript_toFixed(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("var erg = x.toFixed(3);");
            editor.InsertZeile(sb.ToString());
        }

        /// <summary>
        /// Splits one string at the semicolons. values holds the three parts at indexes 0, 1 and 2.
        /// </summary>
        public static void InsertJavaScript_split(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("var musik = \"Abba;Beatles;Zappa\";");
            sb.AppendLine("var values = musik.split(\";\")");
            sb.AppendLine("var erg1 = values[0];");
            sb.AppendLine("var erg2 = values[1];");
            sb.AppendLine("var erg3 = values[2];");
            sb.AppendLine("");
            editor.InsertZeile(sb.ToString());
        }

        public static void InsertJavaScript_Popupwindow(MyTextBox editor) {
        }

        /// <summary>
        /// These string-method snippets start with a dot so they can be appended to any variable
        /// name.
        /// </summary>
        public static void mnJavaScript_charAt(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(".charAt(0); // return the first Character");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Without an argument, charCodeAt uses index 0, so "A" gives 65.
        /// </summary>
        public static void mnJavaScript_charCodeAt(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(".charCodeAt();// return the unicode of the first Character");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Returns a new string with "abc" appended; the original string is unchanged.
        /// </summary>
        public static void mnJavaScript_concat(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(".concat(\"abc\");");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// A static method, called on String itself rather than on an instance.
        /// </summary>
        public static void mnJavaScript_fromCharCode(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("String.fromCharCode(65); // return an 'A' 48=0,  97=a");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Searches for a plain substring with no regular expression, as the inline comment notes.
        /// </summary>
        public static void mnJavaScript_indexOf(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(".indexOf(\"abc\");  // return the position of abc, -1=not found, no regular expression, faster");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Searches from the end, so in "abcabc" it finds position 3.
        /// </summary>
        public static void mnJavaScript_lastIndexOf(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(".lastIndexOf(\"abc\");  // return the last position of abc, -1=not found");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Returns a negative, zero or positive number depending on sort order.
        /// </summary>
        public static void mnJavaScript_localeCompare(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(".localeCompare(\"abc\"); // compare two strings, return: -1  0  +1 ");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// With the g flag, match returns every occurrence; without a match it returns null.
        /// </summary>
        public static void mnJavaScript_match(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(" // search in the string for a match: ");
            sb.AppendLine(" // \"The rain in SPAIN stays mainly in the plain\" ; result an array ain,ain,ain");
            sb.AppendLine(" // see regular expression");
            sb.AppendLine(" // http://www.w3schools.com/js/js_regexp.asp");
            sb.AppendLine(" // http://www.w3schools.com/jsref/jsref_obj_regexp.asp");
            sb.AppendLine("var ch = mystring.match(/ain/g); ");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// A string pattern replaces only the first occurrence of "abc".
        /// </summary>
        public static void mnJavaScript_replace(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(".replace(\"abc\", \"xyz\");");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// search treats its argument as a regular expression.
        /// </summary>
        public static void mnJavaScript_search(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(".search(\"abc\");  // return the position of abc, -1=not found, regular expression, slower");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// "abcdefg".slice(1,5) gives "bcde": the end index is excluded, and negative indexes count
        /// from the end.
        /// </summary>
        public static void mnJavaScript_slice(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  // extract from the string, start, end (0->n-1)");
            sb.AppendLine("  // startindex<y0, then it start from the end");
            sb.AppendLine(".slice(1,5); ");
            editor.InsertZeile(sb.ToString());

        }
        /// <summary>
        /// Splitting "a,b,c" at the commas gives a three-element array.
        /// </summary>
        public static void mnJavaScript_split(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("var items = mystring.split(',');  // split the string between the comma");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Emits a substr call with the two numbers as written.
        /// </summary>
        public static void mnJavaScript_substr(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(".substr(1,5);  // start<= chars <= end; (0->n-1)");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// "abcdefg".substring(1,5) gives "bcde". Unlike slice, a negative argument is treated as
        /// 0.
        /// </summary>
        public static void mnJavaScript_substring(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(".substring(1,5);  // start<= chars < end; (0->n-1)");
            editor.InsertZeile(sb.ToString());

        }
        /// <summary>
        /// Lower-cases the string using the user's locale rules.
        /// </summary>
        public static void mnJavaScript_toLocaleLowerCase(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(".toLocaleLowerCase();");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Upper-cases the string using the user's locale rules.
        /// </summary>
        public static void mnJavaScript_toLocaleUpperCase(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(".toLocaleUpperCase();");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Lower-cases the string using the default rules.
        /// </summary>
        public static void mnJavaScript_toLowerCase(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(".toLowerCase();");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Emits toString with the inline note about copies.
        /// </summary>
        public static void mnJavaScript_toString(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(".toString();  // one get a copy, not a reference");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Upper-cases the string using the default rules.
        /// </summary>
        public static void mnJavaScript_toUpperCase(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(".toUpperCase();");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Removes whitespace from both ends only; inner spaces stay.
        /// </summary>
        public static void mnJavaScript_trim(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(".trim(); // remove the spaces at the start and end");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Returns the primitive string held by a String object.
        /// </summary>
        public static void mnJavaScript_valueOf(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(".valueOf();  // The valueOf() method returns the primitive value of a String object.");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// toExponential turns 12345 into "1.2345e+4".
        /// </summary>
        public static void mnJavaScript_toExponential(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(".toExponential();  // return the Exponential-Number.");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Inserts the caller's text unchanged through InsertText.
        /// </summary>
        public static void mnJavaScript_Insert(MyTextBox editor, string item) {
            editor.InsertText(item);
        }
        /// <summary>
        /// Creates an array of length MAX with empty slots. MAX must be defined by the user.
        /// </summary>
        public static void JavaScript_Arrays_createArray(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("   feld = new Array(MAX)");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Each slot receives its own new array, giving a MAX by MAX grid indexed feld[i][j].
        /// </summary>
        public static void JavaScript_Arrays_createMultidimArray(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("   feld = new Array(MAX)");
            sb.AppendLine("   for (var i=0; i<MAX; i++) {");
            sb.AppendLine("     feld[i] = new Array(MAX)");
            sb.AppendLine("   }");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// push appends to the end and returns the new length. MyClass refers to the class snippet
        /// below.
        /// </summary>
        public static void JavaScript_Arrays_pushArray(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("   feld.push( new MyClass() );");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Emits a slice call on feld with the arguments i and 1.
        /// </summary>
        public static void JavaScript_Arrays_sliceArray(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("   feld.slice( i, 1 );");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// A constructor function: each instance gets its own copies of the methods as closures.
        /// The usage line calls it with no arguments, which leaves x and y undefined.
        /// </summary>
        public static void JavaScript_Class_createClass(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("   function MyClass (x,y) {");
            sb.AppendLine("      this.x = x;");
            sb.AppendLine("      this.y = y;");
            sb.AppendLine();
            sb.AppendLine("      this.sysoX = function () {");
            sb.AppendLine("         alert('x:'+this.x);");
            sb.AppendLine("      }");
            sb.AppendLine();
            sb.AppendLine("      this.getX = function () {");
            sb.AppendLine("         return this.x;");
            sb.AppendLine("      }");
            sb.AppendLine();
            sb.AppendLine("      this.setX = function (x) {");
            sb.AppendLine("        this.x=x;");
            sb.AppendLine("      }");
            sb.AppendLine("   } // MyClass");
            sb.AppendLine();
            sb.AppendLine("    // used: ");
            sb.AppendLine("    var instance = new MyClass ();");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// A property set on the constructor itself is shared rather than copied into each
        /// instance; it is read as MyClass.color.
        /// </summary>
        public static void JavaScript_Class_StaticAttribut(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("   MyClass.color='blue';");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// toPrecision(4) keeps four significant digits, so 123.456 gives "123.5".
        /// </summary>
        public static void mnJavaScript_toPrecision(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(".toPrecision(4);  // return the string with 4 chars.");
            editor.InsertZeile(sb.ToString());
        }

        //----------
        // PHP
        //----------
        public static void InsertPHP_Range(MyTextBox editor) {
            // Opens and closes a PHP block with two empty lines between the tags.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<?php");
            sb.AppendLine("");
            sb.AppendLine("");
            sb.AppendLine("?>");
            editor.InsertZeile(sb.ToString());

        }
        /// <summary>
        /// Reads the query parameter only when isset confirms it exists, which avoids an
        /// undefined-index notice.
        /// </summary>
        public static void PHP_InsertPHP_isset(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("if ( isset($_GET['vorname']) ){\t\t //\tIst gesetzt?");
            sb.AppendLine("  $vorname = $_GET['vorname'];");
            sb.AppendLine("}");
            editor.InsertZeile(sb.ToString());

        }
        /// <summary>
        /// Checks with is_numeric before converting, so non-numeric input goes to the error branch
        /// instead of silently becoming 0.
        /// </summary>
        public static void InsertPHP_Isnumeric(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  if (is_numeric($sZahl)) {");
            sb.AppendLine("     $Zahl = intval ( $sZahl, 10 );");
            sb.AppendLine("  } else {");
            sb.AppendLine("     echo \"Error in number conversion: the variable '???' is no number\", PHP_EOL;");
            sb.AppendLine("  }");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Conversion without a check: intval turns "12abc" into 12 and "abc" into 0.
        /// </summary>
        public static void InsertPHP_IntVal(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  $Zahl = intval ( $sZahl );");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Empty PHP array.
        /// </summary>
        public static void InsertPHP_createArray(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  $feld = array();");
            editor.InsertZeile(sb.ToString());
        }

        /// <summary>
        /// Indexed array with keys 0 to 2.
        /// </summary>
        public static void InsertPHP_createArrayWidthItems(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  $feld = array(\"red\", \"blue\", \"green\");");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Four inner arrays, each holding a colour name and three numbers. $colors[1][0] is 'red'.
        /// </summary>
        public static void InsertPHP_createMultidimArray(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  $colors = array");
            sb.AppendLine("    (");
            sb.AppendLine("      array('green',0,0,255),");
            sb.AppendLine("      array('red',255,0,0),");
            sb.AppendLine("      array('lightgray',200,200,200),");
            sb.AppendLine("      array('orange',255,128,0)");
            sb.AppendLine("    );");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// An empty [] appends with the next integer key.
        /// </summary>
        public static void InsertPHP_pushArray(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  $feld[] = \"newItem\";");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// count returns the number of top-level elements.
        /// </summary>
        public static void InsertPHP_Arrays_arrayLength(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  $numberOfElements = count($feld)");
            editor.InsertZeile(sb.ToString());

        }
        /// <summary>
        /// foreach visits each value in order and echoes it with a line break.
        /// </summary>
        public static void InsertPHP_Arrays_foreach(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  foreach ($feld as $item) {");
            sb.AppendLine("     echo $item . '<br />';");
            sb.AppendLine("  }");
            editor.InsertZeile(sb.ToString());

        }
        /// <summary>
        /// echo with a comma prints both arguments one after the other; PHP_EOL adds the platform
        /// line break.
        /// </summary>
        public static void InsertPHP_echoText(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  echo \"<p>Hier kommt ein Text in der HTML-Datei</p>\",PHP_EOL;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Double-quoted PHP strings interpolate $Number, so the output reads Number: 42. The \r\n
        /// here are C# escapes, so a real line break is written inside the inserted PHP string
        /// literal.
        /// </summary>
        public static void InsertPHP_echoStringAndVariable(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  $Number=42;");
            sb.AppendLine("  echo \"<p>Number: $Number</p>\r\n\",PHP_EOL;");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// The dot concatenates the parts, so the output reads Zahl: 42.
        /// </summary>
        public static void InsertPHP_echoStringAndVariable_withPoint(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  $Zahl=42;");
            sb.AppendLine("  echo \"<p>Zahl: \" . $Zahl . \"</p>\",PHP_EOL;");
            editor.InsertZeile(sb.ToString());

        }

        //----------
        // JSP
        //----------
        public static void InsertJSP_Directive(MyTextBox editor, string import) {
            // The caller's text goes verbatim between the page directive's delimiters, for example
            // an import attribute.
            editor.InsertZeile("<%@ page " + import + " %>");
        }
        /// <summary>
        /// A JSP declaration makes n a servlet field, not a local variable, so it keeps its value
        /// across requests.
        /// </summary>
        public static void InsertJSP_Deklaration(MyTextBox editor) {
            editor.InsertZeile("  <%! int n=0; %>");

        }
        /// <summary>
        /// Scriptlet code runs once per request; out writes into the response.
        /// </summary>
        public static void InsertJSP_Scriptlet(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<%");
            sb.AppendLine("  int i=0;");
            sb.AppendLine("  out.println(\"Dieses Wizzard kostet 5,80 Dong\");");
            sb.AppendLine("%>");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// An expression tag prints its value into the page. It goes through InsertText for use
        /// inline.
        /// </summary>
        public static void InsertJSP_Expression(MyTextBox editor) {
            editor.InsertText("<%= value %>");
        }
        /// <summary>
        /// JSP comments are dropped on the server and never reach the browser.
        /// </summary>
        public static void InsertJSP_Comment(MyTextBox editor) {
            editor.InsertZeile("  <%-- jsp comment --%>");
        }
        /// <summary>
        /// Formats the current time with the given pattern and prints it.
        /// </summary>
        public static void mnJSP_SimpleDateFormat(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(" SimpleDateFormat date = new SimpleDateFormat(\"HH: mm:ss\");");
            sb.AppendLine(" String uhrzeit = date.format(new Date());");
            sb.AppendLine(" out.println(uhrzeit);");
            editor.InsertZeile(sb.ToString());

        }
        /// <summary>
        /// getParameter returns null when the key is missing, so the result needs checking before
        /// it is parsed.
        /// </summary>
        public static void InserJSP_getParam(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  String str_zahl = request.getParameter(\"key\");");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// getParameterValues returns every value sent under one name, or null when none was sent.
        /// </summary>
        public static void InserJSP_getParams(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  String[] dummies = request.getParameterValues(\"themen\");");
            sb.AppendLine("  if (dummies==null) {");
            sb.AppendLine("    ok=false;");
            sb.AppendLine("  }");
            sb.AppendLine("  else {");
            sb.AppendLine("    for( String item : dummies) {");
            sb.AppendLine("      // action");
            sb.AppendLine("    }");
            sb.AppendLine("  }");
            editor.InsertZeile(sb.ToString());
        }
        /// <summary>
        /// Inserts a JSP declaration block with three reflection-based helpers. getJSonArray and
        /// getJSonArraylist join getJSon results with commas inside brackets and return [] for
        /// empty input. getJSon writes each declared field as a quoted name, a colon and the value,
        /// and quotes only fields whose type text contains String.
        /// </summary>
        public static void mnJSP_Json(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<%@ page import = \"java.util.* \" %>");
            sb.AppendLine("<%@ page import = \"java.lang.reflect.* \" %>");
            sb.AppendLine();
            sb.AppendLine("<%!");
            sb.AppendLine();
            sb.AppendLine("  private String getJSonArray(Object[] objs) {");
            sb.AppendLine("     StringBuilder sb = new StringBuilder();");
            sb.AppendLine("     if (objs.length==0) {");
            sb.AppendLine("      return \"[]\";");
            sb.AppendLine("     }");
            sb.AppendLine("     sb.append(\"[ \" );");
            sb.AppendLine("     int n = objs.length;       ");
            sb.AppendLine("     for(int i=0; i<n; i++) {");
            sb.AppendLine("       sb.append(getJSon(objs[i]));");
            sb.AppendLine("       if (i<n-1) {");
            sb.AppendLine("          sb.append(\", \");");
            sb.AppendLine("       }");
            sb.AppendLine("     }");
            sb.AppendLine("     sb.append(\" ]\");");
            sb.AppendLine("     return sb.toString();");
            sb.AppendLine("  }");
            sb.AppendLine();
            sb.AppendLine();
            sb.AppendLine("  private String getJSonArraylist(ArrayList objs) {");
            sb.AppendLine("     StringBuilder sb = new StringBuilder();");
            sb.AppendLine("     if (objs.size()==0) {");
            sb.AppendLine("      return \"[]\";");
            sb.AppendLine("     }");
            sb.AppendLine("     sb.append(\"[ \" );");
            sb.AppendLine("     int n = objs.size();       ");
            sb.AppendLine("     for(int i=0; i<n; i++) {");
            sb.AppendLine("       sb.append(getJSon(objs.get(i)));");
            sb.AppendLine("       if (i<n-1) {");
            sb.AppendLine("          sb.append(\", \");");
            sb.AppendLine("       }");
            sb.AppendLine("     }");
            sb.AppendLine("     sb.append(\" ]\");");
            sb.AppendLine("     return sb.toString();");
            sb.AppendLine("  }");
            sb.AppendLine();
            sb.AppendLine();
            sb.AppendLine("  private String getJSon(Object obj) {");
            sb.AppendLine("     StringBuilder sb = new StringBuilder();");
            sb.AppendLine("     try {     ");
            sb.AppendLine("       Class c = obj.getClass();");
            sb.AppendLine("       Field[] fields; ");
            sb.AppendLine("       fields = c.getDeclaredFields();");
            sb.AppendLine("        // {  {\"name\": \"Meier59\", \"mnr\":12345} ");
            sb.AppendLine("       sb.append(\"{\");");
            sb.AppendLine("       int n=fields.length;");
            sb.AppendLine("       for(int i=0; i<n; i++) {");
            sb.AppendLine("         Field field = fields[i];");
            string s = "sb.append(\"x\");";
            s = s.Replace("x", "\\\"");
            sb.AppendLine("         " + s);
            sb.AppendLine("         sb.append(field.getName());");
            // Same trick for the text after the field name: it produces sb.append("\":");, which
            // appends a closing quote and a colon.
            string sx = "sb.append(\"x:\");";
            sx = sx.Replace("x", "\\\"");
            sb.AppendLine("         " + sx);
            // The generated Java declares its own local s. That is a Java variable, separate from
            // the C# s reused on the next lines to write the quote appends around the value.
            sb.AppendLine("         String s=field.getType().toString();");
            // The test is greater than 0 because the type text starts with a prefix, for example
            // "class java.lang.String", so String never appears at position 0.
            sb.AppendLine("         if (s.indexOf(\"String\")>0) {");
            sb.AppendLine("            " + s);
            sb.AppendLine("            sb.append(field.get(obj));");
            sb.AppendLine("            " + s);
            sb.AppendLine("         }");
            sb.AppendLine("         else {");
            sb.AppendLine("          sb.append(field.get(obj));");
            sb.AppendLine("         }");
            sb.AppendLine("         if (i<n-1) {");
            sb.AppendLine("            sb.append(\", \");");
            sb.AppendLine("         }");
            sb.AppendLine("       }");
            sb.AppendLine("       sb.append(\"}\");");
            sb.AppendLine("       }");
            sb.AppendLine("     catch ( IllegalAccessException e) {");
            sb.AppendLine("     }");
            sb.AppendLine("     return sb.toString();");
            sb.AppendLine("  }");
            sb.AppendLine(" ");
            sb.AppendLine("%>");
            sb.AppendLine();
            editor.InsertZeile(sb.ToString());

        }
        /// <summary>
        /// The generated helper returns the parsed value boxed, or null when the text is not an
        /// integer, so callers must check for null.
        /// </summary>
        public static void InsertJSP_parseInt(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(" <%!");
            sb.AppendLine("  Integer getIntNumber(String str_zahl) {");
            sb.AppendLine("    try {");
            sb.AppendLine("      int zahl = Integer.parseInt(str_zahl);");
            sb.AppendLine("      return new Integer(zahl);");
            sb.AppendLine("    }");
            sb.AppendLine("    catch (NumberFormatException e) {");
            sb.AppendLine("       // return null;");
            sb.AppendLine("    }");
            sb.AppendLine("    return null;");
            sb.AppendLine("  }  // getIntNumber");
            sb.AppendLine("%>");
            sb.AppendLine();
            editor.InsertZeile(sb.ToString());

        }
        /// <summary>
        /// The generated helper returns NaN on bad input, because a primitive double cannot be
        /// null; the trailing comment shows the isNaN check.
        /// </summary>
        public static void InsertJSP_parseDouble(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<%!");
            sb.AppendLine("  double getDoubleNumber(String str_zahl) {");
            sb.AppendLine("    try {");
            sb.AppendLine("      double zahl = Double.parseDouble(str_zahl);");
            sb.AppendLine("      return zahl;");
            sb.AppendLine("    }");
            sb.AppendLine("    catch (NumberFormatException e) {");
            sb.AppendLine("       // return null;");
            sb.AppendLine("    }");
            sb.AppendLine("    return Double.NaN;");
            sb.AppendLine("  }  // getDoubleNumber       Abfrage:   if (Double.isNaN(Zahl)) {..}");
            sb.AppendLine("%>");
            editor.InsertZeile(sb.ToString());
        }


        /// <summary>
        /// Writes a fixed heading into the response.
        /// </summary>
        public static void InsertJSP_echoText(MyTextBox editor) {
            editor.InsertZeile("  out.println(\"<h2>Here is a text</h2>\");");
        }
        /// <summary>
        /// String concatenation places the value between the tags, so the output reads Here is a
        /// variable: 12.
        /// </summary>
        public static void InserJSP_echoStringAndVariable(MyTextBox editor) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  int value=12;");
            sb.AppendLine("  out.println(\"<h2>Here is a variable: \"+ value+\"</h2>\");");
            editor.InsertZeile(sb.ToString());
        }

        /// <summary>
        /// src is whatever Basis.getFilename returns for the chosen image path. With bWithCoord an
        /// empty map is added, named shapeareaname, and linked through usemap's leading #, so area
        /// lines produced by the coordinate methods can go inside it.
        /// </summary>
        public static void InsertHTML_InsertImage(MyTextBox editor, string sImagefile, bool bWithCoord) {
            StringBuilder sb = new StringBuilder();
            if (bWithCoord) {
                sb.AppendLine("  <img src=\"" + Basis.getFilename(sImagefile) + "\" title=\"Text of description\"  usemap=\"#shapeareaname\" />");
                sb.AppendLine("  <map name=\"shapeareaname\">");
                sb.AppendLine("  ");
                sb.AppendLine("  </map>");
            }
            else {
                sb.AppendLine("  <img src=\"" + Basis.getFilename(sImagefile) + "\" title=\"Text of description\"  />");
            }
            editor.InsertZeile(sb.ToString());

        }

        /// <summary>
        /// Shows the coordinates dialog and, only when Retcode is true, inserts the text from
        /// getCoords indented by two spaces.
        /// </summary>
        public static void InsertImageCoords(MyTextBox editor) {
            FCoords dlg = new FCoords();
            dlg.ShowDialog(); // parametrized form
            if (dlg.Retcode) {
                string coords = dlg.getCoords();
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("  " + coords);
                editor.InsertZeile(sb.ToString());
            }
        }

        /// <summary>
        /// Asks for an image, then for a coordinate text file, and turns each polygon in that file
        /// into an area line of an image map. The coordinate file is read twice: the first pass
        /// finds the bounding box of all points, the second scales each point into image
        /// coordinates. Cancelling either dialog inserts nothing.
        /// </summary>
        public static void InsertImageCoordsFromSHWFile(MyTextBox editor) {
            int i;
            int j;
            int iAnzPolys, iAnzPoints;
            int iShapeType;

            double xmin = 0;
            double xmax = 0;
            double ymin = 0;
            double ymax = 0;
            double x;
            double y;
            double xAnteil;
            double yAnteil;
            double maxFaktor;

            int xx;
            int yy;
            int iAnzCoords;
            string name;
            string coords;
            int iImageWidth;

            // The dialog starts in the LastPath kept by SingVar; the same dialog object is reused
            // for the coordinate file.
            Microsoft.Win32.OpenFileDialog openFileDialog1 = new Microsoft.Win32.OpenFileDialog();
            openFileDialog1.DefaultExt = ".png";
            openFileDialog1.InitialDirectory = SingVar.getInstance().LastPath;
            openFileDialog1.Filter = "PNG-Files (*.png)|*.png|JPG-Files (*.jpg;*.jpeg)|*.jpg;*.jpeg|BMP-Files (*.bmp)|*.bmp|GIF-Files (*.gif)|*.gif|All Pictures (*.png;*.jpg;*.jpeg;*.bmp;*.gif)|*.png;*.jpg;*.jpeg;*.bmp;*.gif|All files (*.*)|*.*";
            openFileDialog1.Multiselect = false;
            openFileDialog1.Title = "Open image file";
            bool? result = openFileDialog1.ShowDialog();
            if (result == true) {
                // The image is loaded only to learn its size. BitmapImage reports Width and Height
                // in device-independent units, which equal pixels for 96-dpi images.
                System.Windows.Media.Imaging.BitmapImage bitmap = new System.Windows.Media.Imaging.BitmapImage();
                bitmap.BeginInit();
                bitmap.UriSource = new Uri(openFileDialog1.FileName, UriKind.Absolute);
                bitmap.EndInit();
                iImageWidth = (int)bitmap.Width;
                int iImageHeight = (int)bitmap.Height;

                openFileDialog1.Filter = "SHW-Files (*.shw)|*.shw|All files (*.*)|*.*";
                openFileDialog1.Title = "Open coords file from ArcView";
                openFileDialog1.DefaultExt = ".shw";
                openFileDialog1.FileName = "*.shw";
                result = openFileDialog1.ShowDialog();
                if (result == true) {
                    string sFilename = openFileDialog1.FileName;
                    // Expected layout, one value per line: shape type, number of polygons, then
                    // for each polygon a name, a point count and that many points, with x and y
                    // each on a line of their own.
                    FileStream fs = new FileStream(sFilename, FileMode.Open);
                    StreamReader srt = new StreamReader(fs);
                    try {
                        iShapeType = Convert.ToInt32(srt.ReadLine());
                        // Accepts shape types 2 and 3 only; anything else closes the file and
                        // returns with an error message.
                        if (iShapeType != 2 && iShapeType != 3) {
                            Basis.ErrorMsg("Die SHW-Datei hat ein falsches Format (Punktshape)", "Hinweis");
                            srt.Close();
                            fs.Close();
                            return;
                        }
                        iAnzPolys = Convert.ToInt32(srt.ReadLine());
                        for (i = 0; i < iAnzPolys; i++) {
                            string sName = srt.ReadLine();
                            iAnzPoints = Convert.ToInt32(srt.ReadLine());
                            for (j = 0; j < iAnzPoints; j++) {
                                double xrt = Convert.ToDouble(srt.ReadLine(), CultureInfo.InvariantCulture);
                                double yrt = Convert.ToDouble(srt.ReadLine(), CultureInfo.InvariantCulture);
                                // The very first point sets all four bounds, so the min/max
                                // comparisons below start from a real value instead of the zeros.
                                if ((i == 0) && (j == 0)) {
                                    xmin = xrt;
                                    xmax = xrt;
                                    ymin = yrt;
                                    ymax = yrt;
                                }
                                else {
                                    if (xrt < xmin) {
                                        xmin = xrt;
                                    }
                                    if (xrt > xmax) {
                                        xmax = xrt;
                                    }
                                    if (yrt < ymin) {
                                        ymin = yrt;
                                    }
                                    if (yrt > ymax) {
                                        ymax = yrt;
                                    }
                                }
                            } // for 
                        } // for
                        // The first pass closes its streams before the file is opened again for
                        // the second.
                        srt.Close();
                        fs.Close();
                        // The extents are rounded to whole units. A range of 1000.4 by 499.6
                        // becomes 1000 by 500.
                        int dx0 = (int)Math.Round((xmax - xmin));
                        int dy0 = (int)Math.Round((ymax - ymin));
                        // World units per pixel in each direction. The larger ratio is used so the
                        // shape fits horizontally: extents of 1000 by 500 on an 800 by 600 image
                        // give 1.25 and 0.833, so maxFaktor is 1.25.
                        xAnteil = (double)dx0 / iImageWidth;
                        yAnteil = (double)dy0 / iImageHeight;
                        if (xAnteil > yAnteil) {
                            maxFaktor = xAnteil;
                        }
                        else {
                            maxFaktor = yAnteil;
                        }

                        // The second pass rereads the header and checks the shape type again
                        // before emitting anything.
                        fs = new FileStream(sFilename, FileMode.Open);
                        srt = new StreamReader(fs);
                        iShapeType = Convert.ToInt32(srt.ReadLine());
                        if (iShapeType != 2 && iShapeType != 3) {
                            Basis.ErrorMsg("Die SHW-Datei hat ein falsches Format (Punktshape)", "Hinweis");
                            srt.Close();
                            fs.Close();
                            return;
                        }
                        StringBuilder sb = new StringBuilder();
                        iAnzPolys = Convert.ToInt32(srt.ReadLine());

                        for (i = 0; i < iAnzPolys; i++) {
                            name = srt.ReadLine();
                            iAnzPoints = Convert.ToInt32(srt.ReadLine());
                            // Each polygon becomes one area line, with its name as alt text. The
                            // coords value continues on the following lines.
                            sb.AppendLine("    <area shape=\"poly\" alt=\"" + name + "\" coords=");
                            coords = "       \"";
                            iAnzCoords = 0;
                            for (j = 0; j < iAnzPoints; j++) {
                                x = Convert.ToDouble(srt.ReadLine(), CultureInfo.InvariantCulture);
                                y = Convert.ToDouble(srt.ReadLine(), CultureInfo.InvariantCulture);
                                // x is scaled by maxFaktor: xmin + 500 with a factor of 1.25 gives
                                // 400. y is instead normalised over its own range and flipped,
                                // because map y grows upward while image rows grow downward: ymax
                                // gives 0 and ymin gives the full image height.
                                xx = (int)Math.Round((x - xmin) / maxFaktor);
                                yAnteil = (y - ymin) / (ymax - ymin);
                                yy = (int)Math.Round((1.0 - yAnteil) * iImageHeight);
                                // Pairs are separated by " ,", and the last pair gets no
                                // separator, so the list ends cleanly before the closing quote.
                                if (j + 1 < iAnzPoints) {
                                    coords = coords + xx.ToString() + "," + yy.ToString() + " ,";
                                }
                                else {
                                    coords = coords + xx.ToString() + "," + yy.ToString();
                                }
                                iAnzCoords++;
                                // After every 10 pairs the line is flushed and coords restarts
                                // with indentation only, which keeps long polygons readable.
                                if (iAnzCoords == 10) {
                                    sb.AppendLine(coords);
                                    coords = "       ";
                                    iAnzCoords = 0;
                                }
                            } // for 
                            // href numbers the pages from 1 in file order, for example gem_1.xhtml
                            // for the first polygon.
                            coords = coords + "\" href=\"gem_" + (i + 1) + ".xhtml\" />";
                            sb.AppendLine(coords);
                        } // for

                        srt.Close();
                        fs.Close();
                        editor.InsertZeile(sb.ToString());
                    }
                    catch (Exception ex) {
                        Basis.ErrorMsg(ex.Message, "Koordinaten aus SHW-Datei");
                    }
                    finally {
                        // The reader is closed here on every path out of the try, including the
                        // early returns.
                        srt.Close();
                    }
                }
            }  //ok?
        }
    } // class
} // namespace
