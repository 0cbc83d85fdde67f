/*
 * Declares two classes, each with one private integer field and an empty constructor.
 */
namespace XOkresy
{
    class TestClass
    {
        int jakiśIdentążźć;
        public TestClass()
        {
        }
    }

    class TestKlasa2
    {
        int jakiśIdentążźć;
        public TestKlasa2()
        {
        }
    }
}
