using System;

namespace Infra.KP.Techniczne
{
    /// <summary>Mnemonik wybrany w oknie PopWstawMnemonik do wstawienia w wyrażenie wagi algorytmu.</summary>
    public class MnemonikEventArgs : EventArgs
    {
        public string Mnemonik { get; private set; }

        public MnemonikEventArgs(string mnemonik)
        {
            Mnemonik = mnemonik;
        }
    }
}
