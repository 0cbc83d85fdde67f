// Stand-in for the ComponentOne C1Report: the kinds of report sections (report header and footer, page header and footer, detail, group headers and footers).
namespace C1.Win.C1Report
{
    public enum SectionTypeEnum
    {
        Detail = 0, Header = 1, Footer = 2, PageHeader = 3, PageFooter = 4, GroupHeader1 = 5, GroupFooter1 = 6, GroupHeader2 = 7, GroupFooter2 = 8, GroupHeader3 = 9, GroupFooter3 = 10, GroupHeader4 = 11, GroupFooter4 = 12, GroupHeader = GroupHeader1, GroupFooter = GroupFooter1
    }
}
