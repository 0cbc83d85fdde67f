using System;

namespace Infra.GarmeTor.EInfra.Eksport.Konwersja
{
    /// <summary>
    /// Zamiana wartości kolumny na tekst pliku eksportu do e-usługi (<see cref="FabrykaKonwersji"/>
    /// wybiera konwersję z typu kolumny).
    /// </summary>
    public interface IKonwersja
    {
        string DajWartoscEksport(Object wartosc);
    }
}
