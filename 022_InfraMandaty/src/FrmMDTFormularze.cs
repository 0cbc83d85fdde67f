using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;

namespace Infra.Mandaty
{
    /// <summary>
    /// Słownik formularzy: wykaz wzorów (kod, obowiązuje od, nazwa, plik) z MDTFormularze.DajWszystko
    /// na oknie wykazu GarmeTora. Wzory zapisuje moduł sam (TW-1 przy starcie, CntrlMandaty.Alert),
    /// więc okno nie dopisuje ani nie zmienia; wzór można usunąć (MDTFormularze.Usun).
    /// </summary>
    public class FrmMDTFormularze : FrmWykazSlownika<MDTFormularze>
    {
        private readonly CntrlMDTFormularze cntrl;

        public FrmMDTFormularze(CntrlMDTFormularze cntrl, Uprawnienia upr)
            : base(upr, "Słownik formularzy", "MDTFormularze", "kod", "obowOd")
        {
            this.cntrl = cntrl;
            Kolumny("kod|Kod", "obowOd|Obowiązuje od", "nazwa|Nazwa", "plik|Plik");
            UkryjEdycje();
            przyciski.BtnUsun.Visible = true;
        }

        protected override DataSet Wczytaj(DataSet ds)
        {
            return MDTFormularze.DajWszystko(new DataSet());
        }

        protected override MDTFormularze DajObiekt(DataRow wiersz)
        {
            return MDTFormularze.DajObiekt(Convert.ToString(wiersz["Kod"]), (DateTime)wiersz["ObowOd"]);
        }

        protected override object[] Klucz(MDTFormularze ent)
        {
            return new object[] { ent.kod, ent.obowOd };
        }

        protected override void Usun(MDTFormularze ent)
        {
            ent.Usun();
        }
    }
}
