namespace Infra.NFK.Pisma
{
    /// <summary>
    /// Pismo wykonane z dokumentu (tabela FKDokPismaWyk), do którego generuje się znaczniki pisma;
    /// wołający podają go do CntrlKalkulatorOdsetek.GenerujZnacznikiXKTH (albo null, gdy pismo nie powstaje z dokumentu).
    /// </summary>
    public class FKDokPismaWyk
    {
    }
}
