// Stand-in for the ComponentOne control: C1TextBox, a text box holding a typed Value.
using System;
using System.Windows.Forms;

namespace C1.Win.C1Input
{
    public class C1TextBox : TextBox
    {
    }
}
