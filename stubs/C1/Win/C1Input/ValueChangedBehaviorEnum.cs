// Stand-in for the ComponentOne C1Input: when a numeric editor raises ValueChanged: on validation or on any change of its text.
namespace C1.Win.C1Input
{
    public enum ValueChangedBehaviorEnum
    {
        Default = 0,
        FireOnAnyChange = 1
    }
}
