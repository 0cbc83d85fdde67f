/*
 * Shows the tax office dictionary in the base dictionary grid and hands loading, lookup, add, edit
 * and delete over to TaxOfficeController. Szukaj(nrUS, ...) stores a starting office number before
 * it opens the base selection. The Shown handler then uses that number to move the grid cursor to
 * the matching NrUS row.
 */
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>Wykaz urzędów skarbowych z miejscowością (TaxOfficeController); wybór może zacząć od podanego urzędu.</summary>
    public class TaxOfficeForm : FrmWykazSlownika<TaxOffice>
    {
        private readonly TaxOfficeController cntrl;
        /// <summary>
        /// Szukaj(nrUS, ...) sets this, and the Shown handler reads it; a null or empty value skips
        /// the positioning.
        /// </summary>
        private string nrUsStart;

        public TaxOfficeForm(Uprawnienia upr, TaxOfficeController cntrl)
            : base(upr, "Słownik urzędów skarbowych", "XSlUS", "NrUS")
        {
            this.cntrl = cntrl;
            Kolumny("NrUS|Numer", "NazwaSkr|Nazwa skrócona", "NzUS1|Nazwa", "KodPoczt|Kod", "NMiasta|Miejscowość", "Ulica|Ulica",
                "NrDomu|Nr domu", "KodEUS|Kod e-US");
            Shown += delegate
            {
                if (!string.IsNullOrEmpty(nrUsStart))
                    dgMain._UstawNaWierszu("NrUS", nrUsStart);
            };
        }

        /// <summary>Wybór urzędu; kursor startuje na nrUS (null - na początku wykazu).</summary>
        internal TaxOffice Szukaj(string nrUS, IWin32Window oknoRodzica)
        {
            nrUsStart = nrUS;
            return Szukaj(oknoRodzica);
        }

        /// <summary>
        /// A null argument, or one that is not a TaxOfficeDataSet, is replaced by a new
        /// TaxOfficeDataSet before the controller fills it.
        /// </summary>
        protected override DataSet Wczytaj(DataSet ds) { return cntrl.GetData(ds as TaxOfficeDataSet ?? new TaxOfficeDataSet()); }
        /// <summary>
        /// The entity comes back from the controller by the row's NrUS value, which is the key
        /// column passed to the base constructor, not from the grid row itself.
        /// </summary>
        protected override TaxOffice DajObiekt(DataRow wiersz) { return cntrl.FindBySymbol(wiersz["NrUS"].ToString()); }
        /// <summary>
        /// OfficeNumber is the key value matched to the NrUS key column.
        /// </summary>
        protected override object[] Klucz(TaxOffice ent) { return new object[] { ent.OfficeNumber }; }
        protected override TaxOffice Dopisz() { return cntrl.Dodaj(this); }
        protected override TaxOffice Zmien(TaxOffice ent) { return cntrl.ShowEditDialog(ent, this); }
        protected override void Usun(TaxOffice ent) { cntrl.Usun(ent); }
    }
}
