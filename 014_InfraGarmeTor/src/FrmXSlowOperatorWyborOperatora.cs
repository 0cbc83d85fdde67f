using System.Data;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Operatorzy z ograniczeniami do słownika (działania, które mają ograniczone) i bez nich;
    /// Zmień otwiera reguły wybranego operatora, Usuń usuwa wszystkie jego ograniczenia.
    /// </summary>
    public class FrmXSlowOperatorWyborOperatora : FrmWykazSlownika<string>
    {
        private readonly CntrlXSlowOperator cntrl;
        private readonly string tabela, sySlow, nazwaTabeli;
        private readonly string[] dzialaniaDodatkowe;

        public FrmXSlowOperatorWyborOperatora(Uprawnienia upr, CntrlXSlowOperator cntrl, string tabela, string sySlow, string nazwaTabeli, params string[] dzialaniaDodatkowe)
            : base(upr, "Ograniczenia operatorów - " + nazwaTabeli, "XSlowOperatorUpr", "Operator")
        {
            this.cntrl = cntrl;
            this.tabela = tabela;
            this.sySlow = sySlow;
            this.nazwaTabeli = nazwaTabeli;
            this.dzialaniaDodatkowe = dzialaniaDodatkowe;
            Kolumny("Operator|Operator", "NazwaOper|Nazwa operatora", "Dopisz|Dopisz", "Zmien|Zmień", "Usun|Usuń", "Edycja|Edycja", "Wybor|Wybór");
            przyciski.BtnDopisz.Visible = false;
        }

        protected override DataSet Wczytaj(DataSet ds)
        {
            return cntrl.DajDaneOgraniczeniaOperatorow(ds as DSXSlowOperWyborOperatora ?? new DSXSlowOperWyborOperatora(), tabela, sySlow, dzialaniaDodatkowe);
        }

        protected override string DajObiekt(DataRow wiersz) { return wiersz["Operator"].ToString(); }
        protected override object[] Klucz(string ent) { return new object[] { ent }; }

        protected override string Zmien(string oper)
        {
            cntrl.DefiniowanieOgraniczenDlaOperatora(tabela, sySlow, nazwaTabeli, oper, dzialaniaDodatkowe);
            return oper;
        }

        protected override void Usun(string oper) { cntrl.UsunWszystkieOgraniczenia(tabela, sySlow, oper); }
    }
}
