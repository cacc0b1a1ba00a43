/*
 * Keeps three font sizes (default 14) and a focus flag (default false) in static fields.
 * loadMyRegistry fills them from registry values under Konstanten.C_REG_ADR, and each setter
 * writes its value back through Basis whenever it accepts it. Until loadMyRegistry runs, the
 * getters return the defaults.
 */
namespace FM6000_Listview
{
    class MyRegistry
    {
        private static int _menuSize = 14;
        private static int _treeSize = 14;
        private static int _listViewSize = 14;
        private static bool _focusEqualsActive = false;

        public static int MenuSize
        {
            get { return MyRegistry._menuSize; }
            set {
                // Sizes of 7 or less are dropped silently: setting 6 leaves the old value in place
                // and writes nothing.
                if (value > 7)
                {
                    MyRegistry._menuSize = value;
                    Basis.WriteRegInt(Konstanten.C_REG_ADR, "MenuFontSize", _menuSize);
                }
            }
        }
        public static int TreeSize
        {
            get { return MyRegistry._treeSize; }
            set {
                if (value > 7 )
                {
                    MyRegistry._treeSize = value;
                    Basis.WriteRegInt(Konstanten.C_REG_ADR, "TreeFontSize", _treeSize);
                }
            }
        }
        public static int ListViewSize
        {
            get { return MyRegistry._listViewSize; }
            set {
                if (value > 7)
                {
                    MyRegistry._listViewSize = value;
                    Basis.WriteRegInt(Konstanten.C_REG_ADR, "ListViewSize", _listViewSize);
                }
            }
        }

        public static void loadMyRegistry()
        {
            int reg_wert;
            // A stored size of 7 or less keeps the current value, for example 14. The value names
            // read here match those the setters write, so a size round-trips.
            reg_wert = Basis.ReadRegInt(Konstanten.C_REG_ADR, "MenuFontSize");
            if (reg_wert > 7)
                _menuSize = reg_wert;

            reg_wert = Basis.ReadRegInt(Konstanten.C_REG_ADR, "TreeFontSize");
            if (reg_wert > 7)
                _treeSize = reg_wert;

            reg_wert = Basis.ReadRegInt(Konstanten.C_REG_ADR, "ListViewSize");
            if (reg_wert > 7)
                _listViewSize = reg_wert;
            reg_wert = Basis.ReadRegInt(Konstanten.C_REG_ADR, "FocusEqualsActive");
            // Only a stored 1 turns the flag on. Any other number sets it false, overwriting the
            // current value, unlike the size checks above.
            _focusEqualsActive = (reg_wert == 1);
        }

        public static bool FocusEqualsActive
        {
            get { return MyRegistry._focusEqualsActive; }
            set
            {
                MyRegistry._focusEqualsActive = value;
                // Stored as 1 or 0 so that the == 1 test in loadMyRegistry reads it back
                // unchanged.
                if (_focusEqualsActive)
                    Basis.WriteRegInt(Konstanten.C_REG_ADR, "FocusEqualsActive", 1);
                else
                    Basis.WriteRegInt(Konstanten.C_REG_ADR, "FocusEqualsActive", 0);
            }
        }
    }
}
