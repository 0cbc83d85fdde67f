using System.Data;

namespace Infra.Licencje
{
    /// <summary>
    /// Licencje firm na systemy: lista licencji pogrupowana po firmach (FrmNLicencje), dopisanie, zmiana
    /// i usunięcie licencji. Okno pokazuje i zmienia to, co zapisano w tabeli Licencje.
    /// </summary>
    public class CntrlLicencje
    {
        /// <summary>
        /// Handed to every window this controller opens.
        /// </summary>
        private readonly Infra.Bezpieczenstwo.Uprawnienia upr;

        public CntrlLicencje(Infra.Bezpieczenstwo.Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>
        /// Metoda statyczna zwracajaca uchwyt do nowej instacji klasy.
        /// </summary>
        public static CntrlLicencje DajUchwyt(Infra.Bezpieczenstwo.Uprawnienia upr)
        {
            return new CntrlLicencje(upr);
        }

        /// <summary>
        /// Okno listy licencji, modalne.
        /// </summary>
        public void PokazSlownik()
        {
            PokazSlownik(true);
        }

        /// <summary>
        /// Okno listy licencji, modalne albo nie.
        /// </summary>
        public void PokazSlownik(bool modal)
        {
            FrmNLicencje frm = new FrmNLicencje(upr, this);
            if (modal)
                frm.ShowDialog();
            else
                frm.Show();
        }

        /// <summary>
        /// Dodaj and Modyfikuj only open the edit window; DodajInt, ModyfikujInt and Usun do the
        /// database writes.
        /// </summary>
        internal Licencje Dodaj()
        {
            return new FrmLicencjeDM(upr, this).Dodaj();
        }

        internal Licencje Modyfikuj(Licencje ent)
        {
            return new FrmLicencjeDM(upr, this).Modyfikuj(ent);
        }

        internal void DodajInt(Licencje ent)
        {
            ent.Dopisz();
        }

        internal void ModyfikujInt(Licencje ent)
        {
            ent.Modyfikuj();
        }

        internal void Usun(Licencje ent)
        {
            ent.Usun();
        }

        /// <summary>
        /// Licencje z nazwami firm i systemów (data 1753 - bez daty - jako null).
        /// </summary>
        internal DSNLicencje GetData(DSNLicencje ds)
        {
            ds.Licencje.Clear();
            return Licencje.DajWszystkoPrezentacja(ds) as DSNLicencje;
        }

        /// <summary>
        /// Licencje jednej firmy z kodami systemów.
        /// </summary>
        internal DataTable DajLicencje(int firma)
        {
            return Licencje.DajLicencjeDalFirmy(firma);
        }
    }
}
