/*
 * Shows the notes of the entity picked by the controller as a dictionary list keyed by SySlow,
 * SyKlucz and SyNotatki. Loading, adding, changing and deleting are all delegated to the
 * controller. Edit dialogs are owned by the top-level form when one is given.
 */
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>Notatki podmiotu bieżącego wiersza okna nadrzędnego (CntrlXNotatnik); zakładka okna kontrahentów.</summary>
    public class FrmXNotatnik : FrmWykazSlownika<XNotatnik>
    {
        private readonly CntrlXNotatnik cntrl;
        private readonly Form topForm;

        public FrmXNotatnik(Uprawnienia upr, CntrlXNotatnik cntrl, Form topForm)
            : base(upr, "Notatki", "XNotatnik", "SySlow", "SyKlucz", "SyNotatki")
        {
            this.cntrl = cntrl;
            this.topForm = topForm;
            Kolumny("SyNotatki|Nr", "GrNotatek|Grupa", "Notatka1|Notatka", "Notatka2|Notatka cd.", "Notatka3|Notatka cd.",
                "DataOtw|Data", "Aktywna|Aktywna", "Poufna|Poufna");
        }

        private IWin32Window Okno
        {
            // When the list sits on a tab of another window, dialogs are parented to that window;
            // otherwise they are parented to this list.
            get { return (IWin32Window)topForm ?? this; }
        }

        protected override DataSet Wczytaj(DataSet ds)
        {
            // Reuses the base dataset when it already has the right type, so repeated loads refill
            // the same instance.
            DSXNotatnik dane = ds as DSXNotatnik ?? new DSXNotatnik();
            cntrl.GetData(dane);
            return dane;
        }

        protected override XNotatnik DajObiekt(DataRow wiersz) { return XNotatnik.DataRow2XNotatnik(wiersz); }
        /// <summary>
        /// Values follow the order of the key columns passed to the base constructor.
        /// </summary>
        protected override object[] Klucz(XNotatnik ent) { return new object[] { ent.sySlow, ent.KeyCode, ent.syNotatki }; }
        protected override XNotatnik Dopisz() { return cntrl.Dopisz(Okno); }
        protected override XNotatnik Zmien(XNotatnik ent) { return cntrl.Modyfikuj(ent, Okno); }
        protected override void Usun(XNotatnik ent) { cntrl.UsunInt(ent); }
    }
}
