using System.Data;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Wykaz grup mediów instalacyjnych (telefon, faks, e-mail, ...) do przeglądu i wyboru
    /// (CntrlXMediaInstal); tabelę wypełnia instalacja, więc okno jej nie edytuje.
    /// </summary>
    public class FrmXMediaInstal : FrmWykazSlownika<XMediaInstal>
    {
        private readonly CntrlXMediaInstal cntrl;

        public FrmXMediaInstal(Uprawnienia upr, CntrlXMediaInstal cntrl)
            : base(upr, "Grupy mediów", "XMediaInstal", "GrMedia")
        {
            this.cntrl = cntrl;
            Kolumny("GrMedia|Grupa", "NaGrMedia|Nazwa", "NaSkrMed|Skrót", "TypMedia|Typ", "Opis|Opis");
            UkryjEdycje();
        }

        /// <summary>Przegląd grup (bez wyboru).</summary>
        internal void Prezentacja()
        {
            ShowInTaskbar = false;
        }

        protected override DataSet Wczytaj(DataSet ds)
        {
            DSXMediaInstal dane = ds as DSXMediaInstal ?? new DSXMediaInstal();
            cntrl.GetData(dane);
            return dane;
        }

        protected override XMediaInstal DajObiekt(DataRow wiersz) { return XMediaInstal.DajObiekt(wiersz["GrMedia"].ToString()); }
        protected override object[] Klucz(XMediaInstal ent) { return new object[] { ent.grMedia }; }
    }
}
