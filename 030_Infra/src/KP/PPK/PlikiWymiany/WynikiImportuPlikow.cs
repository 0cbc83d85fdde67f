/*
 * Plain data holder for the result of a file import: a completion flag, two int arrays of NrEwid
 * values and a string array of messages.
 */
namespace Infra.KP.PPK.PlikiWymiany
{
    public class WynikiImportuPlikow
    {
        public bool CzyZakonczonoBezBledu { get; set; }

        public int[] NrEwidWczytaneOsoby { get; set; }

        public int[] NrEwidNiewczytaneOsoby { get; set; }

        public string[] BledyIUwagi { get; set; }
    }
}
