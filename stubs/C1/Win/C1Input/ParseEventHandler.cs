// Stand-in for the ComponentOne C1Input: handler of Parsing and Parsed.
namespace C1.Win.C1Input
{
    public delegate void ParseEventHandler(object sender, ParseEventArgs e);
}
