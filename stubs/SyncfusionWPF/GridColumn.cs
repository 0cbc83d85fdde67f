// Stand-in for Syncfusion's grid columns (GridColumn, GridTextColumn, GridCheckBoxColumn, GridHyperlinkColumn):
// DataGrid columns bound by MappingName, headed by HeaderText, read-only unless AllowEditing, hidden by IsHidden.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;

namespace Syncfusion.UI.Xaml.Grid
{
    public class GridColumn : DataGridTextColumn
    {
        public static readonly DependencyProperty MappingNameProperty = DependencyProperty.Register(nameof(MappingName), typeof(string), typeof(GridColumn),
            new PropertyMetadata(null, (d, e) => ((GridColumn)d).Binding = new Binding((string)e.NewValue)));
        public static readonly DependencyProperty HeaderTextProperty = DependencyProperty.Register(nameof(HeaderText), typeof(string), typeof(GridColumn),
            new PropertyMetadata(null, (d, e) => ((GridColumn)d).Header = e.NewValue));
        public static readonly DependencyProperty AllowEditingProperty = DependencyProperty.Register(nameof(AllowEditing), typeof(bool), typeof(GridColumn),
            new PropertyMetadata(false, (d, e) => ((GridColumn)d).IsReadOnly = !(bool)e.NewValue));
        public static readonly DependencyProperty IsHiddenProperty = DependencyProperty.Register(nameof(IsHidden), typeof(bool), typeof(GridColumn),
            new PropertyMetadata(false, (d, e) => ((GridColumn)d).Visibility = (bool)e.NewValue ? Visibility.Collapsed : Visibility.Visible));

        public GridColumn() { IsReadOnly = true; }

        public string MappingName { get => (string)GetValue(MappingNameProperty); set => SetValue(MappingNameProperty, value); }
        public string HeaderText { get => (string)GetValue(HeaderTextProperty); set => SetValue(HeaderTextProperty, value); }
        public bool AllowEditing { get => (bool)GetValue(AllowEditingProperty); set => SetValue(AllowEditingProperty, value); }
        /// <summary>
        /// The stub only stores this value and nothing filters on it, whereas in Syncfusion it
        /// decides whether the column offers filtering.
        /// </summary>
        public bool AllowFiltering { get; set; } = true;
        public bool IsHidden { get => (bool)GetValue(IsHiddenProperty); set => SetValue(IsHiddenProperty, value); }
    }

    public class GridTextColumn : GridColumn { }

    public class GridCheckBoxColumn : GridColumn
    {
        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            var pole = new CheckBox { IsEnabled = false, HorizontalAlignment = HorizontalAlignment.Center };
            pole.SetBinding(CheckBox.IsCheckedProperty, new Binding(MappingName));
            return pole;
        }

        protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
        {
            var pole = new CheckBox { HorizontalAlignment = HorizontalAlignment.Center };
            pole.SetBinding(CheckBox.IsCheckedProperty, new Binding(MappingName) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            return pole;
        }
    }

    /// <summary>A link in each cell; clicking it raises the grid's CurrentCellRequestNavigate for that cell.</summary>
    public class GridHyperlinkColumn : GridColumn
    {
        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            var link = new Hyperlink();
            link.Inlines.Add(new Run());
            BindingOperations.SetBinding((Run)link.Inlines.FirstInline, Run.TextProperty, new Binding(MappingName) { Mode = BindingMode.OneWay });
            link.Click += (s, e) => (DataGridOwner as SfDataGrid)?.Nawiguj(cell);
            return new TextBlock(link);
        }
    }
}
