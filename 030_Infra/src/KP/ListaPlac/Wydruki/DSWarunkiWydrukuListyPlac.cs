namespace Infra.KP.ListaPlac.Wydruki
{
    public partial class DSWarunkiWydrukuListyPlac
    {
        public partial class XSOModelDataTable
        {
            /// <summary>
            /// Dodanie wiersza segmentu bez kolumny wyliczanej ExprOpisSegmentu (jak FrmWydrukWarunki dodaje
            /// wiersz "Ostatni segment"); generator Mono podaje w AddXSOModelRow także kolumnę wyliczaną.
            /// </summary>
            public XSOModelRow AddXSOModelRow(int NrDef, int OkresO, int NrSegm, string Kategoria, string SySlowSegm, int Czerwony, int Niebieski, int Zielony, string Oper, System.DateTime DataCzas, string NzSlowSegm)
            {
                XSOModelRow row = NewXSOModelRow();
                row.ItemArray = new object[] { NrDef, OkresO, NrSegm, Kategoria, SySlowSegm, Czerwony, Niebieski, Zielony, Oper, DataCzas, NzSlowSegm, null };
                Rows.Add(row);
                return row;
            }
        }
    }
}
