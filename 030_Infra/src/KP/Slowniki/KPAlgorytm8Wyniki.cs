namespace Infra.KP.Slowniki
{
    /// <summary>
    /// Plain result holder with no validation. Each base has a counted ("Zaliczone") and an
    /// all-months ("Wszystkie") variant, and the caller sets each one separately.
    /// </summary>
    public class KPAlgorytm8Wyniki
    {
        public decimal PodstawaNettoZaliczone { get; set; } //podstawa netto zliczona
        public decimal PodstawaZUSPozaChorZaliczone { get; set; } //Podstawa z ZUS, bez chorobowych
        public int IleMcyZaliczone { get; set; }
        public decimal PodstawaNettoWszystkie { get; set; } //podstawa netto zliczona
        public decimal PodstawaZUSPozaChorWszystkie { get; set; } //Podstawa z ZUS, bez chorobowych
        public int IleMcyWszystkie { get; set; }
        public Infra.Typy.RokMiesiac RokMcPierwszejPodstawy { get; set; }
        /// <summary>
        /// Whole-number percentage; nothing here limits its range.
        /// </summary>
        public int ProcZas { get; set; }
        public bool NastapilaZmianaEtatu { get; set; }
    }
}
