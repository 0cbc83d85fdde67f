namespace Infra.KP.PPK
{
    public partial class DSPPK
    {
        public partial class PracDoAkcjiZbiorczejDataTable
        {
            /// <summary>
            /// Dodanie wiersza osoby bez kolumny wyboru CustWybor (wybór zaznacza dopiero okno listy osób, domyślnie
            /// false), jak CntrlPPK.DajPracownikowDoPPK dodaje wiersze; generator Mono podaje w
            /// AddPracDoAkcjiZbiorczejRow wszystkie kolumny.
            /// </summary>
            public PracDoAkcjiZbiorczejRow AddPracDoAkcjiZbiorczejRow(int NrEwid, string NazwiskoImie, System.DateTime DataUrodz, int Wiek, string StatusXKOP, int StazDoPPK, string StazDoPPKOpis, string StatusPPK, bool CzyPlaciSkladkiZUS, bool CzyMusiPrzystapic, bool CzyPowinienPrzystapic, bool CzyMozePrzystapic, bool CzyStatusPPKOkreslony, System.DateTime DataOtrzymaniaUprawnienDoPPK, System.DateTime DataWymaganegoZgloszenia, bool CzyUprawnionyDoPPK, string CustGrupaPrac, int CustGrupaPracSort)
            {
                return AddPracDoAkcjiZbiorczejRow(NrEwid, NazwiskoImie, DataUrodz, Wiek, StatusXKOP, StazDoPPK, StazDoPPKOpis, StatusPPK, CzyPlaciSkladkiZUS, CzyMusiPrzystapic, CzyPowinienPrzystapic, CzyMozePrzystapic, CzyStatusPPKOkreslony, DataOtrzymaniaUprawnienDoPPK, DataWymaganegoZgloszenia, CzyUprawnionyDoPPK, CustGrupaPrac, CustGrupaPracSort, false);
            }
        }
    }
}
