using Infra.Enums;
using System;

namespace Infra.Attributes
{
    /// <summary>
    /// Atrybut pozwala określic właściwości dla kolumny
    /// używany przy obsłudze typu InfraModelSelector
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ColumnMemberAttribute : Attribute
    {
        /// <param name="GridColumnClass">Typ wyświetlanej kolumny DataGridU</param>
        /// <param name="HeaderText">Nagłówek kolumny</param>
        /// <param name="ColumnIndex">Indeks kolumny</param>
        /// <param name="TextFormat">Format formaująca tekst w komórce</param>
        /// <param name="DataTemplate">Templejt dla komórki</param>
        public ColumnMemberAttribute(InfraModelSelectorColumnTypes GridColumnClass, string HeaderText, int ColumnIndex, string TextFormat = "", string DataTemplate = "")
        {
            // Empty TextFormat and DataTemplate are the defaults when not given.
            this.TextFormat = TextFormat;
            this.HeaderText = HeaderText;
            // ColumnIndex sets where the column goes among the grid's columns.
            this.ColumnIndex = ColumnIndex;
            this.DataTemplate = DataTemplate;
            this.GridColumnClass = GridColumnClass;
        }
        /// <param name="general">Kolumna ogólna: bez własnego nagłówka i miejsca</param>
        public ColumnMemberAttribute(InfraModelSelectorColumnTypes GridColumnClass, bool general)
            : this(GridColumnClass, "", 0)
        {
            this.General = general;
        }
        public bool General { get; set; }
        public InfraModelSelectorColumnTypes GridColumnClass { get; set; }
        public string TextFormat { get; set; }
        public string HeaderText { get; set; }
        public string DataTemplate { get; set; }
        public int ColumnIndex { get; set; }
    }
}
