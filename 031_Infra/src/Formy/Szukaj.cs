using System;

namespace Infra.Formy
{
    /// <summary>Kliknięto przycisk szukania kontrolki słownikowej (wybór wartości ze słownika).</summary>
    public delegate void Szukaj(object sender, EventArgs args);
}
