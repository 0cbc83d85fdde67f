// Stand-in for the ComponentOne control: C1NumericEdit.
using System;
using System.Windows.Forms;

namespace C1.Win.C1Input
{
    public class C1NumericEdit : C1DropDownControl
    {
    }
}
