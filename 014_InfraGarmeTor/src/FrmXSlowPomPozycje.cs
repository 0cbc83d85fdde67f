using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Pozycje słownika pomocniczego modułu (CntrlXSlowPom): słownik z listy nad siatką (albo ten,
    /// który podał kontroler), jego pozycje w siatce, dopisywanie, zmiana, usuwanie i wybór pozycji.
    /// </summary>
    public class FrmXSlowPomPozycje : FrmWykazSlownika<XSlowPomPozycje>
    {
        private readonly CntrlXSlowPom cntrl;
        private readonly ComboBox cmbSlownik = new ComboBox();

        public FrmXSlowPomPozycje(Uprawnienia upr, CntrlXSlowPom cntrl)
            : base(upr, "Pozycje słowników pomocniczych", "XSlowPomPozycje", "Modul", "KodSlownika", "KodPozycji")
        {
            this.cntrl = cntrl;
            Kolumny("KodPozycji|Kod", "Pozycja|Pozycja");
            cmbSlownik.Dock = DockStyle.Top;
            cmbSlownik.DropDownStyle = ComboBoxStyle.DropDownList;
            Controls.Add(cmbSlownik);
            DSXSlowPom slowniki = cntrl.GetData(new DSXSlowPom());
            foreach (DSXSlowPom.XSlowPomRow r in slowniki.XSlowPom)
                cmbSlownik.Items.Add(r.KodSlownika);
            cmbSlownik.SelectedItem = cntrl.slownik;
            if (cmbSlownik.SelectedIndex < 0 && cmbSlownik.Items.Count > 0)
                cmbSlownik.SelectedIndex = 0;
            cntrl.slownik = Convert.ToString(cmbSlownik.SelectedItem);
            cmbSlownik.SelectedIndexChanged += delegate
            {
                cntrl.slownik = Convert.ToString(cmbSlownik.SelectedItem);
                UstawFiltrSlownika();
            };
            UstawFiltrSlownika();
        }

        private void UstawFiltrSlownika()
        {
            UstawFiltr("KodSlownika = '" + (cntrl.slownik ?? "").Replace("'", "''") + "'");
        }

        protected override DataSet Wczytaj(DataSet ds) { return cntrl.GetDataPozycje(ds as DSXSlowPom ?? new DSXSlowPom()); }

        protected override XSlowPomPozycje DajObiekt(DataRow wiersz)
        {
            return XSlowPomPozycje.DajObiekt(wiersz["Modul"].ToString(), wiersz["KodSlownika"].ToString(), wiersz["KodPozycji"].ToString());
        }

        protected override object[] Klucz(XSlowPomPozycje ent) { return new object[] { ent.modul, ent.kodSlownika, ent.kodPozycji }; }

        protected override XSlowPomPozycje Dopisz()
        {
            if (string.IsNullOrEmpty(cntrl.slownik))
                return null;
            return cntrl.AddItem(this);
        }

        protected override XSlowPomPozycje Zmien(XSlowPomPozycje ent) { return cntrl.ModifyItem(ent, this); }
        protected override void Usun(XSlowPomPozycje ent) { ent.Usun(); }
    }
}
