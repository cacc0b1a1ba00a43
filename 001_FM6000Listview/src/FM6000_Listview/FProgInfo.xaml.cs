/*
 * Shows the machine name, OS version, runtime version, bitness, user name and processor count in a
 * text box. The dialog is centered over the owner window passed to the constructor. The text is
 * built when the window loads, and Return or OK closes it.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Input;

namespace FM6000_Listview {
  /// <summary>
  /// Interaktionslogik für FProgInfo.xaml
  /// </summary>
  public partial class FProgInfo : Window {
    public FProgInfo(Window parent) {
      InitializeComponent();
      Owner = parent;
      WindowStartupLocation = WindowStartupLocation.CenterOwner;
    }

    private void Window_Loaded(object sender, RoutedEventArgs e) {
      StringBuilder sb = new StringBuilder();
      sb.AppendLine("Computername: " + Environment.MachineName);
      sb.AppendLine("BS-Version: " + Environment.OSVersion);
      // Environment.Version is the common language runtime version, not the application's own.
      sb.AppendLine("Version: " + Environment.Version);
      if (Environment.Is64BitOperatingSystem)
        sb.AppendLine("64-Bit-Version:");
      else
        sb.AppendLine("32-Bit-Version:");
      sb.AppendLine("Benutzername: " + Environment.UserName);
      sb.AppendLine("Anzahl der CPU's: " + Environment.ProcessorCount);
      textBoxDescription1.Text = sb.ToString();
      // Puts the caret at the start so that the first lines are what the box shows.
      textBoxDescription1.SelectionStart = 0;
    }

    private void bnOk_Click(object sender, RoutedEventArgs e) {
      Close();
    }

    private void Window_KeyDown(object sender, KeyEventArgs e) {
      if (Keyboard.IsKeyDown(Key.Return)) {
        bnOk_Click(sender, e);
      }
    }
  }
}
