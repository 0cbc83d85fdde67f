using System.ComponentModel;
using System.Data;

namespace Infra.GarmeTor.XKP.Ogolne
{
    /// <summary>
    /// Dane okna <see cref="ManageListContentForm"/>: lista źródłowa (SOURCE) i docelowa (TARGET)
    /// powiązane relacją SOURCE_TARGET po symbolu. Kolumna _symbolintarget wiersza źródłowego mówi,
    /// czy jego symbol jest już na liście docelowej (filtr "not _symbolintarget" ukrywa takie wiersze).
    /// </summary>
    public partial class LISTCONTENTDataSet : IListContentDataSet
    {
        private const string NazwaRelacji = "SOURCE_TARGET";

        public DataTable refSourceTable;
        public DataTable refTargetTable;
        public string refTargetTableSymbolColumnName;

        private bool ustawione;

        public DataTable SourceTable { get { return this.refSourceTable; } }
        public DataTable TargetTable { get { return this.refTargetTable; } }
        public string TargetTableSymbolColumnName { get { return this.refTargetTableSymbolColumnName; } }

        /// <summary>
        /// Włącza śledzenie listy docelowej: po dodaniu relacji SOURCE_TARGET i przy każdym dodaniu
        /// lub usunięciu wiersza docelowego odświeża znacznik _symbolintarget wierszy źródłowych.
        /// </summary>
        public void UstawWlasciwosci()
        {
            if (this.ustawione)
                return;
            this.ustawione = true;
            this.Relations.CollectionChanged += this.Relacje_CollectionChanged;
        }

        private void Relacje_CollectionChanged(object sender, CollectionChangeEventArgs e)
        {
            DataRelation relacja = e.Element as DataRelation;
            if (e.Action != CollectionChangeAction.Add || relacja == null || relacja.RelationName != NazwaRelacji)
                return;
            relacja.ChildTable.RowChanged -= this.Docelowa_RowChanged;
            relacja.ChildTable.RowChanged += this.Docelowa_RowChanged;
            relacja.ChildTable.RowDeleted -= this.Docelowa_RowChanged;
            relacja.ChildTable.RowDeleted += this.Docelowa_RowChanged;
            foreach (DataRow zrodlowy in relacja.ParentTable.Rows)
                UstawZnacznik(zrodlowy, relacja);
        }

        private void Docelowa_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            DataRelation relacja = this.Relations[NazwaRelacji];
            if (relacja == null || relacja.ChildTable != sender)
                return;
            foreach (DataRow zrodlowy in relacja.ParentTable.Rows)
                UstawZnacznik(zrodlowy, relacja);
        }

        private static void UstawZnacznik(DataRow zrodlowy, DataRelation relacja)
        {
            if (zrodlowy.RowState == DataRowState.Deleted || zrodlowy.RowState == DataRowState.Detached)
                return;
            DataColumn znacznik = relacja.ParentTable.Columns["_symbolintarget"];
            if (znacznik == null)
                return;
            bool jest = zrodlowy.GetChildRows(relacja).Length > 0;
            if (!(zrodlowy[znacznik] is bool) || (bool)zrodlowy[znacznik] != jest)
                zrodlowy[znacznik] = jest;
        }
    }
}
