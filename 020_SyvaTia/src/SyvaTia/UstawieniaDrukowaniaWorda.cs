namespace SyvaTia
{
    /// <summary>
    /// Ustawienia wydruku dokumentu: drukarka (pusta nazwa to drukarka domyślna) i liczba egzemplarzy.
    /// </summary>
    public class UstawieniaDrukowaniaWorda
    {
        public string Printer { get; set; } = "";

        public int NumCopies { get; set; } = 1;
    }
}
