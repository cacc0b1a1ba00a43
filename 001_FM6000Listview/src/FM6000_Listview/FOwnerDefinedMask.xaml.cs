/*
 * Prompts for a non-blank file mask and reports through Retcode whether the user confirmed it,
 * with radio buttons that fill in preset wildcard patterns. The constructor sets the texts and
 * centers the window over its owner. On load, the input is selected so that typing replaces it.
 * Return and Escape go to the same handlers as the buttons.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace FM6000_Listview {
  /// <summary>
  /// Interaction logic for FOwnerDefinedMask.xaml
  /// </summary>
  public partial class FOwnerDefinedMask : Window {
    /// <summary>
    /// Stays false unless OK succeeds, so Cancel, Escape or the close box all read as cancelled.
    /// </summary>
    private bool retcode;
    public bool Retcode {
      get { return retcode; }
    }
    public FOwnerDefinedMask(Window parent, string title, string caption, string itemcaption) {
      InitializeComponent();
      Title = title;
      labelTitel.Content = caption;
      labelItem.Content = itemcaption;
      Owner = parent;
      WindowStartupLocation = WindowStartupLocation.CenterOwner;
   }

    private void Window_Loaded(object sender, RoutedEventArgs e) {
      tInput.SelectAll();
      tInput.Focus();
    }

    private void bnOk_Click(object sender, RoutedEventArgs e) {
      // Whitespace-only input counts as empty, and the window stays open.
      if (tInput.Text.Trim().Length > 0) {
        retcode = true;
        Close();
      }
      else
        Basis.ErrorMsg("Bitte geben Sie eine Maske ein", "Hinweis");
    }

    private void bnEsc_Click(object sender, RoutedEventArgs e) {
      Close();
    }

    private void Window_KeyDown(object sender, KeyEventArgs e) {
      if (Keyboard.IsKeyDown(Key.Return)) {
        bnOk_Click(sender, e);
      }
      if (Keyboard.IsKeyDown(Key.Escape)) {
        bnEsc_Click(sender, e);
      }
    }

    private void rbAll_Click(object sender, RoutedEventArgs e) {
      tInput.Text = "*.*";
    }

    private void rbDOCXLS_Click(object sender, RoutedEventArgs e) {
      // Semicolons separate several patterns within one mask.
      tInput.Text = "*.doc*;*.xls*";
    }

    private void rbPPT_Click(object sender, RoutedEventArgs e) {
      tInput.Text = "*.ppt*";
    }

    private void rbTxt_Click(object sender, RoutedEventArgs e) {
      tInput.Text = "*.txt";
    }

    private void rbJava_Click(object sender, RoutedEventArgs e) {
      tInput.Text = "*.java";
    }
  }
}
