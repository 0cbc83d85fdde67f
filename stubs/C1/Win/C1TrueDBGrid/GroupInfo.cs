// Stand-in for the ComponentOne C1TrueDBGrid: how the group rows of a grouped column look (expanded or not, header text).
namespace C1.Win.C1TrueDBGrid
{
    public class GroupInfo
    {
        /// <summary>Whether the groups start expanded or collapsed.</summary>
        public OutlineModeEnum OutlineMode { get; set; } = OutlineModeEnum.StartCollapsed;

        /// <summary>Text of the group row; "{0}" stands for the group's value. Empty or "Custom" shows the value alone
        /// (the GroupText event may change it either way).</summary>
        public string HeaderText { get; set; } = "";
    }
}
