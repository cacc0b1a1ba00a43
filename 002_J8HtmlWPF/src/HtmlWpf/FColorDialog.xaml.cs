/*
 * Provides a modal color picker in which each RGBA channel has a slider and a text box that mirror
 * each other, and every accepted change redraws the preview swatch from the four byte fields.
 * Slider and text handlers for the same channel set a shared per-channel flag while writing to the
 * other control, so the change they cause does not bounce back. A preset grid and setColor only
 * move the sliders and rely on the slider handlers to update the fields, text and preview. After
 * ShowDialog the caller reads Retcode, which only OK or Enter sets, and then Red, Green, Blue and
 * Alpha.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace HtmlWpf
   {
    /// <summary>
    /// Interaktionslogik für fcolordialog.xaml
    /// </summary>
    public partial class FColorDialog : Window
    {
        /// <summary>
        /// Stays false on Cancel or when the window is closed in any other way, so the caller
        /// should ignore the channel values unless this is true.
        /// </summary>
        private bool bRetCode = false;
        public bool Retcode
            {
            get { return bRetCode; }
            }

        private byte red = 0;
        public byte Red
            {
            get { return red; }
            }
        private byte green = 0;
        public byte Green
            {
            get { return green; }
            }
        private byte blue = 0;
        public byte Blue
            {
            get { return blue; }
            }
        /// <summary>
        /// Starts fully opaque, matching the alpha slider and text box that the constructor sets to
        /// 255.
        /// </summary>
        private byte alpha = 255;
        public byte Alpha
            {
            get { return alpha; }
            }

        /// <summary>
        /// Suppresses every channel handler while the constructor sets the initial slider values,
        /// so the fields keep their declared defaults.
        /// </summary>
        private bool bStart = true;

        public FColorDialog()
        {
            InitializeComponent();       
        sliderRed.Value = 0;
            sliderGreen.Value = 0;
            sliderBlue.Value = 0;
            sliderAlpha.Value = 255;
            // Set by hand because the alpha text handler is skipped during construction and would
            // not mirror the slider.
            tInputAlpha.Text = "255";
            bStart = false;
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            bStart = false;
        }
        /// <summary>
        /// Moves the sliders only, so the ValueChanged handlers copy each channel into its field,
        /// text box and preview; call it after construction, while bStart is false, or the handlers
        /// ignore the values.
        /// </summary>
        public void setColor(Color startColor)
        {
            sliderRed.Value = startColor.R;
            sliderGreen.Value = startColor.G;
            sliderBlue.Value = startColor.B;
            sliderAlpha.Value = startColor.A;
          }
        private void drawColor()
        {
            // Rebuilds the brush from the four fields, so the preview shows the last accepted
            // value of every channel, not just the one that changed.
            showColor.Background = new SolidColorBrush(Color.FromArgb(alpha, red, green, blue));
        }

        private void sliderRed_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Returns early during construction, so the slider setup there does not write into the
            // fields or text boxes.
            if (bStart) return;
            if (bRedChange) return;
            // Math.Round uses banker's rounding, so a slider value of 127.5 gives 128 and 128.5
            // also gives 128.
            red = (byte)Math.Round(sliderRed.Value);
            // The flag makes tInputRed_TextChanged return at once when the text is written here,
            // so the slider is not reset from its own rounded text.
            bRedChange = true;
            tInputRed.Text = red.ToString();
            bRedChange = false;
            drawColor();
        }
        private bool bRedChange = false;
        private void tInputRed_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (bStart) return;
            if (bRedChange) return;
            int iRed = 0;
            // Text that does not parse, such as an empty box or "12a", leaves the channel and
            // slider unchanged until the text is valid again.
            if (Int32.TryParse(tInputRed.Text, out iRed))
            {
                // Clamps out-of-range input, so typing "300" stores 255 and "-5" stores 0.
                red = (byte)Math.Max(0, Math.Min(255, iRed));
                // Blocks sliderRed_ValueChanged from rewriting the text box while the user is
                // still typing in it.
                bRedChange = true;
                sliderRed.Value = iRed;
                bRedChange = false;
                drawColor();
            }
            }

        private void sliderGreen_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (bStart) return;
            if (bGreenChange) return;
            // The same round, mirror and redraw sequence as the red channel, using its own flag.
            green = (byte)Math.Round(sliderGreen.Value);
            bGreenChange = true;
            tInputGreen.Text = green.ToString();
            bGreenChange = false;
            drawColor();
        }
        private bool bGreenChange = false;
        private void tInputGreen_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (bStart) return;
            if (bGreenChange) return;
            int iGreen = 0;
            if (Int32.TryParse(tInputGreen.Text, out iGreen))
            {
                // Same clamp as red: "999" stores 255 in the green field.
                green = (byte)Math.Max(0, Math.Min(255, iGreen));
                bGreenChange = true;
                sliderGreen.Value = iGreen;
                bGreenChange = false;
                drawColor();
            }
            }

        private void sliderBlue_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (bStart) return;
            if (bBlueChange) return;
            // The same round, mirror and redraw sequence as the red channel, guarded by
            // bBlueChange.
            blue = (byte)Math.Round(sliderBlue.Value);
            bBlueChange = true;
            tInputBlue.Text = blue.ToString();
            bBlueChange = false;
            drawColor();
            }
        private bool bBlueChange = false;
        private void tInputBlue_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (bStart) return;
            if (bBlueChange) return;
            int iBlue = 0;
            if (Int32.TryParse(tInputBlue.Text, out iBlue))
            {
                blue = (byte)Math.Max(0, Math.Min(255, iBlue));
                bBlueChange = true;
                sliderBlue.Value = iBlue;
                bBlueChange = false;
                drawColor();
            }
            }
        private void sliderAlpha_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (bStart) return;
            if (bAlphaChange) return;
            // Alpha follows the same path as the colour channels; 0 gives a fully transparent
            // preview and 255 a fully opaque one.
            alpha = (byte)Math.Round(sliderAlpha.Value);
            bAlphaChange = true;
            tInputAlpha.Text = alpha.ToString();
            bAlphaChange = false;
            drawColor();
            }
        private bool bAlphaChange = false;
        private void tInputAlpha_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (bStart) return;
            if (bAlphaChange) return;
            int iAlpha = 0;
            if (Int32.TryParse(tInputAlpha.Text, out iAlpha))
            {
                // Clamped like the colour channels, so out-of-range text still yields a valid
                // opacity byte.
                alpha = (byte)Math.Max(0, Math.Min(255, iAlpha));
                bAlphaChange = true;
                sliderAlpha.Value = iAlpha;
                bAlphaChange = false;
                drawColor();
            }
            }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            // Reads the live keyboard state instead of e.Key, and marks the event handled so Enter
            // confirms exactly like the OK button.
            if (Keyboard.IsKeyDown(Key.Return))
            {
                e.Handled = true;
                bnOk_Click(sender, e);
            }

        }

        private void bnOk_Click(object sender, RoutedEventArgs e)
        {
            // Setting the flag before Close is what tells the caller that the channel properties
            // hold a chosen colour.
            bRetCode = true;
            Close();
        }

        private void bnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Closes without setting bRetCode, so Retcode stays false and the caller should
            // discard the channel values.
            Close();
        }

        /// <summary>
        /// Runs as a preview (tunnelling) event on the swatch grid, so e.Source names the swatch
        /// button that was pressed before the button handles the click.
        /// </summary>
        private void UniformGrid_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Color newColor = Colors.White;
            bool bFound = false;
            if (e.Source == bnWhite)
            {
                newColor = Colors.White;
                bFound = true;
            }
            if (e.Source == bnBlack)
            {
                newColor = Colors.Black;
                bFound = true;
            }
            if (e.Source == bnRed)
            {
                newColor = Colors.Red;
                bFound = true;
            }
            if (e.Source == bnBlue)
            {
                newColor = Colors.Blue;
                bFound = true;
            }
            if (e.Source == bnGreen)
            {
                newColor = Colors.Green;
                bFound = true;
            }
            if (e.Source == bnYellow)
            {
                newColor = Colors.Yellow;
                bFound = true;
            }
            if (e.Source == bnAqua)
            {
                newColor = Colors.Aqua;
                bFound = true;
            }
            if (e.Source == bnNavy)
            {
                newColor = Colors.Navy;
                bFound = true;
            }
            if (e.Source == bnSilver)
            {
                newColor = Colors.Silver;
                bFound = true;
            }
            if (e.Source == bnPink)
            {
                newColor = Colors.Pink;
                bFound = true;
            }
            if (e.Source == bnViolet)
            {
                newColor = Colors.Violet;
                bFound = true;
            }
            if (e.Source == bnOrange)
            {
                newColor = Colors.Orange;
                bFound = true;
            }
            if (e.Source == bnGold)
            {
                newColor = Colors.Gold;
                bFound = true;
            }
            if (e.Source == bnLightGray)
            {
                newColor = Colors.LightGray;
                bFound = true;
            }
            if (e.Source == bnDarkGray)
            {
                newColor = Colors.DarkGray;
                bFound = true;
            }
            if (e.Source == bnLightCyan)
            {
                newColor = Colors.LightCyan;
                bFound = true;
            }
            if (e.Source == bnOlive)
            {
                newColor = Colors.Olive;
                bFound = true;
            }
            if (e.Source == bnDarkViolet)
            {
                newColor = Colors.DarkViolet;
                bFound = true;
            }
            if (e.Source == bnDeepPink)
            {
                newColor = Colors.DeepPink;
                bFound = true;
            }
            if (e.Source == bnOrangeRed)
            {
                newColor = Colors.OrangeRed;
                bFound = true;
            }
            if (e.Source == bnDarkBlue)
            {
                newColor = Colors.DarkBlue;
                bFound = true;
            }
            if (e.Source == bnBrown)
            {
                newColor = Colors.Brown;
                bFound = true;
            }
            if (e.Source == bnMagenta)
            {
                newColor = Colors.Magenta;
                bFound = true;
            }
            if (e.Source == bnTeal)
            {
                newColor = Colors.Teal;
                bFound = true;
            }
            if (e.Source == bnIndigo)
            {
                newColor = Colors.Indigo;
                bFound = true;
            }
            if (e.Source == bnKhaki)
            {
                newColor = Colors.Khaki;
                bFound = true;
            }
            // Transparent is #00FFFFFF, so this preset sets alpha to 0 and the RGB sliders to 255.
            if (e.Source == bnTransparent)
            {
                newColor = Colors.Transparent;
                bFound = true;
            }
            // Setting the sliders runs their ValueChanged handlers, which update the fields, text
            // boxes and preview; for example, Navy (#FF000080) gives R=0, G=0, B=128, A=255.
            if (bFound)
            {
                sliderRed.Value = newColor.R;
                sliderGreen.Value = newColor.G;
                sliderBlue.Value = newColor.B;
                sliderAlpha.Value = newColor.A;

            }
            else
            {
                // Reached when the press lands on the grid but not on a known swatch, such as a
                // gap between buttons.
                MessageBox.Show("Fehlerhafte Index bei den Farbschaltern", "Error", MessageBoxButton.OK, MessageBoxImage.Hand);

            }


        }
    }
}
