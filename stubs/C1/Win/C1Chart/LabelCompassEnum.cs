// Stand-in for the ComponentOne C1Chart: on which side of its point a chart label sits.
namespace C1.Win.C1Chart
{
    public enum LabelCompassEnum
    {
        North, NorthEast, East, SouthEast, South, SouthWest, West, NorthWest, Auto, Radial, RadialText, Orthogonal
    }
}
