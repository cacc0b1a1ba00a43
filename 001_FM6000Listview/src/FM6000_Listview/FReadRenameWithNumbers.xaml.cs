/*
 * A small dialog that asks for a file-name prefix and a digit count between 1 and 5. After the
 * window closes, the caller reads Retcode, Prefix and CountNumbers. Retcode becomes true only when
 * the OK path passes every check.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace FM6000_Listview
{
	/// <summary>
	/// Interaktionslogik für FReadRenameWithNumbers.xaml
	/// </summary>
	public partial class FReadRenameWithNumbers : Window
	{
		/// <summary>
		/// Stays false unless bnOk_Click passes all checks, so closing by Escape, the cancel button
		/// or the title bar reports false.
		/// </summary>
		private bool retcode = false;
		/// <summary>
		/// Filled by TryParse in bnOk_Click and meaningful only when Retcode is true.
		/// </summary>
		private int  countNumbers ;
        public FReadRenameWithNumbers(Window parent)
		{
			this.InitializeComponent();
			this.Owner = parent;
			this.WindowStartupLocation = WindowStartupLocation.CenterOwner;
		}
        public bool Retcode { get { return retcode; } }
       
        /// <summary>
        /// Reads the text box each time and trims it, so after closing it returns the value that
        /// validation checked.
        /// </summary>
        public string Prefix { get {return tPrefix.Text.Trim() ;} }
        public int CountNumbers { get { return countNumbers;} }

        private void Window_Loaded(Object sender,RoutedEventArgs e)
		{
			this.tPrefix.Focus() ;
		}

		/// <summary>
		/// Checks run in order: prefix not empty, count not empty, count is an integer, count is in
		/// 1..5. The first failure focuses its box, shows a message and returns, leaving the dialog
		/// open. For example, " 3 " trims to 3 and passes, while "7" parses but fails the range
		/// check.
		/// </summary>
		private void bnOk_Click(object sender, RoutedEventArgs e)
		{
			if (tPrefix.Text.Trim().Length == 0)
			{
				tPrefix.Focus() ;
				Basis.ErrorMsg("Bitte geben Sie einen Prefix ein", "Hinweis") ;
				return ;
			}
			if (tCountNumbers.Text.Trim().Length == 0)
			{
				tCountNumbers.Focus() ;
				Basis.ErrorMsg("Bitte geben Sie die Anzahl der Ziffern ein", "Hinweis") ;
				return ;
			}
			if (!int.TryParse(tCountNumbers.Text.Trim(), out countNumbers ))
			{
				tCountNumbers.Focus() ;
				Basis.ErrorMsg("Bitte geben Sie eine Zahl ein", "Hinweis") ;
				return ;
			}
			if (countNumbers < 1 || countNumbers > 5)
			{
				tCountNumbers.Focus() ;
				Basis.ErrorMsg("Bitte geben Sie eine Zahl zwischen 1 und 5 ein", "Hinweis") ;
				return ;
			}
			
			retcode = true ;
			this.Close() ;
		}


		private void bnEsc_Click(object sender, RoutedEventArgs e)
		{
			this.Close() ;
		}
		/// <summary>
		/// Reads the live keyboard state rather than e.Key. Both checks run independently of each
		/// other.
		/// </summary>
		private void Window_KeyDown(object sender, KeyEventArgs e)
		{
			if (Keyboard.IsKeyDown(Key.Return))
			{
				bnOk_Click(sender,e) ;
			}
			if (Keyboard.IsKeyDown(Key.Escape))
			{
				bnEsc_Click(sender, e) ;
			}
		}

		
	   
	}
 
}
