namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Uporządkowanie osób na wydrukach.
    /// </summary>
    public enum UporzadkowanieOsobEnum
    {
        Alfabetycznie,
        NrEwid
    }
}
