using System.Windows.Forms;

namespace Infra.GarmeTor.XKP
{
    /// <summary>
    /// Kontroler okna wybranej osoby (CtrlOknoWybranaOsobaXKOP): kontekst wyboru, wybrana osoba i
    /// wczytanie jej danych.
    /// </summary>
    public interface ICtrlOknoWybranaOsobaXKOP
    {
        IWyborOsobKontekst WyborOsobKontekst { get; }
        IWywolaniaOkienKolekcja WywolaniaOkienWyborOsob { get; set; }
        IWybranaOsobaXKOP WybranaOsoba { get; }
        bool WczytanieDanychWybranejOsobyDataSet();
    }
}
