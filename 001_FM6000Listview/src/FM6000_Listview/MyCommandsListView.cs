/*
 * Creates the RoutedUICommand objects for the list view's actions, with German menu text and
 * keyboard gestures, and exposes them through read-only properties. Each instance of this class
 * makes new command objects. Command bindings and the controls that invoke commands must use the
 * same instance, or the commands will not match.
 */
using System.Windows.Input;


namespace FM6000_Listview
{
    public class MyCommandsListView
    {
        /// <summary>
        /// delete has no key gesture here, so it runs only from sources bound to it.
        /// </summary>
        RoutedUICommand copy, paste, cut, delete;
        RoutedUICommand loadAgain ;
        RoutedUICommand showAllFile;
        RoutedUICommand renameF2;
        RoutedUICommand copyF8 ;
        RoutedUICommand goToTopFolder;
        RoutedUICommand goToRoot;

        public MyCommandsListView()
        {
            // The underscore in the text marks E as the access key when the command text is used
            // as a menu header.
            loadAgain = new RoutedUICommand("Neu _Einlesen", "loadAgain", typeof(MyCommands));
            loadAgain.InputGestures.Add(new KeyGesture(Key.F5, ModifierKeys.None));

            copy = new RoutedUICommand("Kopieren", "Copy", typeof(MyCommands));
            copy.InputGestures.Add(new KeyGesture(Key.C, ModifierKeys.Control));

            paste = new RoutedUICommand("Einfügen", "Paste", typeof(MyCommands));
            paste.InputGestures.Add(new KeyGesture(Key.V, ModifierKeys.Control));

            cut = new RoutedUICommand("Ausschneiden", "Cut", typeof(MyCommands));
            cut.InputGestures.Add(new KeyGesture(Key.X, ModifierKeys.Control));

            delete = new RoutedUICommand("Löschen", "delete", typeof(MyCommands));

            // A separate object from copy, even though it has the same text and name, so a binding
            // for Copy does not handle CopyF8.
            copyF8 = new RoutedUICommand("Kopieren", "Copy", typeof(MyCommands));
            copyF8.InputGestures.Add(new KeyGesture(Key.F8, ModifierKeys.None));

            renameF2 = new RoutedUICommand("Datei umbenennen", "renameF2", typeof(MyCommands));
            renameF2.InputGestures.Add(new KeyGesture(Key.F2, ModifierKeys.None));

            // showAllFile, goToTopFolder and goToRoot get no gestures and run only from sources
            // bound to them.
            showAllFile = new RoutedUICommand("*.*", "showAllFile", typeof(MyCommands));
            goToTopFolder = new RoutedUICommand("Sprung zum oberen Verzeichnis"                ,"goToTopFolder", typeof(MyCommands));
            goToRoot      = new RoutedUICommand("Sprung zum Root"                              ,"goToRoot", typeof(MyCommands));
        }

        /// <summary>
        /// Each getter returns the same object every time, so bindings made through these
        /// properties stay matched.
        /// </summary>
        public RoutedUICommand LoadAgain            { get { return loadAgain    ;} }
        public RoutedUICommand Copy                 { get { return copy         ; } }
        public RoutedUICommand Paste                { get { return paste        ; } }
        public RoutedUICommand Cut                  { get { return cut          ; } }
        public RoutedUICommand Delete               { get { return delete       ; } }
        public RoutedUICommand CopyF8               { get { return copyF8       ; } }
        public RoutedUICommand RenameF2             { get { return renameF2     ; } }
        public RoutedUICommand ShowAllFile          { get { return showAllFile  ; } }
        public RoutedUICommand GoToTopFolder        { get { return goToTopFolder; } }
        public RoutedUICommand GoToRoot             { get { return goToRoot     ; } }
    }
}
