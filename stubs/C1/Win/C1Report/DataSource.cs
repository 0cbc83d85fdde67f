// Stand-in for the ComponentOne C1Report: where a report takes its records: a list the code gives (Recordset:
// DataTable, DataView, BindingSource, any IList or IListSource), or a table of a DataSet (DataObject with
// RecordSource as the table name), filtered and sorted as given.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace C1.Win.C1Report
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DataSource
    {
        /// <summary>The records of the report.</summary>
        public object Recordset { get; set; }

        /// <summary>A DataSet (or other source) whose RecordSource table gives the records when Recordset is not set.</summary>
        public object DataObject { get; set; }

        public string RecordSource { get; set; } = "";
        public string ConnectionString { get; set; } = "";
        public string Filter { get; set; } = "";
        public int MaxRecords { get; set; }

        /// <summary>The list of records to render.</summary>
        internal IList GetList()
        {
            object src = Recordset;
            if (src == null && DataObject != null)
            {
                var ds = DataObject as DataSet;
                if (ds != null)
                    src = !string.IsNullOrEmpty(RecordSource) && ds.Tables.Contains(RecordSource) ? ds.Tables[RecordSource] : (ds.Tables.Count > 0 ? ds.Tables[0] : null);
                else src = DataObject;
            }
            if (src == null) return new List<object>();
            // A BindingSource on a relation of another BindingSource lists the related rows of that one's current record
            // (Mono's BindingSource does not follow the parent's position).
            var related = src as BindingSource;
            var parent = related?.DataSource as BindingSource;
            var current = parent?.Current as DataRowView;
            if (current != null && current.DataView.Table.ChildRelations.Contains(related.DataMember))
                return current.CreateChildView(related.DataMember);
            var table = src as DataTable;
            if (table != null)
            {
                var view = new DataView(table);
                if (!string.IsNullOrEmpty(Filter)) view.RowFilter = Filter;
                return view;
            }
            var ls = src as IListSource;
            if (ls != null && !(src is BindingSource)) return ls.GetList();
            return src as IList ?? new List<object>();
        }

        internal PropertyDescriptorCollection GetProperties(IList list)
        {
            var typed = list as ITypedList;
            if (typed != null) return typed.GetItemProperties(null);
            if (list.Count > 0 && list[0] != null) return TypeDescriptor.GetProperties(list[0]);
            return new PropertyDescriptorCollection(new PropertyDescriptor[0]);
        }

        public override string ToString() => "";
    }
}
