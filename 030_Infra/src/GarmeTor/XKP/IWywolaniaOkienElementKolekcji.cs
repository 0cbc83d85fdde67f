namespace Infra.GarmeTor.XKP
{
    using System;

    /// <summary>
    /// Jedna pozycja kolekcji wywołań okien: identyfikator, opis w menu i obsługa kliknięcia.
    /// </summary>
    public interface IWywolaniaOkienElementKolekcji
    {
        string IDElementKolekcji { get; }
        string OPISMENUElementKolekcji { get; }
        void ObslugaZdarzenia_Click(object sender, EventArgs e);
    }
}
