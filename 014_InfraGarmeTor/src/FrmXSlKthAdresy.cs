/*
 * Shows a counterparty's correspondence addresses by filtering a shared address table down to one
 * counterparty. Embedded in the counterparties window, it follows the current row of the passed
 * BindingSource and refilters whenever that row changes. Used alone, it keeps the dictionary and
 * symbol given to the constructor. Adding and editing go through the controller, with the top
 * window as owner. The Domyślny button marks the selected address as the default and reloads.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Adresy korespondencyjne kontrahenta: zakładka okna kontrahentów pokazuje adresy kontrahenta
    /// bieżącego wiersza wykazu (bds), okno samodzielne - kontrahenta sySlow/syKth. Przycisk
    /// Domyślny czyni zaznaczony adres domyślnym adresem kontrahenta.
    /// </summary>
    public class FrmXSlKthAdresy : FrmWykazSlownika<XSlKthKoresp>
    {
        private readonly CntrlXSlKth cntrl;
        private readonly DSXSlKth dsKth;
        private readonly Form topForm;
        /// <summary>
        /// Null when the form is used alone; then the constructor's sySlow and syKth stay in force.
        /// </summary>
        private readonly BindingSource bdsKth;
        private string sySlow;
        private string syKth;

        public FrmXSlKthAdresy(CntrlXSlKth cntrl, Uprawnienia upr, DSXSlKth ds, string syKth, string syKlucz, string sySlow,
            Form topForm, BindingSource bds)
            : base(upr, "Adresy korespondencyjne", "XSlKthKoresp", "SySlow", "SyKth", "NrKol")
        {
            this.cntrl = cntrl;
            this.dsKth = ds;
            this.topForm = topForm;
            this.bdsKth = bds;
            this.sySlow = sySlow;
            this.syKth = syKth;
            Kolumny("NrKol|Nr", "NaSkrKth|Nazwa skrócona", "NaKth1|Nazwa", "KodPoczt|Kod", "PocztaMiejsc|Poczta", "Miejscowosc|Miejscowość",
                "Ulica|Ulica", "NrDomu|Nr domu", "NrLokalu|Nr lokalu", "Kraj|Kraj", "Grupa|Grupa", "Domyslny|Domyślny");
            DodajPrzycisk("D&omyślny", delegate { UstawDomyslny(); });
            if (bds != null)
                bds.CurrentChanged += delegate { UstawKontrahenta(); };
            // The filter is set at once, so the first load already shows only one counterparty.
            UstawKontrahenta();
        }

        private IWin32Window Okno
        {
            // Dialogs are owned by the top window when one was given, otherwise by this form.
            get { return (IWin32Window)topForm ?? this; }
        }

        /// <summary>Kontrahent, którego adresy pokazać: bieżący wiersz wykazu albo podany w konstruktorze.</summary>
        private void UstawKontrahenta()
        {
            // Without a current row, the previous or constructor values stay in force.
            DataRowView v = bdsKth == null ? null : bdsKth.Current as DataRowView;
            if (v != null)
            {
                sySlow = v.Row["SySlow"].ToString();
                syKth = v.Row["SyKth"].ToString();
            }
            // Single quotes are doubled so that a symbol containing an apostrophe stays inside its
            // quoted literal in the filter; null symbols become empty strings.
            UstawFiltr("SySlow = '" + (sySlow ?? "").Replace("'", "''") + "' AND SyKth = '" + (syKth ?? "").Replace("'", "''") + "'");
        }

        protected override DataSet Wczytaj(DataSet ds)
        {
            // The passed dataset is ignored; addresses are always loaded into the shared dsKth.
            cntrl.GetDataAdresy(dsKth);
            return dsKth;
        }

        protected override XSlKthKoresp DajObiekt(DataRow wiersz)
        {
            return XSlKthKoresp.DajObiekt(wiersz["SySlow"].ToString(), wiersz["SyKth"].ToString(), Convert.ToInt32(wiersz["NrKol"]));
        }

        protected override object[] Klucz(XSlKthKoresp ent) { return new object[] { ent.sySlow, ent.syKth, ent.nrKol }; }

        protected override XSlKthKoresp Dopisz()
        {
            // Adding needs an existing counterparty; if none is found, a warning is shown and null
            // is returned.
            Counterparty kth = Counterparty.GetObject(sySlow, syKth);
            if (kth == null)
            {
                OknaDialogowe.AsteriskSzablon("Nie wybrano kontrahenta", "Uwaga!");
                return null;
            }
            return cntrl.DopiszAdr(kth, Okno);
        }

        protected override XSlKthKoresp Zmien(XSlKthKoresp ent)
        {
            // The owning counterparty is looked up again from the address's own keys, not from the
            // filter.
            return cntrl.ModyfikujAdr(Counterparty.GetObject(ent.sySlow, ent.syKth), ent, Okno);
        }

        protected override void Usun(XSlKthKoresp ent) { cntrl.Usun(ent); }

        private void UstawDomyslny()
        {
            // A missing current row or entity ends the method without changes.
            if (dgMain._BiezacyRekord == null)
                return;
            XSlKthKoresp ent = DajObiekt(dgMain._BiezacyRekord);
            if (ent == null)
                return;
            cntrl.UstawDomyslny(ent);
            // Reloading shows the new default, since the controller may change other addresses of
            // the same counterparty.
            UstawDane();
        }
    }
}
