// Stand-in for the ComponentOne control: C1DateEdit.
using System;
using System.Windows.Forms;

namespace C1.Win.C1Input
{
    public class C1DateEdit : C1DropDownControl
    {
    }
}
