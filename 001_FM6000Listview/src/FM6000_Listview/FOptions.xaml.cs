/*
 * Shows an options dialog for three font sizes and three editable lists of name/path entries. On
 * load, setGUI moves the sizes from MyRegistry into combo boxes and fills _listeFavoriten,
 * _listeProgs and _listeLinks through Middleware.readTexte. Each list is then copied into a
 * DataTable bound to a read-only DataGrid. Every add, edit, delete or move handler changes the
 * ArrayList first and then rebuilds that list's table, so the ArrayList is the data and the grid
 * is only a copy whose row order matches it. OK writes the sizes back, rewrites the three list
 * files and sets Retcode to true only once all three writes have finished.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.IO;

namespace FM6000_Listview {
  /// <summary>
  /// Interaction logic for FOptions.xaml
  /// </summary>
  public partial class FOptions : Window {
    /// <summary>
    /// Stays false when the dialog is closed by Esc, by the window itself, or after a failed save;
    /// only bnOk_Click sets it to true.
    /// </summary>
    private bool retcode;
    public bool Retcode {
      get { return retcode; }
    }
    /// <summary>
    /// One table per grid, each rebuilt from its matching ArrayList, so grid row i is always list
    /// element i; the SelectedIndex-based handlers depend on this.
    /// </summary>
    private DataTable dtF = new DataTable();
    private DataTable dtP = new DataTable();
    private DataTable dtL = new DataTable();

    /// <summary>
    /// These lists of Favorit objects are what gets saved on OK; the DataTables are never read
    /// back.
    /// </summary>
    private ArrayList _listeFavoriten = new ArrayList();
    private ArrayList _listeProgs = new ArrayList();
    private ArrayList _listeLinks = new ArrayList();

    public FOptions(Window parent) {
      InitializeComponent();
      Owner = parent;
      WindowStartupLocation = WindowStartupLocation.CenterOwner;
    }

    private void Window_Loaded(object sender, RoutedEventArgs e) {
      setGUI();
    }
    private void setGUI() {
      // The combo index is the font size minus 8, so a stored size of 12 selects index 4;
      // bnOk_Click adds the 8 back.
      cbFontSizeMenue.SelectedIndex = MyRegistry.MenuSize - 8;
      cbFontSizeTree.SelectedIndex = MyRegistry.TreeSize - 8;
      cbFontSizeListView.SelectedIndex = MyRegistry.ListViewSize - 8;
      // Favoriten
      String path = Basis.getProgPath();
      // Columns are added in setTable, so each table must pass through it exactly once, before its
      // first insertListeInGrid call.
      setTable(gridF, dtF);
      setTable(gridP, dtP);
      setTable(gridL, dtL);
      Middleware.readTexte(path, Konstanten.C_FAVORITEN, true, ref _listeFavoriten);
      insertListeInGrid(_listeFavoriten, gridF, dtF);
      Middleware.readTexte(path, Konstanten.C_PROGS, false, ref _listeProgs);
      insertListeInGrid(_listeProgs, gridP, dtP);
      Middleware.readTexte(path, Konstanten.C_LINKS, false, ref _listeLinks);
      insertListeInGrid(_listeLinks, gridL, dtL);
    }
    private void setTable(DataGrid grid, DataTable dt) {
      grid.IsReadOnly = true;
      DataColumn dtc = new DataColumn();
      dtc.DataType = Type.GetType("System.String");
      dtc.ColumnName = "Bezeichnung";
      dt.Columns.Add(dtc);
      dtc = new DataColumn();
      dtc.DataType = Type.GetType("System.String");
      dtc.ColumnName = "Pfad";
      dt.Columns.Add(dtc);
      // Binding to DefaultView makes rows added to dt appear in the grid without rebinding.
      grid.ItemsSource = dt.DefaultView;
      grid.CanUserAddRows = false;
      grid.CanUserDeleteRows = false;
      grid.CanUserResizeColumns = true;
      // Sorting is switched off so the displayed order cannot drift from the ArrayList order that
      // the index-based handlers use.
      grid.CanUserSortColumns = false;

    }
    private void insertListeInGrid(ArrayList liste, DataGrid grid, DataTable dt) {
      // Clear drops the rows but keeps the columns, so the whole table is refilled after every
      // change and the grid selection is lost.
      dt.Clear();
      DataRow dRow;
      foreach (Favorit fav in liste) {
        dRow = dt.NewRow();
        dRow["Bezeichnung"] = fav.Bez;
        dRow["Pfad"] = fav.Path;
        dt.Rows.Add(dRow);
      }
    }

    private void bnOk_Click(object sender, RoutedEventArgs e) {
      // The sizes are stored before the files are written, and the catch below does not undo them
      // if a write fails.
      MyRegistry.MenuSize = cbFontSizeMenue.SelectedIndex + 8;
      MyRegistry.TreeSize = cbFontSizeTree.SelectedIndex + 8;
      MyRegistry.ListViewSize = cbFontSizeListView.SelectedIndex + 8;
      // Favoriten
      String path = Basis.getProgPath();
      try {
        // FileMode.Create truncates an existing file, so each file is replaced in full; every
        // entry becomes two lines, Bez then Path, and an empty list gives an empty file.
        using (StreamWriter sWriter = new StreamWriter(new FileStream(path + Konstanten.C_FAVORITEN, FileMode.Create))) {
          foreach (Favorit fav in _listeFavoriten) {
            sWriter.WriteLine(fav.Bez);
            sWriter.WriteLine(fav.Path);
          }
        }
        // Progs
        using (StreamWriter sWriter = new StreamWriter(new FileStream(path + Konstanten.C_PROGS, FileMode.Create))) {
          foreach (Favorit fav in _listeProgs) {
            sWriter.WriteLine(fav.Bez);
            sWriter.WriteLine(fav.Path);
          }
        }
        // Links
        using (StreamWriter sWriter = new StreamWriter(new FileStream(path + Konstanten.C_LINKS, FileMode.Create))) {
          foreach (Favorit fav in _listeLinks) {
            sWriter.WriteLine(fav.Bez);
            sWriter.WriteLine(fav.Path);
          }
        }
      } catch (Exception ex) {
        // After the error is shown, return leaves retcode false and the window open; files already
        // rewritten before the failure stay rewritten.
        Basis.ErrorMsg(ex.Message, "Optionen speichern");
        return;
      }
      retcode = true;
      Close();
    }

    private void bnEsc_Click(object sender, RoutedEventArgs e) {
      Close();
    }

    private void Window_KeyDown(object sender, KeyEventArgs e) {
      // Keyboard.IsKeyDown reads the current key state rather than e.Key; Return acts as OK and
      // Escape as cancel.
      if (Keyboard.IsKeyDown(Key.Return)) {
        bnOk_Click(sender, e);
      }
      if (Keyboard.IsKeyDown(Key.Escape)) {
        bnEsc_Click(sender, e);
      }
    }

    private void bnNewF_Click(object sender, RoutedEventArgs e) {
      // Empty strings open the entry dialog blank for a new entry; the entry is added only if that
      // dialog reports Retcode.
      FReadFavorit fread = new FReadFavorit(this, "", "");
      fread.ShowDialog();
      if (fread.Retcode) {
        // Eintragen
        Favorit fav = new Favorit();
        fav.Bez = fread.Bez;
        fav.Path = fread.Path;
        _listeFavoriten.Add(fav);
        insertListeInGrid(_listeFavoriten, gridF, dtF);
      }
    }
    private void EditF_Click(int row) {
      // Guards against an out-of-range row, because the dialog below reads the entry at that
      // index.
      if (row >= 0 && row < _listeFavoriten.Count) {
        Favorit fav = (Favorit)_listeFavoriten[row];
        FReadFavorit fread = new FReadFavorit(this, fav.Bez, fav.Path);
        fread.ShowDialog();
        if (fread.Retcode) {
          // Eintragen
          fav.Bez = fread.Bez;
          fav.Path = fread.Path;
          insertListeInGrid(_listeFavoriten, gridF, dtF);
        }
      }
    }
    private void bnEditF_Click(object sender, RoutedEventArgs e) {
      // SelectedIndex is -1 when nothing is selected, which the range check rejects.
      int row = gridF.SelectedIndex;
      if (row >= 0 && row < _listeFavoriten.Count) {
        EditF_Click(row);
      }
    }


    private void gridF_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e) {
      // Null is passed for the event args because bnEditF_Click reads only the grid selection.
      bnEditF_Click(sender, null);
    }

    private void bnDeleteF_Click(object sender, RoutedEventArgs e) {
      int row = gridF.SelectedIndex;
      if (row >= 0 && row < _listeFavoriten.Count) {
        Favorit fav = (Favorit)_listeFavoriten[row];
        // The entry is removed only if the user confirms.
        bool j = Basis.readYesNo("Wollen Sie wirklich den Pfad löschen?\r\nBez: " + fav.Bez + "\r\nPfad: " + fav.Path + "\r\n", "Eintrag löschen");
        if (j) {
          _listeFavoriten.RemoveAt(row);
          insertListeInGrid(_listeFavoriten, gridF, dtF);
        }
      }
    }

    private void bnTopF_Click(object sender, RoutedEventArgs e) {
      int row = gridF.SelectedIndex;
      // Row 0 is excluded because it cannot move up; e.g. row 3 is removed and reinserted at 2,
      // then the selection follows it to 2.
      if (row > 0 && row < _listeFavoriten.Count) {
        Favorit fav = (Favorit)_listeFavoriten[row];
        _listeFavoriten.RemoveAt(row);
        _listeFavoriten.Insert(row - 1, fav);
        insertListeInGrid(_listeFavoriten, gridF, dtF);
        gridF.SelectedIndex = row - 1;
      }
    }

    private void bnDownF_Click(object sender, RoutedEventArgs e) {
      int row = gridF.SelectedIndex;
      // The upper bound is Count - 1 so the last row cannot move down; with 5 entries, row 4 is
      // rejected and row 3 moves to 4.
      if (row >= 0 && row < _listeFavoriten.Count - 1) {
        Favorit fav = (Favorit)_listeFavoriten[row];
        _listeFavoriten.RemoveAt(row);
        _listeFavoriten.Insert(row + 1, fav);
        insertListeInGrid(_listeFavoriten, gridF, dtF);
        gridF.SelectedIndex = row + 1;
      }
    }

    private void bnNewP_Click(object sender, RoutedEventArgs e) {
      // Program entries use FReadProg, and its Prog value is stored in the Favorit's Path field.
      FReadProg fread = new FReadProg(this, "", "");
      fread.ShowDialog();
      if (fread.Retcode) {
        // Eintragen
        Favorit fav = new Favorit();
        fav.Bez = fread.Bez;
        // The Prog text is saved as Path, so it is written as the second line of each pair in the
        // _listeProgs file.
        fav.Path = fread.Prog;
        _listeProgs.Add(fav);
        insertListeInGrid(_listeProgs, gridP, dtP);
      }
    }
    private void EditP_Click(int row) {
      if (row >= 0 && row < _listeProgs.Count) {
        Favorit fav = (Favorit)_listeProgs[row];
        FReadProg fread = new FReadProg(this, fav.Bez, fav.Path);
        fread.ShowDialog();
        if (fread.Retcode) {
          // Eintragen
          fav.Bez = fread.Bez;
          fav.Path = fread.Prog;
          insertListeInGrid(_listeProgs, gridP, dtP);
        }
      }
    }
    private void bnEditP_Click(object sender, RoutedEventArgs e) {
      int row = gridP.SelectedIndex;
      if (row >= 0 && row < _listeProgs.Count) {
        EditP_Click(row);
      }
    }

    /// <summary>
    /// Double-click routes to the edit button handler, which checks the selection.
    /// </summary>
    private void gridP_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e) {
      bnEditP_Click(sender, null);
    }
    private void bnDeleteP_Click(object sender, RoutedEventArgs e) {
      int row = gridP.SelectedIndex;
      if (row >= 0 && row < _listeProgs.Count) {
        Favorit fav = (Favorit)_listeProgs[row];
        bool j = Basis.readYesNo("Wollen Sie wirklich das Programm löschen?\r\nBez: " + fav.Bez + "\r\nProgramm: " + fav.Path + "\r\n", "Eintrag löschen");
        if (j) {
          _listeProgs.RemoveAt(row);
          insertListeInGrid(_listeProgs, gridP, dtP);
        }
      }
    }

    private void bnTopP_Click(object sender, RoutedEventArgs e) {
      int row = gridP.SelectedIndex;
      // Same move-up rule as bnTopF_Click, applied to _listeProgs and gridP.
      if (row > 0 && row < _listeProgs.Count) {
        Favorit fav = (Favorit)_listeProgs[row];
        _listeProgs.RemoveAt(row);
        _listeProgs.Insert(row - 1, fav);
        insertListeInGrid(_listeProgs, gridP, dtP);
        gridP.SelectedIndex = row - 1;
      }
    }

    private void bnDownP_Click(object sender, RoutedEventArgs e) {
      int row = gridP.SelectedIndex;
      // Same move-down bound as bnDownF_Click, applied to _listeProgs.
      if (row >= 0 && row < _listeProgs.Count - 1) {
        Favorit fav = (Favorit)_listeProgs[row];
        _listeProgs.RemoveAt(row);
        _listeProgs.Insert(row + 1, fav);
        insertListeInGrid(_listeProgs, gridP, dtP);
        gridP.SelectedIndex = row + 1;
      }
    }

    private void bnNewL_Click(object sender, RoutedEventArgs e) {
      // Link entries also use the FReadProg dialog, with Prog stored as Path, as for programs.
      FReadProg fread = new FReadProg(this, "", "");
      fread.ShowDialog();
      if (fread.Retcode) {
        // Eintragen
        Favorit fav = new Favorit();
        fav.Bez = fread.Bez;
        fav.Path = fread.Prog;
        _listeLinks.Add(fav);
        insertListeInGrid(_listeLinks, gridL, dtL);
      }
    }
    private void EditL_Click(int row) {
      if (row >= 0 && row < _listeLinks.Count) {
        Favorit fav = (Favorit)_listeLinks[row];
        // The dialog opens with the current Bez and Path; the entry changes only if it returns
        // Retcode true.
        FReadProg fread = new FReadProg(this, fav.Bez, fav.Path);
        fread.ShowDialog();
        if (fread.Retcode) {
          // Eintragen
          fav.Bez = fread.Bez;
          fav.Path = fread.Prog;
          insertListeInGrid(_listeLinks, gridL, dtL);
        }
      }
    }
    private void bnEditL_Click(object sender, RoutedEventArgs e) {
      int row = gridL.SelectedIndex;
      if (row >= 0 && row < _listeLinks.Count) {
        EditL_Click(row);
      }
    }

    private void gridL_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e) {
      bnEditL_Click(sender, null);
    }
    private void bnDeleteL_Click(object sender, RoutedEventArgs e) {
      int row = gridL.SelectedIndex;
      if (row >= 0 && row < _listeLinks.Count) {
        Favorit fav = (Favorit)_listeLinks[row];
        // The entry is removed from _listeLinks only after the user confirms.
        bool j = Basis.readYesNo("Wollen Sie wirklich die Datei löschen?\r\nBez: " + fav.Bez + "\r\nProgramm: " + fav.Path + "\r\n", "Eintrag löschen");
        if (j) {
          _listeLinks.RemoveAt(row);
          insertListeInGrid(_listeLinks, gridL, dtL);
        }
      }
    }

    private void bnTopL_Click(object sender, RoutedEventArgs e) {
      int row = gridL.SelectedIndex;
      // Moves the selected link up one place and keeps it selected; row 0 is left unchanged.
      if (row > 0 && row < _listeLinks.Count) {
        Favorit fav = (Favorit)_listeLinks[row];
        _listeLinks.RemoveAt(row);
        _listeLinks.Insert(row - 1, fav);
        insertListeInGrid(_listeLinks, gridL, dtL);
        gridL.SelectedIndex = row - 1;
      }
    }

    private void bnDownL_Click(object sender, RoutedEventArgs e) {
      int row = gridL.SelectedIndex;
      // Moves the selected link down one place; the last row is excluded so that Insert at row + 1
      // stays within the list.
      if (row >= 0 && row < _listeLinks.Count - 1) {
        Favorit fav = (Favorit)_listeLinks[row];
        _listeLinks.RemoveAt(row);
        _listeLinks.Insert(row + 1, fav);
        insertListeInGrid(_listeLinks, gridL, dtL);
        gridL.SelectedIndex = row + 1;
      }
    }

  }
}
