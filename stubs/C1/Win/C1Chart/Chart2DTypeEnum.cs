// Stand-in for the ComponentOne C1Chart: the kind of chart of a chart group (the stand-in draws bars, lines and pies).
namespace C1.Win.C1Chart
{
    public enum Chart2DTypeEnum
    {
        XYPlot, Bar, Pie, Area, HiLo, HiLoOpenClose, Candle, Polar, Radar, Step, Bubble, Gantt
    }
}
