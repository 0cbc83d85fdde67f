using System;
using System.IO;
using System.Text;

using QuabeVo;
using QuabeVo.Flow;

namespace QuabeVo.Lang
{
  /// <summary>
  /// Klasa implementująca metody obsługi plików.
  /// </summary>
  public static class Files
  {
    public static bool BinaryToFile(string text, string file)
    {
      StreamWriter sw = null;
      try
      {
        // Each character is written as one byte (ISO-8859-1), and an existing file is
        // overwritten. Only IOException is caught; other exceptions from the constructor reach the
        // caller.
        sw = new StreamWriter(@file, false, Encoding.GetEncoding("iso-8859-1"));
        sw.Write(text);
        sw.Close();
        return true;
      }
      catch (IOException e)
      {
        Console.WriteLine(e.Message);
        if (sw != null)
        {
          try { sw.Close(); }
          catch (IOException) { }
        }
        return false;
      }
    }

    /// <summary>
    /// Kopiuj plik.
    /// </summary>
    /// <param name="name">Nazwa pliku do skopiowania lub ścieżka.</param>
    /// <param name="newName">Nowa nazwa lub ścieżka (wraz z nazwą pliku).</param>
    public static void Copy(string name, string newName)
    {
      if (string.IsNullOrEmpty(name) == true || string.IsNullOrEmpty(newName) == true)
        return;
      try
      {
        // File.Copy without the overwrite flag throws IOException when the target exists; that
        // error is printed and the copy does not happen.
        File.Copy(name, newName);
      }
      catch (IOException e)
      {
        Console.WriteLine(e);
      }
    }

    /// <summary>
    /// Usuń plik.
    /// </summary>
    /// <param name="name">Nazwa pliku do usunięcia.</param>
    /// <returns>Zwraca prawdę, jeśli operacja usunięcia przebiegła bez błędu, lub fałsz, jeśli usunięcie się nie udało.</returns>
    public static bool Delete(string name)
    {
      if (string.IsNullOrEmpty(name) == true)
        return false;
      try
      {
        // File.Delete raises no error for a missing file, so true is returned in that case too.
        File.Delete(name);
        return true;
      }
      catch (IOException e)
      {
        Console.WriteLine(e);
        return false;
      }
    }

    /// <summary>
    /// Sprawdź, czy plik istnieje.
    /// </summary>
    /// <param name="name">Nazwa pliku do sprawdzenia.</param>
    /// <returns>Zwraca prawdę, jeśli plik istnieje, w przeciwnym wypadku - fałsz.</returns>
    public static bool Exists(string name)
    {
      if (string.IsNullOrEmpty(name) == true)
        return false;
      string test = name;
      // A name ending in ".idx" is checked as a table without the suffix, for example "orders.idx"
      // becomes "orders". Replace removes every ".idx" in the name, not only the last one.
      if (test.EndsWith(".idx"))
        test = test.Replace(".idx", "");
      // A database table is checked first, then a file, then a directory; a match at any step
      // returns true.
      if (Prod.Databases.TableExists(0, test) == true)
        return true;
      if (File.Exists(name) == true)
        return true;
      if (Directory.Exists(name) == true)
        return true;
      return false;
    }

    /// <summary>
    /// Przesuń plik.
    /// </summary>
    /// <param name="oldName">Aktualna nazwa pliku i ścieżka.</param>
    /// <param name="newName">Nowa nazwa pliku i ścieżka.</param>
    public static void Move(string oldName, string newName)
    {
      if (string.IsNullOrEmpty(oldName) == true || string.IsNullOrEmpty(newName) == true)
        return;
      try
      {
        File.Move(oldName, newName);
      }
      catch (IOException e)
      {
        Console.WriteLine(e);
      }
    }

    /// <summary>
    /// Uzyskaj rozmiar pliku.
    /// </summary>
    /// <param name="name">Nazwa pliku.</param>
    /// <returns>Zwraca rozmiar pliku w bajtach. Jeśli plik nie istnieje, zwraca zero.</returns>
    public static long Size(string name)
    {
      if (string.IsNullOrEmpty(name) == true)
        return 0;
      try
      {
        FileInfo info = new FileInfo(name);
        // A missing file gives 0, the same as an empty file or an empty name.
        if (info.Exists == true)
          return info.Length;
      }
      catch (IOException e)
      {
        Console.WriteLine(e);
      }
      return 0;
    }

    public static string FileDialog(string text, string mask)
    {
      System.Windows.Forms.OpenFileDialog openDlg = new System.Windows.Forms.OpenFileDialog();
      // A mask without ';' is used both as the filter pattern and as the start directory. A list
      // such as "*.bmp;*.png" sets no start directory. The filter becomes "text|mask", for example
      // "Images|*.bmp;*.png".
      string[] masks = mask.Split(';');
      if (masks.Length == 1)
      {
        openDlg.InitialDirectory = mask;
        openDlg.Filter = text + "|" + mask;
      }
      else
      {
        openDlg.InitialDirectory = "";
        openDlg.Filter = text + "|" + mask;
      }
      // The selected path is returned, or null when the dialog is cancelled.
      if (openDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
      {
        return openDlg.FileName;
      }
      return null;
    }

    public static string FolderDialog(string text, string mask, string _init, int flags)
    {
      System.Windows.Forms.OpenFileDialog folderDlg = new System.Windows.Forms.OpenFileDialog();
      if (folderDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
      {
        return folderDlg.FileName;
      }
      return null;
    }
  }
}
