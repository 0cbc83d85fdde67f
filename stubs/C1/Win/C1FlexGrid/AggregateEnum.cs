// Stand-in for the ComponentOne C1FlexGrid: the aggregate of a subtotal row.
namespace C1.Win.C1FlexGrid
{
    public enum AggregateEnum
    {
        None, Clear, Sum, Percent, Count, Average, Max, Min, Std, Var, StdPop, VarPop
    }
}
