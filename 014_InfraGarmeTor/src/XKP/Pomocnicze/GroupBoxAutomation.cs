/*
 * Helpers for WinForms containers: they push a setting onto each direct child of a container
 * through reflection (ReadOnly, or a required flag), clear the children's data bindings, and
 * register or unregister validated controls with the form's list through InfraFormExtender,
 * recursing into nested containers. Other helpers find the innermost active control, format a
 * C1NumericEdit for currency input, check whether a DataTable holds any value, and turn a date
 * into a day count from 1900-01-01.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Reflection;
using C1.Win.C1Input;
using C1.Win.C1FlexGrid;
using Infra.Formy;
using System.Linq;

namespace Infra.GarmeTor.XKP.Pomocnicze {
    public static class GroupBoxAutomation {

        /// <summary>
        /// Only direct children are changed. A child whose type has no public ReadOnly property is
        /// skipped.
        /// </summary>
        public static void WszystkieKontrolkiReadOnly(Control groupbox, bool czyreadonly) {
            foreach (Control kontrolka in groupbox.Controls) {
                PropertyInfo prop = kontrolka.GetType().GetProperty("ReadOnly");
                if (prop != null) {
                    prop.SetValue(kontrolka, czyreadonly, null);
                }
            }
        }
        public static void WszystkieKontrolkiWymagane(Control panel, bool czyWymagane) {

            foreach (var item in panel.Controls) {
                IKontrolkaDoWalidacji control = item as IKontrolkaDoWalidacji;
                if (control != null) {
                    // The four property names are tried in this order, and only the first one the
                    // control's type declares is set. _ClearErrors runs even when none of the four
                    // exists.
                    if (!UstawWlasciwosc(control.GetType().GetProperty("_PoleWymagane"), control, czyWymagane))
                        if (!UstawWlasciwosc(control.GetType().GetProperty("_Wymagane"), control, czyWymagane))
                             if (!UstawWlasciwosc(control.GetType().GetProperty("Wymagane"), control, czyWymagane))
                                  UstawWlasciwosc(control.GetType().GetProperty("PoleWymagane"), control, czyWymagane);                           
                    control._ClearErrors();
                }
            }
        }
        /// <summary>
        /// Each control gets its required flag from its own Tag. A control whose Tag is not a boxed
        /// bool is left as it is and its errors are not cleared.
        /// </summary>
        public static void WszystkieKontrolkiWymaganeTag(Control panel) {
            foreach (Control control in panel.Controls) {
                IKontrolkaDoWalidacji kontrolka = control as IKontrolkaDoWalidacji;
                if (kontrolka != null) {
                    Object wartosctag = control.Tag;
                    if (wartosctag != null && wartosctag is Boolean) {
                        Boolean czyWymagane = (Boolean)wartosctag;
                        if (!UstawWlasciwosc(kontrolka.GetType().GetProperty("_PoleWymagane"), kontrolka, czyWymagane))
                            if (!UstawWlasciwosc(kontrolka.GetType().GetProperty("_Wymagane"), kontrolka, czyWymagane))
                                if (!UstawWlasciwosc(kontrolka.GetType().GetProperty("Wymagane"), kontrolka, czyWymagane))
                                    UstawWlasciwosc(kontrolka.GetType().GetProperty("PoleWymagane"), kontrolka, czyWymagane);
                        kontrolka._ClearErrors();
                    }
                }
            }
        }
        public static void WylaczDataBindings(Control groupbox) {

            // Layout is suspended while the loop runs and resumed afterwards. Only the bindings of
            // direct children are cleared.
            groupbox.SuspendLayout();
            foreach (Control control in groupbox.Controls) {
                control.DataBindings.Clear();
            }
            groupbox.ResumeLayout();
        }

        /// <summary>
        /// The return value tells the caller whether the property existed, which is what moves the
        /// required-flag fallback chain on to the next name.
        /// </summary>
        private static bool UstawWlasciwosc(PropertyInfo prop, object obiekt, object wartosc) {
            if (prop != null) {
                prop.SetValue(obiekt, wartosc, null);
                return true;
            }
            return false;
        }

        public static void WszystkieKotnrolkiDoWalidacjiRejestruj(Control kontener) {
            // FindForm is called again at each level of recursion and returns null for a container
            // that is not on a form.
            Form formBaza = kontener.FindForm();
            foreach (Control control in kontener.Controls) {
                IKontrolkaDoWalidacji kontrolkaWalidacji = control as IKontrolkaDoWalidacji;
                if (kontrolkaWalidacji != null) {
                    // Each validated control is removed from the form's list before it is added.
                    InfraFormExtender.UsunZListy(kontrolkaWalidacji, formBaza);
                    InfraFormExtender.DodajDoListy(kontrolkaWalidacji, formBaza);
                }
                else {
                    // The method recurses only into controls that are not validated controls, so
                    // children of a validated control are never visited. The unregister method
                    // below does visit them.
                    WszystkieKotnrolkiDoWalidacjiRejestruj(control);
                }
            }
        }
        public static void WszystkieKotnrolkiDoWalidacjiWyrejestruj(Control kontener) {
            Form formBaza = kontener.FindForm();
            // Recursion goes into every child, so validated controls inside plain containers
            // are unregistered too.
            foreach (Control control in kontener.Controls.Cast<Control>()){
                if (control is IKontrolkaDoWalidacji)
                    InfraFormExtender.UsunZListy(control as IKontrolkaDoWalidacji, formBaza);
                WszystkieKotnrolkiDoWalidacjiWyrejestruj(control);
            }
        }
    }

    public static class ControlContainerAutomation {
        public static Control FindActiveControl(Control kontrolkakontenera) {
            Control wynik = kontrolkakontenera;
            // Walks down through nested container controls by following each level's
            // ActiveControl. It stops at a control that has no children or that holds the focus
            // itself, or returns null when a level has no active control.
            do {
                // Example: a form whose active control is a panel, whose active control is a
                // focused text box, goes form, then panel, then text box. The loop stops at the
                // text box because it is focused.
                wynik = wynik.GetContainerControl().ActiveControl;
            }
            while (wynik != null && wynik.Controls.Count >= 1 && (!wynik.Focused && wynik.Controls.Count > 0));

            return wynik;
        }
    }

    public static class DataControlAutomation {

        public static void CurrencyInputFormat(C1NumericEdit c1numericedit) {
            c1numericedit.Culture = 1045;
            c1numericedit.FormatType = FormatTypeEnum.Currency;
            // With no symbol, two decimals, a comma separator and no grouping, 1234.5 is shown as
            // 1234,50.
            c1numericedit.CultureInfo.NumberFormat.CurrencySymbol = "";
            c1numericedit.CultureInfo.NumberFormat.CurrencyDecimalDigits = 2;
            c1numericedit.CultureInfo.NumberFormat.CurrencyDecimalSeparator = ",";
            c1numericedit.CultureInfo.NumberFormat.CurrencyGroupSeparator = "";
        }

        /// <summary>
        /// Returns true when the table is null or has no rows, no columns, or only null or DBNull
        /// cells. It returns false when any cell holds a value. Example: two rows where one cell
        /// holds 5 gives false.
        /// </summary>
        public static bool NullDataTableVerification(DataTable dt) {
            bool result = (dt == null);
            // Short-circuiting keeps dt.Rows from being read when dt is null.
            result = result || dt.Rows.Count < 1;
            var colsCount = (dt == null) ? 0 : dt.Columns.Count;
            result = result || colsCount < 1;
            if (!result) {
                result = true;
                foreach (DataRow row in dt.Rows) {
                    for (int i = 0; i < colsCount; i++) {
                        if (row[i] != null && row[i] != DBNull.Value) {
                            result = false;
                            // break leaves only the column loop. Later rows are still scanned, but
                            // result stays false.
                            break;
                        }
                    }
                }
            }
            return result;
        }
    }

    public static class MSSQLServerConverter {
        public static class ConvertStyle {
            public readonly static String DateStyleNumber = "105";
        }

        public static int DateAsSQLvalue(DateTime date) {
            // Days counts whole days, so the time of day is dropped. Example: 1900-01-31 gives 30,
            // and 1900-01-01 12:00 gives 0. Dates before 1900 give negative numbers.
            return (date - DateTime.Parse("1900-01-01")).Days;
        }
    }

}
