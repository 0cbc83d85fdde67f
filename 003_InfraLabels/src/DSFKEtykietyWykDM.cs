using System.Data;

namespace Infra.Labels
{
    public partial class DSFKEtykietyWykDM
    {
        public partial class GrupyDataTable
        {
            /// <summary>
            /// Wypełnia listę grup etykiet grupami, do których należą już funkcje etykiet (symbol i tekst
            /// grupy są tym samym symbolem), w porządku symboli.
            /// </summary>
            public void FillGrupy()
            {
                Clear();
                // DajGrupyEtykiet loads the groups into a GrupyEtykiet table of the set it fills and
                // keys it by group.
                DataSet grupy = FKEtykietyFunkcjeWyk.DajGrupyEtykiet(new LabelFunctionsDataSet());
                foreach (DataRow w in grupy.Tables["GrupyEtykiet"].Rows)
                {
                    if (w.IsNull(0))
                        continue;
                    string symbol = w[0].ToString().Trim();
                    if (symbol.Length > 0 && FindBySymbol(symbol) == null)
                        AddGrupyRow(symbol, symbol);
                }
            }
        }
    }
}
