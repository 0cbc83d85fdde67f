/*
 * Shows the bank accounts of the tax office that is current in another binding source. It works on
 * a dataset supplied by the host window instead of loading its own. The grid is filtered by that
 * office's NrUS, and the filter is set again whenever the office selection moves. After each add,
 * change or delete, the controller reloads the shared dataset, so the host and this list see the
 * same rows. With przyciski false the edit buttons are hidden.
 */
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Konta bankowe urzędu skarbowego bieżącego wiersza urzędów (urzedy): wstawiane w okno
    /// urzędu, na zbiorze okna (dataSet); z przyciskami edycji albo tylko do przeglądu.
    /// </summary>
    public class FrmXSlUSKontaB : FrmWykazSlownika<XSlUSKontaB>
    {
        private readonly CntrlXSlUSKontaB cntrl;
        private readonly BindingSource urzedy;

        internal FrmXSlUSKontaB(Uprawnienia upr, CntrlXSlUSKontaB cntrl, BindingSource dataSource, DataSet dataSet, bool przyciski,
            BindingSource urzedy)
            : base(upr, "Konta bankowe urzędu", "XSlUSKontaB", "NrUS", "SyKraj", "NrBanku", "NrKonta")
        {
            this.cntrl = cntrl;
            this.urzedy = urzedy;
            // Wczytaj returns this dataset unchanged, so rows come only from the host's dataset
            // and the controller reloads.
            ds = dataSet;
            Kolumny("SyKraj|Kraj", "NrBanku|Bank", "NrKonta|Numer konta", "KodTytuluKonta|Tytuł", "SyWaluty|Waluta", "CzyGlowne|Główne");
            if (!przyciski)
                UkryjEdycje();
            checkFiltr.Visible = false;
            // Single quotes are doubled for the filter expression, e.g. O'K becomes 'O''K'. The
            // handler keeps the grid following the office selection.
            urzedy.CurrentChanged += delegate { UstawFiltr("NrUS = '" + NrUS.Replace("'", "''") + "'"); };
            UstawFiltr("NrUS = '" + NrUS.Replace("'", "''") + "'");
        }

        /// <summary>Numer urzędu bieżącego wiersza urzędów.</summary>
        private string NrUS
        {
            get
            {
                DataRowView v = urzedy.Current as DataRowView;
                // With no current office row the number is "", so the filter shows no accounts.
                return v == null ? "" : v.Row["NrUS"].ToString();
            }
        }

        protected override DataSet Wczytaj(DataSet ds)
        {
            return ds;
        }

        protected override XSlUSKontaB DajObiekt(DataRow wiersz) { return XSlUSKontaB.DataRow2XSlUSKontaB(wiersz); }
        protected override object[] Klucz(XSlUSKontaB ent) { return new object[] { ent.TaxOfficeNumber, ent.CountryCode, ent.nrBanku, ent.nrKonta }; }

        protected override XSlUSKontaB Dopisz()
        {
            // An empty number means no office row is current, so no account can be tied to an
            // office and the add returns null.
            if (NrUS == "")
            {
                OknaDialogowe.AsteriskSzablon("Najpierw zapisz urząd skarbowy", "Uwaga!");
                return null;
            }
            XSlUSKontaB ent = cntrl.Dodaj(NrUS, this);
            // Reloads the shared dataset so the new account appears under the current filter.
            cntrl.GetData(ds);
            return ent;
        }

        protected override XSlUSKontaB Zmien(XSlUSKontaB ent)
        {
            XSlUSKontaB wynik = cntrl.Modyfikuj(ent, NrUS, this);
            cntrl.GetData(ds);
            return wynik;
        }

        protected override void Usun(XSlUSKontaB ent)
        {
            cntrl.Usun(ent);
            cntrl.GetData(ds);
        }
    }
}
