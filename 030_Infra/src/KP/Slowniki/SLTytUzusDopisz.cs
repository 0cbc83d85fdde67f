/*
 * Edits a KPSlTytUZUS in place. The constructor loads the code and name into two boxes, and
 * Zatwierdz checks them and copies the trimmed values back into the same object, which kPSlTytUZus
 * returns. In add mode the code must not already exist. In change mode the code box is read-only,
 * so the code is written back as it was loaded.
 */
using System.Windows.Forms;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.Standardy;

namespace Infra.KP.Slowniki
{
    /// <summary>
    /// Dopisanie / zmiana tytułu ubezpieczenia ZUS: kod tytułu (klucz, przy zmianie stały) i nazwa, oba wymagane.
    /// </summary>
    public class SLTytUzusDopisz : OknoPolKP
    {
        private readonly KPSlTytUZUS kpsltytuzus;
        private readonly TrybPracyDopiszModyfikujEnum tryb;
        /// <summary>
        /// MaxLength limits only what the user types, not text assigned in code, so a longer loaded
        /// code is still shown in full.
        /// </summary>
        private readonly TextBox txtKod = new TextBox { Name = "txtKod", MaxLength = 6 };
        private readonly TextBox txtNazwa = new TextBox { Name = "txtNazwa", MaxLength = 100 };

        public SLTytUzusDopisz(CntrlKPSLTytUZUS cntrl, TrybPracyDopiszModyfikujEnum tryb, KPSlTytUZUS kpsltytuzus)
        {
            this.kpsltytuzus = kpsltytuzus;
            this.tryb = tryb;
            Text = tryb == TrybPracyDopiszModyfikujEnum.dopisz ? "Tytuł ubezpieczenia ZUS - dopisanie" : "Tytuł ubezpieczenia ZUS - zmiana";
            Pole("Kod tytułu", txtKod);
            Pole("Nazwa", txtNazwa);
            txtKod.Text = kpsltytuzus.kodUbZUS;
            txtNazwa.Text = kpsltytuzus.nazwa;
            txtKod.ReadOnly = tryb != TrybPracyDopiszModyfikujEnum.dopisz;
        }

        /// <summary>Tytuł z pól okna (po OK).</summary>
        public KPSlTytUZUS kPSlTytUZus
        {
            get { return kpsltytuzus; }
        }

        protected override bool Zatwierdz()
        {
            string kod = txtKod.Text.Trim();
            // Values of only spaces count as empty. The warning is shown and the object is left
            // unchanged.
            if (kod.Length == 0 || txtNazwa.Text.Trim().Length == 0)
            {
                OknaDialogowe.WarningSzablon("Kod i nazwa tytułu ubezpieczenia są wymagane.");
                return false;
            }
            // The duplicate check runs only when adding. When changing, the key cannot be edited.
            if (tryb == TrybPracyDopiszModyfikujEnum.dopisz && KPSlTytUZUS.CzyIstnieje(kod))
            {
                OknaDialogowe.WarningSzablon("Tytuł ubezpieczenia o kodzie " + kod + " już istnieje.");
                return false;
            }
            kpsltytuzus.kodUbZUS = kod;
            kpsltytuzus.nazwa = txtNazwa.Text.Trim();
            return true;
        }
    }
}
