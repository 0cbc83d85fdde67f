namespace SyvaTia
{
    /// <summary>
    /// Wzorce bieżącej kategorii i typu z pełnym zestawem operacji i wyborem (okno niezależne od
    /// wywołującego, widoczne na pasku zadań, o ile nie pokazano go modalnie).
    /// </summary>
    public class WzorceWszystkieFrm : WzorceFrm
    {
        public WzorceWszystkieFrm(WzorceCntrl cntrl)
            : base(cntrl)
        {
            Text = "Wzorce dokumentów - wszystkie";
        }
    }
}
