// Stand-in for the ComponentOne C1Chart: the X or Y values of a data series: bound to a field of the chart's data
// source (DataField), or given by the code.
using System.Collections.Generic;

namespace C1.Win.C1Chart
{
    public class ChartDataArray
    {
        private readonly ChartDataSeries series;
        private readonly List<object> values = new List<object>();
        private string dataField;

        internal ChartDataArray(ChartDataSeries series)
        {
            this.series = series;
        }

        /// <summary>The field of the data source giving the values (null: values given by the code).</summary>
        public string DataField
        {
            get { return dataField; }
            set { dataField = value; series?.Changed(); }
        }

        internal List<object> Values => series == null || string.IsNullOrEmpty(dataField) ? values : series.BoundValues(dataField);

        public int Length => Values.Count;

        public object this[int index]
        {
            get { return Values[index]; }
            set { if (string.IsNullOrEmpty(dataField)) { values[index] = value; series?.Changed(); } }
        }

        public void Add(object value)
        {
            values.Add(value);
            series?.Changed();
        }

        public void Clear()
        {
            values.Clear();
            series?.Changed();
        }

        public void CopyDataIn(System.Array data)
        {
            values.Clear();
            foreach (object o in data) values.Add(o);
            series?.Changed();
        }
    }
}
