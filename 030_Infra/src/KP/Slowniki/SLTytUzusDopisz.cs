using System.Windows.Forms;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Slowniki
{
    /// <summary>Dopisanie i zmiana tytułu ubezpieczenia ZUS (kod tylko przy dopisaniu, nazwa); oba wymagane.</summary>
    public class SLTytUzusDopisz : OknoPolKP
    {
        private readonly KPSlTytUZUS kpsltytuzus;
        internal readonly TextBox txtKod = new TextBox();
        internal readonly TextBox txtNazwa = new TextBox();

        public SLTytUzusDopisz(CntrlKPSLTytUZUS cntrl, TrybPracyDopiszModyfikujEnum tryb, KPSlTytUZUS kpsltytuzus)
        {
            this.kpsltytuzus = kpsltytuzus;
            Text = "Tytuł ubezpieczenia ZUS";
            Pole("Kod tytułu ubezpieczenia:", txtKod);
            Pole("Nazwa:", txtNazwa);
            txtKod.Text = kpsltytuzus.kodUbZUS;
            txtNazwa.Text = kpsltytuzus.nazwa;
            txtKod.ReadOnly = tryb != TrybPracyDopiszModyfikujEnum.dopisz;
        }

        public KPSlTytUZUS kPSlTytUZus
        {
            get { return kpsltytuzus; }
        }

        protected override bool Zatwierdz()
        {
            if (txtKod.Text.Trim().Length == 0)
                return Brak("kod tytułu ubezpieczenia");
            if (txtNazwa.Text.Trim().Length == 0)
                return Brak("nazwa");
            kpsltytuzus.kodUbZUS = txtKod.Text.Trim();
            kpsltytuzus.nazwa = txtNazwa.Text.Trim();
            return true;
        }
    }
}
