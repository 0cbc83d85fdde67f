/*
 * Lets the user pick one payroll list of a register in a settlement month from a drop-down, filled
 * on Load from KPWyplatyRejestr without list 0. The caller may set the comment, the label text, a
 * list number to refuse with its message, and whether closed lists are refused. Zatwierdz checks
 * the choice against these settings. If it passes, the number and the loaded list object go to
 * WprowadzonyNumerListyPlac and WprowadzonaListaPlac.
 */
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.KP.Dziedzinowa;
using Infra.KP.Slowniki;
using Infra.Standardy;
using Infra.Typy;

namespace Infra.KP.ListaPlac.Rejestr
{
    /// <summary>
    /// Wybór listy płac rejestru w miesiącu obrachunkowym (bez listy 0), np. docelowej przy przenoszeniu składników
    /// albo tej, do której trafia rachunek umowy cywilnoprawnej. Lista o numerze NumerListyDoOdrzucenia i, przy
    /// OdrzucZamknieteListy, listy zamknięte nie są przyjmowane. Po OK: WprowadzonyNumerListyPlac, WprowadzonaListaPlac.
    /// </summary>
    public class FrmKPLpWyborListy : OknoPolKP
    {
        private readonly Uprawnienia upr;
        private readonly CntrlListaPlac cntrl;
        private readonly char rejestr;
        private readonly RokMiesiac rokMiesiac;
        private readonly Label lblKomentarz = new Label { AutoSize = false, Height = 48 };
        private readonly ComboBox cmbLista = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly Label lblEtykieta;

        public FrmKPLpWyborListy(Uprawnienia upr, CntrlListaPlac cntrl, char rejestr, RokMiesiac rokMiesiac)
        {
            this.upr = upr;
            this.cntrl = cntrl;
            this.rejestr = rejestr;
            this.rokMiesiac = rokMiesiac;
            Text = "Wybór listy płac";
            Pole("", lblKomentarz);
            lblKomentarz.Left = 12;
            lblKomentarz.Width = 390;
            Pole("Lista płac:", cmbLista);
            // Takes the control added just before the last one as the caption of the list field;
            // the cast throws if that control is not a Label.
            lblEtykieta = (Label)Controls[Controls.Count - 2];
            // With -1, only a list numbered -1 would match, so by default no other list is refused
            // on its number.
            NumerListyDoOdrzucenia = -1;
            KomentarzGdyNumerDoOdrzucenia = "Nie można wybrać tej listy płac";
            Load += (s, e) => WczytajListy();
        }

        public string Komentarz { get { return lblKomentarz.Text; } set { lblKomentarz.Text = value; } }
        public string TrescEtykiety { get { return lblEtykieta.Text; } set { lblEtykieta.Text = value; } }
        public int NumerListyDoOdrzucenia { get; set; }
        public string KomentarzGdyNumerDoOdrzucenia { get; set; }
        public bool OdrzucZamknieteListy { get; set; }
        public int? WprowadzonyNumerListyPlac { get; private set; }
        public KPWyplatyRejestr WprowadzonaListaPlac { get; private set; }

        private void WczytajListy()
        {
            // A fresh table named KPWyplatyRejestr, in its own data set, is filled by the query.
            // Each row must carry NrListy and TytulListy, shown as code and description.
            DataTable dt = new DataSet().Tables.Add("KPWyplatyRejestr");
            KPWyplatyRejestr.DajListyPlacDlaRejestruMcaObrachBezListy0(rejestr, rokMiesiac, dt);
            foreach (DataRow r in dt.Rows)
                cmbLista.Items.Add(new KodOpis(r["NrListy"].ToString(), r["TytulListy"].ToString()));
        }

        protected override bool Zatwierdz()
        {
            if (cmbLista.SelectedItem == null)
                return Brak(TrescEtykiety);
            // Kod holds the list number as text, so it is parsed back to int.
            int nrListy = int.Parse(((KodOpis)cmbLista.SelectedItem).Kod);
            int okresO = GarmeTor.CntrlXOkresy.okresFirmy.okresO;
            // The number check comes first. Because of &&, the closed-list query runs only when
            // the number is allowed and OdrzucZamknieteListy is set.
            if (nrListy == NumerListyDoOdrzucenia)
            {
                OknaDialogowe.AsteriskSzablon(KomentarzGdyNumerDoOdrzucenia, "Uwaga", this);
                return false;
            }
            if (OdrzucZamknieteListy && KPWyplatyRejestr.DajCzyListaZamknieta(okresO, rejestr, rokMiesiac, nrListy))
            {
                OknaDialogowe.AsteriskSzablon("Lista płac " + nrListy + " jest zamknięta", "Uwaga", this);
                return false;
            }
            // The results are set only when every check passes. After a refusal they keep their
            // earlier values, which are null if nothing was accepted.
            WprowadzonyNumerListyPlac = nrListy;
            WprowadzonaListaPlac = KPWyplatyRejestr.DajObiekt(okresO, rejestr, rokMiesiac.Rok, rokMiesiac.Miesiac, nrListy);
            return true;
        }
    }
}
