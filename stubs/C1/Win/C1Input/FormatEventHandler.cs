// Stand-in for the ComponentOne C1Input: handler of Formatting.
namespace C1.Win.C1Input
{
    public delegate void FormatEventHandler(object sender, FormatEventArgs e);
}
