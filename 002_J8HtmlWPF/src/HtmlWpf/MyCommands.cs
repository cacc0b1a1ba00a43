/*
 * Defines the application's routed UI commands as a static catalogue, grouped by menu: file, edit,
 * view, extras, info, browsers, registers and modules. Each command is a private static
 * RoutedUICommand created with a display text, a command name and MyCommands as owner type. Each
 * one is handed out through a getter-only static property. The static constructor attaches
 * keyboard shortcuts to part of them once all field initializers have run. The commands carry no
 * behaviour themselves; in WPF a CommandBinding in the element tree must handle their Executed
 * event.
 */
using System.Windows.Input;

namespace HtmlWpf
{
    public class MyCommands
    {
        //****************** Commandos zur Datei-Menü********

        private static RoutedUICommand openfile = new RoutedUICommand ("Open File", "OpenFile", typeof(MyCommands));
        /// <summary>
        /// The first constructor argument is the text shown on bound menu items, the second becomes
        /// the command's Name, and the third registers MyCommands as the owner type.
        /// </summary>
        private static RoutedUICommand savefile = new RoutedUICommand ("Save File", "SaveFile", typeof(MyCommands));
        private static RoutedUICommand saveAll = new RoutedUICommand ("SaveAll", "SaveAll", typeof(MyCommands));
        private static RoutedUICommand saveasfile = new RoutedUICommand ("Save As", "SaveAsFile", typeof(MyCommands));
        private static RoutedUICommand newfile = new RoutedUICommand ("New File", "NewFile", typeof (MyCommands));

        /// <summary>
        /// Runs once, before the first access to any MyCommands member. C# executes every static
        /// field initializer in textual order before this body, so the fields declared further down
        /// (undo, copy, firefox and the rest) are already constructed here. Adding gestures from a
        /// field initializer placed above those fields would instead hit null references.
        /// </summary>
        static MyCommands()
        {
            newfile.InputGestures.Add(new KeyGesture(Key.N, ModifierKeys.Control));
            openfile.InputGestures.Add(new KeyGesture(Key.O, ModifierKeys.Control));
            savefile.InputGestures.Add(new KeyGesture(Key.S, ModifierKeys.Control));
            // Ctrl+Shift+S is a distinct gesture from Ctrl+S above, because KeyGesture compares
            // the full modifier set, so save and save-all do not collide.
            saveAll.InputGestures.Add(new KeyGesture(Key.S, ModifierKeys.Control | ModifierKeys.Shift));
            // Function keys may stand without a modifier, whereas KeyGesture rejects a plain
            // letter or digit key with ModifierKeys.None. Such an exception here would surface as
            // a TypeInitializationException on the first use of the class.
            saveasfile.InputGestures.Add(new KeyGesture(Key.F12, ModifierKeys.None));

            undo.InputGestures.Add(new KeyGesture(Key.Z, ModifierKeys.Control));
            redo.InputGestures.Add(new KeyGesture(Key.Y, ModifierKeys.Control));
            copy.InputGestures.Add(new KeyGesture(Key.C, ModifierKeys.Control));
            paste.InputGestures.Add(new KeyGesture(Key.V, ModifierKeys.Control));
            cut.InputGestures.Add(new KeyGesture(Key.X, ModifierKeys.Control));
            selectall.InputGestures.Add(new KeyGesture(Key.A, ModifierKeys.Control));
            find.InputGestures.Add(new KeyGesture(Key.F, ModifierKeys.Control));
            // findAgain takes plain F3, while chrome below uses Ctrl+F3, so these two gestures
            // stay apart.
            findAgain.InputGestures.Add(new KeyGesture(Key.F3, ModifierKeys.None));

            help.InputGestures.Add(new KeyGesture(Key.F1, ModifierKeys.None));

            // Browser commands take function keys in sequence from F1 to F7, with Ctrl+F3 for
            // chrome, plus F9 for the standard browser; no F8 gesture is assigned in this
            // constructor.
            firefox.InputGestures.Add(new KeyGesture(Key.F1, ModifierKeys.None));
            opera.InputGestures.Add(new KeyGesture(Key.F2, ModifierKeys.None));
            chrome.InputGestures.Add(new KeyGesture(Key.F3, ModifierKeys.Control));
            safari.InputGestures.Add(new KeyGesture(Key.F4, ModifierKeys.None));
            iexplorer.InputGestures.Add(new KeyGesture(Key.F5, ModifierKeys.None));
            browser6.InputGestures.Add(new KeyGesture(Key.F6, ModifierKeys.None));
            browser7.InputGestures.Add(new KeyGesture(Key.F7, ModifierKeys.None));
            standardBrowser.InputGestures.Add(new KeyGesture(Key.F9, ModifierKeys.None));

            // Ctrl+F4 is a different gesture from the plain F4 given to safari above.
            closeRegister.InputGestures.Add(new KeyGesture(Key.F4, ModifierKeys.Control));
            register2Left.InputGestures.Add(new KeyGesture(Key.L, ModifierKeys.Control));
            register2Right.InputGestures.Add(new KeyGesture(Key.R, ModifierKeys.Control));

            // Ctrl+Shift+C and Ctrl+Shift+N stay separate from Ctrl+C (copy) and Ctrl+N (newfile)
            // because the Shift modifier must also match.
            calc.InputGestures.Add(new KeyGesture(Key.C, ModifierKeys.Control | ModifierKeys.Shift));
            notepad.InputGestures.Add(new KeyGesture(Key.N, ModifierKeys.Control | ModifierKeys.Shift));
            // Key.D2 is the digit 2 on the main keyboard row; the numeric keypad key is reported
            // as Key.NumPad2 and does not trigger this gesture.
            editor2Notepad.InputGestures.Add(new KeyGesture(Key.D2, ModifierKeys.Control));
        }

        //***************************************************

        //****************** Commandos zur Bearbeiten-Menü********

        public static RoutedUICommand Copy
        {
            // Every public property here follows this pattern: a getter-only accessor returning
            // the same static instance on each call. Menu items, input bindings and
            // CommandBindings that use it therefore all refer to one object, which is how WPF
            // matches a raised command to its handler.
            get
            {
                return copy;
            }
        }
        public static RoutedUICommand Paste
        {
            get
            {
                return paste;
            }
        }
        public static RoutedUICommand Cut
        {
            get
            {
                return cut;
            }
        }
        public static RoutedUICommand DeleteTab
        {
            get
            {
                // deleteTab receives no key gesture in the static constructor, so it has to be
                // invoked through a bound element or from code.
                return deleteTab;
            }
        }
        public static RoutedUICommand Newfile
        {
            get
            {
                return newfile;
            }
        }
        public static RoutedUICommand Openfile
        {
            get
            {
                return openfile;
            }
        }
        public static RoutedUICommand Savefile
        {
            get
            {
                return savefile;
            }
        }
        public static RoutedUICommand SaveAll
        {
            get
            {
                return saveAll;
            }
        }
        public static RoutedUICommand SaveAsfile
        {
            get
            {
                return saveasfile;
            }
        }
        public static RoutedUICommand Undo
        {
            get
            {
                return undo;
            }
        }
        public static RoutedUICommand Redo
        {
            get
            {
                return redo;
            }
        }
        public static RoutedUICommand Selectall
        {
            get
            {
                return selectall;
            }
        }
        public static RoutedUICommand Find
        {
            get
            {
                return find;
            }
        }
        public static RoutedUICommand FindAgain
        {
            get
            {
                return findAgain;
            }
        }

        /// <summary>
        /// Although declared after the static constructor, these initializers run before its body.
        /// That is why the constructor can add gestures to undo, redo, copy, paste, cut, selectall,
        /// find and findAgain.
        /// </summary>
        private static RoutedUICommand undo = new RoutedUICommand("Undo", "undo", typeof(MyCommands));
        private static RoutedUICommand redo = new RoutedUICommand("Redo", "redo", typeof(MyCommands));
        private static RoutedUICommand copy = new RoutedUICommand("Copy", "Copy", typeof(MyCommands));
        private static RoutedUICommand paste = new RoutedUICommand("Paste", "Paste", typeof(MyCommands));
        private static RoutedUICommand cut = new RoutedUICommand("Cut", "Cut", typeof(MyCommands));
        private static RoutedUICommand selectall = new RoutedUICommand("Select all", "selectall", typeof(MyCommands));
        private static RoutedUICommand deleteTab = new RoutedUICommand("Remove the aktual file/register", "deleteTab", typeof(MyCommands));
        private static RoutedUICommand find = new RoutedUICommand("Find", "find", typeof(MyCommands));
        /// <summary>
        /// The Name given here contains a space, so any comparison against Command.Name must use it
        /// exactly as written.
        /// </summary>
        private static RoutedUICommand findAgain = new RoutedUICommand("Find again", "find again", typeof(MyCommands));

        //*************** Commands zum Menü Ansicht ****************

        public static RoutedUICommand NewInstanz
        {
            get
            {
                return newInstanz;
            }
        }
        public static RoutedUICommand Close
        {
            get
            {
                return close;
            }
        }
        public static RoutedUICommand FormatText
        {
            get
            {
                return formatText;
            }
        }
        public static RoutedUICommand Wordwrap
        {
            get
            {
                return wordwrap;
            }
        }
        public static RoutedUICommand StandardProfi
        {
            get
            {
                return standardProfi;
            }
        }
        public static RoutedUICommand Browser
        {
            get
            {
                return browser;
            }
        }
        /// <summary>
        /// None of these view-menu commands (newInstanz, close, formatText, wordwrap,
        /// standardProfi, browser) receives a gesture in the static constructor.
        /// </summary>
        private static RoutedUICommand newInstanz = new RoutedUICommand("New instance", "newInstanz", typeof(MyCommands));
        private static RoutedUICommand close = new RoutedUICommand("Close", "close", typeof(MyCommands));
        private static RoutedUICommand formatText = new RoutedUICommand("Format the file", "formatText", typeof(MyCommands));
        private static RoutedUICommand wordwrap = new RoutedUICommand("WordWrap", "wordwrap", typeof(MyCommands));
        private static RoutedUICommand standardProfi = new RoutedUICommand("Standard / Profiview", "standardprofi", typeof(MyCommands));
        private static RoutedUICommand browser = new RoutedUICommand("Browser", "browser", typeof(MyCommands));
        //************* Menü Extra ****************
        public static RoutedUICommand Optionen
        {
            get
            {
                return optionen;
            }
        }

        /// <summary>
        /// optionen has no keyboard gesture and is reached only through elements bound to the
        /// Optionen property.
        /// </summary>
        private static RoutedUICommand optionen = new RoutedUICommand("Options", "options", typeof(MyCommands));
        //********* Menü Info ******************
        public static RoutedUICommand Help
        {
            get
            {
                return help;
            }
        }
        public static RoutedUICommand ProgInfo
        {
            get
            {
                return progInfo;
            }
        }
        /// <summary>
        /// help gets F1 in the static constructor, while progInfo below gets no gesture.
        /// </summary>
        private static RoutedUICommand help = new RoutedUICommand("Help", "help", typeof(MyCommands));
        private static RoutedUICommand progInfo = new RoutedUICommand("Program-Info", "progInfo", typeof(MyCommands));

        //******************** Commands Browser ************
        public static RoutedUICommand Firefox
        {
            get
            {
                return firefox;
            }
        }
        public static RoutedUICommand Opera
        {
            get
            {
                return opera;
            }
        }
        public static RoutedUICommand Chrome
        {
            get
            {
                return chrome;
            }
        }
        public static RoutedUICommand Safari
        {
            get
            {
                return safari;
            }
        }
        public static RoutedUICommand IExplorer
        {
            get
            {
                return iexplorer;
            }
        }
        public static RoutedUICommand StandardBrowser
        {
            get
            {
                return standardBrowser;
            }
        }
        public static RoutedUICommand Browser6
        {
            get
            {
                return browser6;
            }
        }
        public static RoutedUICommand Browser7
        {
            get
            {
                return browser7;
            }
        }

        /// <summary>
        /// The field order here differs from the gesture lines above, which has no effect because
        /// no initializer refers to another field.
        /// </summary>
        private static RoutedUICommand firefox = new RoutedUICommand("FireFox", "firefox", typeof(MyCommands));
        private static RoutedUICommand chrome = new RoutedUICommand("Chrome", "chrome", typeof(MyCommands));
        private static RoutedUICommand opera = new RoutedUICommand("Opera", "opera", typeof(MyCommands));
        private static RoutedUICommand safari = new RoutedUICommand("Safari", "safari", typeof(MyCommands));
        private static RoutedUICommand iexplorer = new RoutedUICommand("IExplorer", "iexplorer", typeof(MyCommands));
        private static RoutedUICommand standardBrowser = new RoutedUICommand("StandardBrowser", "standardBrowser", typeof(MyCommands));
        /// <summary>
        /// browser6 and browser7 carry generic texts and names; the static constructor binds them
        /// to F6 and F7.
        /// </summary>
        private static RoutedUICommand browser6 = new RoutedUICommand("Browser6", "browser6", typeof(MyCommands));
        private static RoutedUICommand browser7 = new RoutedUICommand("Browser7", "browser7", typeof(MyCommands));

        //****************** Commands zu Registern

        public static RoutedUICommand CloseRegister
        {
            get
            {
                return closeRegister;
            }
        }
        public static RoutedUICommand Register2Left
        {
            get
            {
                return register2Left;
            }
        }
        public static RoutedUICommand Register2Right
        {
            get
            {
                return register2Right;
            }
        }
        /// <summary>
        /// The static constructor binds closeRegister to Ctrl+F4, register2Left to Ctrl+L and
        /// register2Right to Ctrl+R.
        /// </summary>
        private static RoutedUICommand closeRegister = new RoutedUICommand("Close Register", "closeRegister", typeof(MyCommands));
        private static RoutedUICommand register2Left = new RoutedUICommand("Register 2 left", "register2Left", typeof(MyCommands));
        private static RoutedUICommand register2Right = new RoutedUICommand("Register 2 right", "register2Right", typeof(MyCommands));

        //**************** Commands zu den Modulen ***************
        private static RoutedUICommand calc = new RoutedUICommand("Calc", "calc", typeof(MyCommands));
        /// <summary>
        /// In this group the fields come before their properties; that is harmless, since
        /// properties only read fields that the static initializers have already set.
        /// </summary>
        private static RoutedUICommand notepad = new RoutedUICommand("Notepad", "notepad", typeof(MyCommands));
        private static RoutedUICommand editor2Notepad = new RoutedUICommand("Show HTML-File in Notepad ", "editor2Notepad", typeof(MyCommands));


        /// <summary>
        /// Calc and Notepad expose the module commands bound to Ctrl+Shift+C and Ctrl+Shift+N,
        /// returning the stored instance like every other property.
        /// </summary>
        public static RoutedUICommand Calc
        {
            get
            {
                return calc;
            }
        }
        public static RoutedUICommand Notepad
        {
            get
            {
                return notepad;
            }
        }

        /// <summary>
        /// Editor2Notepad is bound to Ctrl+2 (Key.D2) by the static constructor.
        /// </summary>
        public static RoutedUICommand Editor2Notepad
        {
            get
            {
                return editor2Notepad;
            }
        }
    }
}
