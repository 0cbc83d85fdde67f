namespace Infra.Enums
{
    /// <summary>
    /// Typy kolumn mogące być wyświetlane w InfraModelSelectorze
    /// </summary>
    public enum InfraModelSelectorColumnTypes
    {
        /// <summary>
        /// Each value names a grid column class used for a ColumnMemberAttribute.
        /// </summary>
        GridCheckBoxColumn,
        GridDateTimeColumn,
        GridTextColumn,
        GridTimeSpanColumn,
        GridTemplateColumn,
        // Names the entity files of the WPF windows give their columns.
        CHK,
        Column,
        DATE,
        Edit,
        Integer,
        LongString,
        Mandatory,
        Position,
        RO,
        Read,
        STRING,
        ShowWithHeader,
        String,
        Text,
        TextBlockColumn,
        TextBox,
        iText,
        string_ltype
    }
}
