/*
 * Builds a second, editor-side set of routed UI commands in the same way. The static constructor
 * creates each one with German menu text, a name and, for most, a keyboard gesture, and static
 * read-only properties return those single instances. The class is internal, and every command is
 * created with MyCommands rather than MyEditorCommands as its owner type.
 */
using System.Windows.Input;

namespace FM6000_Listview
{
    class MyEditorCommands
    {
        /// <summary>
        /// These fields are null only until the static constructor runs, which happens before any
        /// property is read.
        /// </summary>
        private static RoutedUICommand newFile;
        private static RoutedUICommand openFile;
        private static RoutedUICommand saveFile;
        private static RoutedUICommand saveAsFile;
        private static RoutedUICommand undo;
        private static RoutedUICommand redo;
        private static RoutedUICommand copy;
        private static RoutedUICommand paste;
        private static RoutedUICommand cut;
        private static RoutedUICommand selectall;
        private static RoutedUICommand delete;
        private static RoutedUICommand wordwrap;
        private static RoutedUICommand close;
        private static RoutedUICommand dosEbene;
        private static RoutedUICommand options;
        private static RoutedUICommand progInfo;

        /// <summary>
        /// Gestures are Control with N, O, S, Z, Y, C, V, X, A and D, while SaveAs takes plain F12.
        /// Delete, WordWrap, Close, Options and ProgInfo have none.
        /// </summary>
        static MyEditorCommands()
        {
            newFile = new RoutedUICommand("Neue Datei", "newFile", typeof(MyCommands));
            newFile.InputGestures.Add(new KeyGesture(Key.N, ModifierKeys.Control));
            openFile = new RoutedUICommand("Öffnen einer Datei", "openFile", typeof(MyCommands));
            openFile.InputGestures.Add(new KeyGesture(Key.O, ModifierKeys.Control));
            saveFile = new RoutedUICommand("Speichern einer Datei", "saveFile", typeof(MyCommands));
            saveFile.InputGestures.Add(new KeyGesture(Key.S, ModifierKeys.Control));
            saveAsFile = new RoutedUICommand("Speichern unter", "saveAsFile", typeof(MyCommands));
            // Plain F12 is also the gesture of MyCommands.RunNotepad. They are different command
            // objects, so a handler bound to one does not receive the other.
            saveAsFile.InputGestures.Add(new KeyGesture(Key.F12, ModifierKeys.None));
            undo = new RoutedUICommand("Rückgängig (Undo)", "undo", typeof(MyCommands));
            undo.InputGestures.Add(new KeyGesture(Key.Z, ModifierKeys.Control));
            redo = new RoutedUICommand("Wiederholen", "redo", typeof(MyCommands));
            redo.InputGestures.Add(new KeyGesture(Key.Y, ModifierKeys.Control));
            // Copy, paste, cut, select all, delete, close, options, progInfo and dosEbene repeat
            // the text and name of their MyCommands counterparts, yet they are new instances.
            // Bindings for MyCommands.Copy do not catch MyEditorCommands.Copy.
            copy = new RoutedUICommand("Kopieren", "Copy", typeof(MyCommands));
            copy.InputGestures.Add(new KeyGesture(Key.C, ModifierKeys.Control));
            paste = new RoutedUICommand("Einfügen", "Paste", typeof(MyCommands));
            paste.InputGestures.Add(new KeyGesture(Key.V, ModifierKeys.Control));
            cut = new RoutedUICommand("Ausschneiden", "Cut", typeof(MyCommands));
            cut.InputGestures.Add(new KeyGesture(Key.X, ModifierKeys.Control));
            delete = new RoutedUICommand("Löschen", "delete", typeof(MyCommands));
            // WordWrap has no gesture and is reachable only from a source that names it.
            wordwrap = new RoutedUICommand("Zeilenumbruch (WordWrap)", "wordwrap", typeof(MyCommands));
            selectall = new RoutedUICommand("Alles markieren", "selectall", typeof(MyCommands));
            selectall.InputGestures.Add(new KeyGesture(Key.A, ModifierKeys.Control));
            close = new RoutedUICommand("Schließen", "close", typeof(MyCommands));
            dosEbene = new RoutedUICommand("Dos-Ebene im aktuellen Verzeichnis", "dosEbene", typeof(MyCommands));
            dosEbene.InputGestures.Add(new KeyGesture(Key.D, ModifierKeys.Control));
            options = new RoutedUICommand("Optionen", "options", typeof(MyCommands));
            progInfo = new RoutedUICommand("Programm-Info", "progInfo", typeof(MyCommands));
        }

        public static RoutedUICommand NewFile
        {
            get { return newFile; }
        }
        public static RoutedUICommand OpenFile
        {
            get { return openFile; }
        }
        public static RoutedUICommand SaveFile
        {
            get { return saveFile; }
        }
        public static RoutedUICommand SaveAsFile
        {
            get { return saveAsFile; }
        }
        public static RoutedUICommand Undo
        {
            get { return undo; }
        }
        public static RoutedUICommand Redo
        {
            get { return redo; }
        }
        public static RoutedUICommand Copy
        {
            get { return copy; }
        }
        public static RoutedUICommand Paste
        {
            get { return paste; }
        }
        public static RoutedUICommand Cut
        {
            get { return cut; }
        }
        public static RoutedUICommand Delete
        {
            get { return delete; }
        }
        public static RoutedUICommand SelectAll
        {
            get { return selectall; }
        }
        /// <summary>
        /// The property is spelled Wordwrap; the field is wordwrap.
        /// </summary>
        public static RoutedUICommand Wordwrap
        {
            get { return wordwrap; }
        }
        public static RoutedUICommand DosEbene
        {
            get { return dosEbene; }
        }
        public static RoutedUICommand Close
        {
            get { return close; }
        }
        public static RoutedUICommand Options
        {
            get { return options; }
        }
        public static RoutedUICommand ProgInfo
        {
            get { return progInfo; }
        }
    }
}
