// Stand-in for Syncfusion.Data's ICollectionViewAdv as SfDataGrid.View gives it: the grid's items as records
// (Records), its grouping (GroupDescriptions) and, when grouped, the shown elements of the top-level group.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;

namespace Syncfusion.Data
{
    public class CollectionViewAdv
    {
        readonly ItemCollection elementy;
        public CollectionViewAdv(ItemCollection items) { elementy = items; }

        public List<RecordEntry> Records => elementy.Cast<object>().Select(o => new RecordEntry(o)).ToList();

        public ObservableCollection<GroupDescription> GroupDescriptions => elementy.GroupDescriptions;

        public Group TopLevelGroup => new Group(elementy);
    }

    public class NodeEntry
    {
        public virtual bool IsRecords => false;
    }

    public class RecordEntry : NodeEntry
    {
        public RecordEntry(object data) { Data = data; }
        public object Data { get; }
        public override bool IsRecords => true;
    }

    /// <summary>A group caption followed by its records, as a grouped grid shows them.</summary>
    public class Group : NodeEntry
    {
        readonly ItemCollection elementy;
        public Group(ItemCollection items) { elementy = items; }

        public List<NodeEntry> DisplayElements
        {
            get
            {
                var wynik = new List<NodeEntry>();
                if (elementy.Groups == null) { wynik.AddRange(elementy.Cast<object>().Select(o => new RecordEntry(o))); return wynik; }
                foreach (CollectionViewGroup g in elementy.Groups)
                {
                    wynik.Add(new Group(null));
                    wynik.AddRange(g.Items.Select(o => new RecordEntry(o)));
                }
                return wynik;
            }
        }
    }
}
