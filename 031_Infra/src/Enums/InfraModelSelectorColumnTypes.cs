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
        GridTemplateColumn
    }
}
