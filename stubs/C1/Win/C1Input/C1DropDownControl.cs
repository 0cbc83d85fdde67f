// Stand-in for the ComponentOne control: C1DropDownControl.
using System;
using System.Windows.Forms;

namespace C1.Win.C1Input
{
    public class C1DropDownControl : C1TextBox
    {
    }
}
