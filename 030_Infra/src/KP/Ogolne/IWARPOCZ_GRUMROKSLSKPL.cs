namespace Infra.KP.Ogolne
{
    /// <summary>
    /// Warunki początkowe okna edycji (grupa umów, rok, symbol składnika płacowego), które wypełnia okno
    /// WARPOCZ_GRUMROKSLSKPL; ObiektPrawidlowoWypelniony mówi, czy operator je zatwierdził.
    /// </summary>
    public interface IWARPOCZ_GRUMROKSLSKPL
    {
        bool ObiektPrawidlowoWypelniony { get; set; }
        char SymbolTypUmowy { get; }
        char SymbolGrupaUmow { get; set; }
        int Rok { get; set; }
        string SymbolAbsencji { get; set; }
    }
}
