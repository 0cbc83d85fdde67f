using System;

namespace Infra.Formy
{
    /// <summary>Zmienił się tekst (klucz) w kontrolce słownikowej.</summary>
    public delegate void TextChange(object sender, EventArgs args);
}
