/*
 * Edits one insurance-title contribution definition in an OknoPolKP form. The constructor copies
 * the given KPSlTytUZUSDef into the fields, and Zatwierdz checks them and writes the trimmed
 * values back into that same object, which Kpslstytuzusdef returns. Because the object is edited
 * in place, the caller's instance holds the changes once Zatwierdz returns true. nrAlgUB and
 * nrAlgPL are set only in Zatwierdz, so they mean something only after a successful confirm.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Slowniki
{
    /// <summary>
    /// Dopisanie i zmiana definicji składki tytułu ubezpieczenia (KPSlTytUZUSDef): typ składki i data
    /// (klucz, tylko przy dopisaniu), klucz podstawy, składniki i ich procenty dla ubezpieczonego i
    /// płatnika, kod dni. nrAlgUB/nrAlgPL: 14, gdy składnik ubezpieczonego/płatnika ma już algorytm
    /// (wtedy kontroler go nie dopisuje), 0 gdy nie ma.
    /// </summary>
    public class SLTytUZUSDefDopisz : OknoPolKP
    {
        private readonly KPSlTytUZUSDef kpsl;
        public bool f_Init = true;
        /// <summary>
        /// Stays 0 until Zatwierdz runs. After that it is recomputed on every confirm from the
        /// stored component code.
        /// </summary>
        public int nrAlgUB;
        public int nrAlgPL;
        internal readonly TextBox txtTypSkladki = new TextBox();
        internal readonly DateTimePicker dtpOdDnia = new DateTimePicker { Format = DateTimePickerFormat.Short };
        internal readonly TextBox txtKluczPodstawy = new TextBox();
        internal readonly TextBox txtKodSklUbezp = new TextBox();
        internal readonly TextBox txtKodProcSklUbezp = new TextBox();
        internal readonly TextBox txtKodSklPlatnik = new TextBox();
        internal readonly TextBox txtKodProcSklPlatnik = new TextBox();
        internal readonly TextBox txtKodDniUbezp = new TextBox();

        public SLTytUZUSDefDopisz(CntrlKPSlTytUZUSDef cntrl, TrybPracyDopiszModyfikujEnum tryb, KPSlTytUZUSDef kpsl, Uprawnienia upr)
        {
            this.kpsl = kpsl;
            Text = "Definicja składki tytułu ubezpieczenia " + kpsl.kodUbZUS;
            Pole("Typ składki:", txtTypSkladki);
            Pole("Obowiązuje od:", dtpOdDnia);
            Pole("Klucz podstawy:", txtKluczPodstawy);
            Pole("Składnik - ubezpieczony:", txtKodSklUbezp);
            Pole("Procent - ubezpieczony:", txtKodProcSklUbezp);
            Pole("Składnik - płatnik:", txtKodSklPlatnik);
            Pole("Procent - płatnik:", txtKodProcSklPlatnik);
            Pole("Kod dni ubezpieczenia:", txtKodDniUbezp);
            txtTypSkladki.Text = kpsl.typSkladki;
            // DateTimePicker rejects values below its minimum, so dates at or below
            // MinimumDateTime, and a null date, are not loaded. The picker then keeps its default
            // of the current date, and Zatwierdz stores that date as odDnia.
            if (kpsl.odDnia.HasValue && kpsl.odDnia.Value > DateTimePicker.MinimumDateTime)
                dtpOdDnia.Value = kpsl.odDnia.Value;
            txtKluczPodstawy.Text = kpsl.kluczPodstawy;
            txtKodSklUbezp.Text = kpsl.kodSklUbezp;
            txtKodProcSklUbezp.Text = kpsl.kodProcSklUbezp;
            txtKodSklPlatnik.Text = kpsl.kodSklPlatnik;
            txtKodProcSklPlatnik.Text = kpsl.kodProcSklPlatnik;
            txtKodDniUbezp.Text = kpsl.kodDniUbezp;
            // Any mode other than Dopisz counts as a change. The type and date then cannot be
            // edited, so Zatwierdz writes back the key values that were loaded from kpsl.
            bool zmiana = tryb != TrybPracyDopiszModyfikujEnum.Dopisz;
            txtTypSkladki.ReadOnly = zmiana;
            dtpOdDnia.Enabled = !zmiana;
        }

        public KPSlTytUZUSDef Kpslstytuzusdef
        {
            get { return kpsl; }
        }

        protected override bool Zatwierdz()
        {
            // Only the type and the base key are required, and text of only spaces counts as
            // empty. The other fields may be blank and are stored as empty strings.
            if (txtTypSkladki.Text.Trim().Length == 0)
                return Brak("typ składki");
            if (txtKluczPodstawy.Text.Trim().Length == 0)
                return Brak("klucz podstawy");
            kpsl.typSkladki = txtTypSkladki.Text.Trim();
            // .Date drops the time part, which the picker's default value carries.
            kpsl.odDnia = dtpOdDnia.Value.Date;
            kpsl.kluczPodstawy = txtKluczPodstawy.Text.Trim();
            kpsl.kodSklUbezp = txtKodSklUbezp.Text.Trim();
            kpsl.kodProcSklUbezp = txtKodProcSklUbezp.Text.Trim();
            kpsl.kodSklPlatnik = txtKodSklPlatnik.Text.Trim();
            kpsl.kodProcSklPlatnik = txtKodProcSklPlatnik.Text.Trim();
            kpsl.kodDniUbezp = txtKodDniUbezp.Text.Trim();
            // An empty code short-circuits and gives 0 without calling
            // CzyIstniejeAlgorytmDlaSkladnika. For example, a code of "ab" for which that call
            // returns true gives 14.
            nrAlgUB = kpsl.kodSklUbezp.Length > 0 && KPAlgorytmy.CzyIstniejeAlgorytmDlaSkladnika(kpsl.kodSklUbezp) ? 14 : 0;
            nrAlgPL = kpsl.kodSklPlatnik.Length > 0 && KPAlgorytmy.CzyIstniejeAlgorytmDlaSkladnika(kpsl.kodSklPlatnik) ? 14 : 0;
            return true;
        }
    }
}
