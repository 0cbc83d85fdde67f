/*
 * Lists banks with their city and passes add, change and delete to the controller. The bank number
 * read from a row is the only key used to find the bank again.
 */
using System.Data;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor.FrmkXSlBank
{
    /// <summary>Wykaz banków z miastem (CntrlXSlBank).</summary>
    public class FrmXSlBank : FrmWykazSlownika<XSlBank>
    {
        private readonly CntrlXSlBank cntrl;

        public FrmXSlBank(Uprawnienia upr, CntrlXSlBank cntrl)
            : base(upr, "Słownik banków", "XSlBank", "NrBanku")
        {
            this.cntrl = cntrl;
            Kolumny("NrBanku|Numer banku", "SyKraj|Kraj", "NazwaSkr|Nazwa skrócona", "NzBank1|Nazwa", "KodSwift|SWIFT",
                "KodPoczt|Kod pocztowy", "NMiasta|Miasto", "Ulica|Ulica", "NrDomu|Nr domu");
        }

        /// <summary>
        /// If the dataset is missing or of another type, a new DSXSlBank replaces it before the
        /// controller fills it; no period is involved.
        /// </summary>
        protected override DataSet Wczytaj(DataSet ds) { return cntrl.GetData(ds as DSXSlBank ?? new DSXSlBank()); }
        /// <summary>
        /// The number is read as text, so leading characters are kept exactly as stored.
        /// </summary>
        protected override XSlBank DajObiekt(DataRow wiersz) { return cntrl.DajObiekt(wiersz["NrBanku"].ToString()); }
        protected override object[] Klucz(XSlBank ent) { return new object[] { ent.nrBanku }; }
        protected override XSlBank Dopisz() { return cntrl.Dodaj(this); }
        protected override XSlBank Zmien(XSlBank ent) { return cntrl.Modyfikuj(ent, this); }
        protected override void Usun(XSlBank ent) { cntrl.Usun(ent); }
    }
}
