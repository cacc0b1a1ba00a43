/*
 * Lets the user load an image, pick a shape and click points on it, then turns the clicks into an
 * HTML area element. The clicks pass through image_MouseDown, which converts the mouse position to
 * image coordinates by dividing by the zoom factor and collects them in sPoints, with anzCoords
 * counting them per shape rules. Loading a file or switching the shape resets the collected
 * points, while a zoom change reloads the image but restores them. The dialog returns through
 * Retcode, which the save command or a Yes on closing sets, after which the caller reads
 * getCoords.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.IO;
using FM6000_Listview;

namespace HtmlWpf
{
    public partial class FCoords : Window
    {

        /// <summary>
        /// Shape codes stored in CoordsTyp; 0 means no shape has been chosen yet.
        /// </summary>
        private const int C_POINT = 1;
        private const int C_RECTANGLE = 2;
        private const int C_CIRCLE = 3;
        private const int C_POLYLINE = 4;

        
        private bool bRetCode = false;
        public bool Retcode
        {
            get { return bRetCode; }
        }
        /// <summary>
        /// Counts clicks for the current shape; Window_Closing also uses a nonzero count to decide
        /// whether to ask about saving.
        /// </summary>
        private int anzCoords = 0;
        private string sPoints = "";
        private int xCoord = 0;
        private int yCoord = 0;
        private int CoordsTyp = 0;
        /// <summary>
        /// With a rectangle picked by clicks at (10,20) and (110,80), this returns an area tag
        /// whose coords are "10, 20,  110, 80"; with no shape chosen it returns the error text
        /// instead of a tag.
        /// </summary>
        public string getCoords()
        {
            switch (CoordsTyp)
            {
                case C_POINT:
                    return "<area shape=\"point\" alt=\"alt-text\" coords=\"" + sPoints + "\" href=\"ref.html\" />";
                case C_RECTANGLE:
                    return "<area shape=\"rect\" alt=\"alt-text\" coords=\"" + sPoints + "\" href=\"ref.html\" />";
                case C_CIRCLE:
                    return "<area shape=\"circle\" alt=\"alt-text\" coords=\"" + sPoints + "\" href=\"ref.html\" />";
                case C_POLYLINE:
                    return "<area shape=\"poly\" alt=\"alt-text\" coords=\"" + sPoints + "\" href=\"ref.html\" />";
                default:
                    return "Error in Case getCoords";
            }
        }
        /// <summary>
        /// Nothing in this class assigns these offsets, so the coordinate math adds 0.
        /// </summary>
        private int hScrollOffset = 0;
        private int vScrollOffset = 0;
        private string filename = "";
        /// <summary>
        /// Keeps cbZoom_SelectionChanged from reloading while Window_Loaded sets the initial zoom.
        /// </summary>
        private bool start = true;

        public FCoords()
        {
            InitializeComponent();
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.CommandBindings.Add(new CommandBinding(MyCommands.Openfile, OpenExecuted));
            this.CommandBindings.Add(new CommandBinding(MyCommands.Close, CloseExecuted));
            this.CommandBindings.Add(new CommandBinding(MyCommands.Savefile, SavefileExecuted));
          // Index 2 maps to a scale of 1 in getZoomScale, and because start is still true the
          // selection handler returns early.
          cbZoom.SelectedIndex = 2;
            start = false;
            // This local shadows the field; loadImageFile sets the field only when the stored path
            // exists, and an empty or missing path loads nothing.
            string filename = Basis.ReadRegString(SingVar.C_REG_ADR, "coords_filename");
            if (File.Exists(filename))
            {
                loadImageFile(filename);
            }
            }
        private void CheckCanExecuted(object sender, CanExecuteRoutedEventArgs e)
        {
            // Allows the bound commands to run at any time.
            e.CanExecute = true;
        }

        private void OpenExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.Filter = "PNG-Files (*.png)|*.png|JPG-Files (*.jpg;*.jpeg)|*.jpg;*.jpeg|BMP-Files (*.bmp)|*.bmp|GIF-Files (*.gif)|*.gif|All Pictures (*.png;*.jpg;*.jpeg;*.bmp;*.gif)|*.png;*.jpg;*.jpeg;*.bmp;*.gif|All files (*.*)|*.*";

            // FilterIndex is 1-based, so the dialog starts on the PNG filter.
            dlg.FilterIndex = 1;
            dlg.DefaultExt = ".png";
            dlg.InitialDirectory = SingVar.getInstance().LastPath;
            dlg.Multiselect = false;
            dlg.RestoreDirectory = true;
            dlg.Title = "Open image file";
            bool? result = dlg.ShowDialog();
            if (result == true)
            {
                // The path is stored before loading, so the next Window_Loaded reopens this image.
                Basis.WriteRegString(SingVar.C_REG_ADR, "coords_filename", dlg.FileName);

                loadImageFile(dlg.FileName);
            }
        }
        private double getZoomScale()
        {
            switch(cbZoom.SelectedIndex)
            {
                case 0:
                    return 0.5;
                case 1:
                    return 0.7;
                case 2:
                    return 1;
                case 3:
                    return 2;
                case 4:
                    return 3;
                case 5:
                    return 4;
                case 6:
                    return 5;
                case 7:
                    return 6;
                case 8:
                    return 7;
                case 9:
                    return 8;
                // Also covers SelectedIndex -1 when nothing is selected, so the scale is never
                // zero and the divisions in the mouse handlers stay defined.
                default:
                    return 1;

            }

        }
        private void loadImageFile(string filename)
        {
            this.filename = filename;
            // Create source

            BitmapImage myBitmapImage = new BitmapImage();
                // BitmapImage.UriSource must be in a BeginInit/EndInit block
            myBitmapImage.BeginInit();
            // UriKind.Absolute requires a full path; a relative path makes the Uri constructor
            // throw.
            myBitmapImage.UriSource = new Uri(filename, UriKind.Absolute);
            myBitmapImage.EndInit();
            // BitmapImage size is in device-independent units, so a 400x300 image at 96 dpi with
            // index 3 (scale 2) is laid out as 800x600.
            image.Width = myBitmapImage.Width*getZoomScale();
            image.Height = myBitmapImage.Height*getZoomScale();
            image.Stretch = Stretch.Uniform;

            image.Source = myBitmapImage;
            // Loading an image discards any points collected for the previous one.
            anzCoords =0;
            sPoints = "";
            TPoints.Text = "";
        }
        private void cbZoom_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (start) return;
            if (String.IsNullOrEmpty(this.filename)) return;
            // Die Koordinaten gelten in Bildpunkten und bleiben beim Zoomen erhalten
            int anz = anzCoords;
            string points = sPoints;
            loadImageFile(this.filename);
            anzCoords = anz;
            sPoints = points;
            TPoints.Text = points;
        }

        private void CloseExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            Close();

        }

        private void image_MouseMove(object sender, MouseEventArgs e)
        {
            double zoomScale = getZoomScale();
            Point point = Mouse.GetPosition(image);
            // Dividing by the scale gives image coordinates; at scale 2 a mouse X of 250.4 shows
            // as 125.2, and "##0.#" keeps at most one decimal.
            Txy.Text = (point.X/zoomScale+hScrollOffset).ToString("##0.#") + " / " + (point.Y / zoomScale + vScrollOffset).ToString("##0.#");
        }

        private void image_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                double zoomScale = getZoomScale();
                Point point = Mouse.GetPosition(image);
                // The cast truncates toward zero, so a position of 125.9 stores 125.
                int x = (int)(point.X / zoomScale + hScrollOffset);
                int y = (int)(point.Y / zoomScale + vScrollOffset);
                switch (CoordsTyp)
                {
                    case C_POINT:
                        // A point keeps only the latest click; each click replaces the previous
                        // one.
                        sPoints = x.ToString() + ", " + y.ToString();
                        anzCoords = 1;
                        break;
                    case C_RECTANGLE:
                        // A third click after a complete rectangle starts a new one rather than
                        // adding a corner.
                        if (anzCoords >= 2)
                        {
                            anzCoords = 0;
                            sPoints = "";
                        }
                        if (anzCoords > 0)
                        {
                            sPoints += ",  " + x.ToString() + ", " + y.ToString();
                        }
                        else
                        {
                            sPoints = x.ToString() + ", " + y.ToString();
                        }
                        anzCoords++;
                        break;
                    case C_CIRCLE:
                        if (anzCoords >= 2)
                        {
                            anzCoords = 0;
                            sPoints = "";
                        }
                        switch(anzCoords)
                        {
                            case 0:
                                anzCoords = 1;
                                sPoints = x.ToString() + ", " + y.ToString();
                                xCoord = x;
                                yCoord = y;
                                break;
                            case 1:
                                anzCoords = 2;
                                // The second click sets the radius as its distance from the
                                // centre: a centre of (100,100) and a click at (103,104) give
                                // dx=-3, dy=-4, radius 5 and coords "100, 100, 5".
                                int dx = xCoord - x;
                                int dy = yCoord - y;
                            int radius = (int)Math.Round(Math.Sqrt(dx * dx + dy * dy));
                                sPoints += ", " + radius.ToString();
                                break;
                            default:
                                MessageBox.Show("Fehlerhafter Case-Fall, Modul FCoords, Methode pictureBox1_MouseDown\r\n" +
                                    "anzCoords: " + anzCoords.ToString(), "Fehlerhafter Case-Fall");
                                break;
                        }
                        break;
                    case C_POLYLINE:
                        // A polygon keeps every click; a separator goes before each point after
                        // the first.
                        anzCoords++;
                        if (anzCoords > 1)
                        {
                            sPoints += ",  ";
                        }
                        sPoints += x.ToString() + ", " + y.ToString();

                        break;
                }
                // With no shape chosen, no case matches, so the text box simply shows the
                // unchanged points.
                TPoints.Text = sPoints;
            }
        }

        private void mnPoints_Click(object sender, RoutedEventArgs e)
        {
            setCoordsTyp(C_POINT);
        }

        private void mnRectangle_Click(object sender, RoutedEventArgs e)
        {
            setCoordsTyp(C_RECTANGLE);
        }

        private void mnCircle_Click(object sender, RoutedEventArgs e)
        {
            setCoordsTyp(C_CIRCLE);
        }

        private void mnPolyline_Click(object sender, RoutedEventArgs e)
        {
            setCoordsTyp(C_POLYLINE);
        }

        private void SavefileExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            bRetCode = true;
            Close();
        }

        
        private void setCoordsTyp(int index)
        {
            // Switching shape discards the collected points, because their meaning depends on the
            // shape.
            this.CoordsTyp = index;
            this.anzCoords = 0;
            this.sPoints = "";
            TPoints.Text = "";

        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Asks only when there are unsaved points; after the save command bRetCode is already
            // true, so the window closes without a prompt.
            if (anzCoords > 0 && !bRetCode)
            {
                MessageBoxResult result = Basis.readYesNoCancel("Save the changes?\r\n", "Close window");
                if (result == MessageBoxResult.Cancel)
                {
                    // Cancel keeps the window open with its points intact.
                    e.Cancel = true;
                    return;
                }
                else
                {
                    if (result == MessageBoxResult.Yes)
                    {
                        // Yes marks the result as accepted so the caller takes the points, while
                        // No closes with Retcode still false.
                        bRetCode = true;
                    }
                }
            }
        }
    }
    }
