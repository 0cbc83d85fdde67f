// Stand-in for the ComponentOne C1List: a data column of a combo's list, bound to a field of its data source.
namespace C1.Win.C1List
{
    public class C1DataColumn
    {
        private string caption;

        public C1DataColumn() { }

        public C1DataColumn(string caption, string dataField)
        {
            this.caption = caption;
            DataField = dataField;
        }

        public string DataField { get; set; } = "";

        public string Caption
        {
            get { return caption ?? DataField; }
            set { caption = value; }
        }

        public string NumberFormat { get; set; } = "";

        public override string ToString() => Caption;
    }
}
