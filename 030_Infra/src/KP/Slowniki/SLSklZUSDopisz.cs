using System;
using System.Windows.Forms;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Slowniki
{
    /// <summary>
    /// Dopisanie i zmiana składki tytułu ubezpieczenia (KPSlSklZUS): status ubezpieczonego, typ składki,
    /// data zmiany, obowiązek płatnika i ubezpieczonego (jednoznakowe kody); wszystkie wymagane.
    /// </summary>
    public class SLSklZUSDopisz : OknoPolKP
    {
        private readonly KPSlSklZUS kpslsklzus;
        internal readonly TextBox txtStatusUb = new TextBox { MaxLength = 1 };
        internal readonly TextBox txtTypSkladki = new TextBox();
        internal readonly DateTimePicker dtpDataZmiany = new DateTimePicker { Format = DateTimePickerFormat.Short };
        internal readonly TextBox txtObowPlatnik = new TextBox { MaxLength = 1 };
        internal readonly TextBox txtObowUbezp = new TextBox { MaxLength = 1 };

        public SLSklZUSDopisz(CntrlKPSlSklZUS cntrl, TrybPracyDopiszModyfikujEnum tryb, KPSlSklZUS kpslsklzus)
        {
            this.kpslsklzus = kpslsklzus;
            Text = "Składka tytułu ubezpieczenia " + kpslsklzus.kodUbZUS;
            Pole("Status ubezpieczonego:", txtStatusUb);
            Pole("Typ składki:", txtTypSkladki);
            Pole("Data zmiany:", dtpDataZmiany);
            Pole("Obowiązek płatnika:", txtObowPlatnik);
            Pole("Obowiązek ubezpieczonego:", txtObowUbezp);
            txtStatusUb.Text = kpslsklzus.statusUb.HasValue ? kpslsklzus.statusUb.Value.ToString() : "";
            txtTypSkladki.Text = kpslsklzus.typSkladki;
            dtpDataZmiany.Value = kpslsklzus.dataZmiany ?? DateTime.Today;
            txtObowPlatnik.Text = kpslsklzus.obowPlatnik.HasValue ? kpslsklzus.obowPlatnik.Value.ToString() : "";
            txtObowUbezp.Text = kpslsklzus.obowUbezp.HasValue ? kpslsklzus.obowUbezp.Value.ToString() : "";
        }

        public KPSlSklZUS Kpslsklzus
        {
            get { return kpslsklzus; }
        }

        protected override bool Zatwierdz()
        {
            if (txtStatusUb.Text.Trim().Length == 0)
                return Brak("status ubezpieczonego");
            if (txtTypSkladki.Text.Trim().Length == 0)
                return Brak("typ składki");
            if (txtObowPlatnik.Text.Trim().Length == 0)
                return Brak("obowiązek płatnika");
            if (txtObowUbezp.Text.Trim().Length == 0)
                return Brak("obowiązek ubezpieczonego");
            kpslsklzus.statusUb = txtStatusUb.Text.Trim()[0];
            kpslsklzus.typSkladki = txtTypSkladki.Text.Trim();
            kpslsklzus.dataZmiany = dtpDataZmiany.Value.Date;
            kpslsklzus.obowPlatnik = txtObowPlatnik.Text.Trim()[0];
            kpslsklzus.obowUbezp = txtObowUbezp.Text.Trim()[0];
            return true;
        }
    }
}
