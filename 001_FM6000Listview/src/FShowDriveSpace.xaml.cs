/*
 * Builds one tab per logical drive that the system reports, each holding a DrivesProperty panel
 * with the drive's type, label, file system, cluster size, total, free and used bytes, and a
 * two-colour bar of free space. The drive name passed to the constructor picks which tab is
 * selected once the window has loaded. The Return key or the OK button closes the window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.IO;


namespace FM6000_Listview
{
    /// <summary>
    /// Interaktionslogik für FShowDriveSpace.xaml
    /// </summary>
    public partial class FShowDriveSpace : Window
    {

        /// <summary>
        /// Drive name whose tab should be selected, compared exactly against DriveInfo.Name, so
        /// "C:\" matches but "C:" or "c:\" does not.
        /// </summary>
        private string _lw = "";

        // ----------------------
        // Konstruktor
        // ----------------------
        public FShowDriveSpace(Window parent, string lw)
        {
            InitializeComponent();
            // Owner must be set before the window is shown, or CenterOwner has no window to centre
            // on.
            Owner = parent;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            _lw = lw;
        }



        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The tabs are built on Loaded, after InitializeComponent has created tabControl1.
            setGUI();
        }


        // setzt das GUI
        private void setGUI()
        {

            DriveInfo[] logLW = System.IO.DriveInfo.GetDrives();
            int selTab = -1;

            foreach (DriveInfo d in logLW)
            {
                string typ = "";
                // DriveType values not listed here, such as NoRootDirectory, leave the type label
                // empty.
                switch (d.DriveType)
                {
                    case DriveType.CDRom:
                        typ = "CD/DVD:";
                        break;

                    case DriveType.Fixed:
                        typ = "Platte:";
                        break;

                    case DriveType.Network:
                        typ = "Netz:";
                        break;

                    case DriveType.Ram:
                        typ = "Ram:";
                        break;

                    case DriveType.Removable:
                        typ = "USB:";
                        break;

                    case DriveType.Unknown:
                        typ = "?:";
                        break;
                }

                DrivesProperty dps = new DrivesProperty();



                string tabname;
                double bal;
                // Label, format and size properties are read only for ready drives; a drive that
                // is not ready, such as an empty optical drive, gets its name, type and "0 Bytes"
                // fields instead.
                if (d.IsReady == true)
                {
                    dps.ldrive2.Content = d.Name;
                    dps.lBez.Content = d.VolumeLabel;
                    dps.lTyp2.Content = typ;
                    dps.lfilessystem2.Content = d.DriveFormat;
                    dps.lClustersize2.Content = Basis.Long_Str_Komma(Basis.GetCluster(d.Name)) + " Bytes";
                    dps.lgesamt2.Content = Basis.Long_Str_Komma(d.TotalSize) + " Bytes";
                    dps.lgesamt3.Content = Basis.Best_KB(d.TotalSize);
                    dps.lfreier2.Content = Basis.Long_Str_Komma(d.AvailableFreeSpace) + " Bytes";
                    dps.lfreier3.Content = Basis.Best_KB(d.AvailableFreeSpace);
                    dps.lbelegt2.Content = Basis.Long_Str_Komma(d.TotalSize - d.AvailableFreeSpace) + " Bytes";
                    dps.lbelegt3.Content = Basis.Best_KB(d.TotalSize - d.AvailableFreeSpace);

                    // Fraction of the drive that is free, for example 250 GB free of 1000 GB gives
                    // 0.25.
                    bal = (double)d.AvailableFreeSpace / d.TotalSize;

                    // The gradient runs from x = bal back to x = 0, and both stops sit at offset
                    // 0, so the edge is hard: with bal 0.25 the left quarter of the bar is green
                    // (free) and the rest red (used).
                    LinearGradientBrush lgb = new LinearGradientBrush(new GradientStopCollection() {
                    new GradientStop(Colors.Red,0.0),
                    new GradientStop(Colors.Green,0.0) },
                                    new Point(bal, 0), new Point(0, 0));
                    dps.bar.Fill = lgb;

                    tabname = d.Name + " (" + d.VolumeLabel + ")";
                }
                else
                {
                    tabname = d.Name;
                    dps.ldrive2.Content = (d.Name);
                    dps.lBez.Content = "";
                    dps.lTyp2.Content = (typ);
                    dps.lfilessystem2.Content = ("");
                    dps.lClustersize2.Content = "0 Bytes";
                    dps.lgesamt2.Content = "0 Bytes";
                    dps.lgesamt3.Content = "0 Bytes";
                    dps.lfreier2.Content = "0 Bytes";
                    dps.lfreier3.Content = "0 Bytes";
                    dps.lbelegt2.Content = "0 Bytes";
                    dps.lbelegt3.Content = "0 Bytes";
                    dps.bar.Fill = null;
                }

                TabItem ti = new TabItem();
                ti.Header = tabname;
                ti.Content = dps;

                tabControl1.Items.Add(ti);

                // Index of the tab just added; if several drives match, the last one wins, and
                // with no match the default selection stays.
                if (d.Name.Equals(_lw))
                {
                    selTab = tabControl1.Items.Count - 1;
                }
            }   // foreach

            if (selTab >= 0)
            {
                tabControl1.SelectedIndex = selTab;
            }
        } // setGUI


        // Abbruch, wenn Eingabetaste gedrückt
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            // Abbruch, wenn die Eingabetaste gedrückt wird
            if (Keyboard.IsKeyDown(Key.Return))
            {
                // Keyboard.IsKeyDown reads the current key state rather than e.Key, so any KeyDown
                // raised while Return is held closes the window.
                bnOk_Click(sender, e);
            }
        } // Window_KeyDown

        // Abbruch
        private void bnOk_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
} // namepace
