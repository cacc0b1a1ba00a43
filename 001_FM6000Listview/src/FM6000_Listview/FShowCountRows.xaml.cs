/*
 * Counts the lines in files that match a wildcard mask in a directory and all its subdirectories.
 * It skips any file whose full path contains one of the semicolon-separated exclusion strings.
 * bnRun_Click checks the directory, splits the exclusions and calls the recursive calc, which
 * writes per-directory subtotals and error messages into one shared StringBuilder. A grand total
 * is appended last and the text is shown in tOutput.
 */
using System;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Input;

namespace FM6000_Listview
{
	public partial class FShowCountRows : Window
	{
		/// <summary>
		/// Running totals: rows counts every line, and rowsNoBlank counts lines that still have
		/// characters after trimming.
		/// </summary>
		private class Rows
		{
			public Rows() { }
			public int rows ;
			public int rowsNoBlank ;
		}
		/// <summary>
		/// Only seeds the tPath box; bnRun_Click reads the box again, so the user can edit the path
		/// before running.
		/// </summary>
		private string path ;
		public FShowCountRows(Window parent, string path)
		{
			this.InitializeComponent();
			this.Owner = parent ;
			this.WindowStartupLocation = WindowStartupLocation.CenterOwner;
			this.path = path ;
		}
		private void Window_Loaded(Object sender,RoutedEventArgs e)
		{
			tPath.Text = path ;
			this.tMask.Focus() ;
		}

		private void bnRun_Click(object sender, RoutedEventArgs e)
		{
			string mask = this.tMask.Text.Trim() ;
			string path = this.tPath.Text.Trim() ;
			if (!Directory.Exists(path))
			{
				Basis.ErrorMsg("Das Verzeichnis ist nicht vorhanden", "Hinweis");
				this.tPath.Focus();
				return;
			}
			string      nonemask = this.tNoneMask.Text.Trim() ;
			// Stays null when the box is empty, which calc treats as "exclude nothing".
			string[] nonemaskArray= null ;
			if (nonemask.Length > 0)
			{
				string[] se ={";"};
				// "obj;bin;;" becomes {"obj","bin"} because empty entries are dropped.
				nonemaskArray = nonemask.Split(se, StringSplitOptions.RemoveEmptyEntries);
			}
			StringBuilder sb = new StringBuilder();
			Rows rows = calc(path, mask, nonemaskArray, sb);
			sb.AppendLine("\r\nGesamtergebnis\r\n  Anzahl der Zeilen: " + rows.rows + "\r\n  Anzahl der nichtleeren Zeilen: " + rows.rowsNoBlank);
			this.tOutput.Text = sb.ToString();
		}
		/// <summary>
		/// Counts the lines of matching files in one directory, appends a subtotal if there were
		/// any lines, then recurses into each subdirectory and adds its totals. The printed
		/// subtotal covers only this directory's own files, while the returned Rows also includes
		/// all subfolders.
		/// </summary>
		private Rows calc(string path,string maske,string[] nonemask, StringBuilder sb)
		{
			Rows rows = new Rows() ;
			try
			{
				DirectoryInfo di = new DirectoryInfo(path);
				foreach (FileInfo fi in di.GetFiles(maske, SearchOption.TopDirectoryOnly))
				{
					// Both sides are lowercased, so the match ignores case. It is a substring test
					// on the full path, so "test" also excludes C:\Test\a.cs.
					string full = fi.FullName.ToLower() ;
					bool ok = true ;
					if (nonemask != null)
					{
						foreach(string txt in nonemask)
						{
							if (full.IndexOf(txt.ToLower()) >= 0)
							{
								ok = false ;
								break ;
							}
						}
					}
					if (!ok) continue ; // skip this files
					// A file that cannot be read adds its message and the loop moves on to the
					// next file.
					try
					{
						foreach(string line in File.ReadAllLines(fi.FullName)) 
						{
							if (line.Trim().Length > 0)
							{ //nichtleere Zeilee
								rows.rowsNoBlank ++ ;
							}
							rows.rows ++ ;
						}
					}
					catch (Exception ex)
					{
						sb.AppendLine(ex.Message) ;
					}
				}
				// Printed before the recursion, so rows here still holds only this directory's
				// files.
				if (rows.rows > 0)
				{
					sb.Append("\r\n");
					sb.AppendLine(path.ToUpper()) ;
					sb.AppendLine("  Anzahl der Zeilen: " + rows.rows + "\r\n  Anzahl der nichtleeren Zeilen: " + rows.rowsNoBlank);
				}
				foreach (string txt in Directory.GetDirectories(path))
				{
					DirectoryInfo dinext = new DirectoryInfo(txt);
					Rows loc = calc(dinext.FullName, maske, nonemask , sb);
					rows.rowsNoBlank += loc.rowsNoBlank;
					rows.rows += loc.rows;
				}
			}
			catch (Exception ex)
			{
				sb.AppendLine(ex.Message) ;
			}
			return rows ;
		}

		private void bnEsc_Click(object sender, RoutedEventArgs e)
		{
			this.Close() ;
		}
		private void Window_KeyDown(object sender, KeyEventArgs e)
		{
			if (Keyboard.IsKeyDown(Key.Return))
			{
				bnRun_Click(sender,e) ;
			}
			if (Keyboard.IsKeyDown(Key.Escape))
			{
				bnEsc_Click(sender, e) ;
			}
		}
    }
}
