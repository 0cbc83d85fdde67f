/*
 * Sets the main form's mouse cursor from a numeric style code.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;

using QuabeVo.Flow;
using QuabeVo.UI;
using QuabeVo.Prod;
using QuabeVo.Properties;

namespace QuabeVo.Lang
{
  /// <summary>
  /// Klasa zawierająca metody używane bezpośrednio w operacjach dotyczących okna formularza.
  /// </summary>
  public static class Forms
  {
    public static void maindisplay()
    {
    }

    public static void ctop()
    {
    }

    public static void cleft()
    {
    }

    /// <summary>
    /// Ustawia aktualny wygląd kursora myszy.
    /// </summary>
    /// <param name="style">Styl kursora myszy.</param>
    /// <returns>Zwraca prawdę, jeżeli ustawienie przebiegło pomyślnie.</returns>
    public static bool SetCursorStyle(int style)
    {
      Cursor cursor = Cursors.Default;
      // Codes 1, 4 and 8 give the default arrow. Codes 2, 3 and 5 to 14 pick the wait, hand,
      // cross, help, I-beam, sizing and split cursors. Any other code, including 0 and negative
      // numbers, returns false and leaves the cursor unchanged.
      switch (style)
      {
        case 1:
          cursor = Cursors.Default;
          break;
        case 2:
          cursor = Cursors.WaitCursor;
          break;
        case 3:
          cursor = Cursors.Hand;
          break;
        case 5:
          cursor = Cursors.Cross;
          break;
        case 6:
          cursor = Cursors.Help;
          break;
        case 7:
          cursor = Cursors.IBeam;
          break;
        case 4:
        case 8:
          cursor = Cursors.Default;
          break;
        case 9:
          cursor = Cursors.SizeAll;
          break;
        case 10:
          cursor = Cursors.SizeNESW;
          break;
        case 11:
          cursor = Cursors.SizeNS;
          break;
        case 12:
          cursor = Cursors.SizeNWSE;
          break;
        case 13:
          cursor = Cursors.SizeWE;
          break;
        case 14:
          cursor = Cursors.VSplit;
          break;
        default:
          return false;
      }
      // The cursor is set on the form held in FormStack.Stack.MainForm, so it applies to that
      // form.
      FormStack.Stack.MainForm.Cursor = cursor;
      return true;
    }
  }
}
