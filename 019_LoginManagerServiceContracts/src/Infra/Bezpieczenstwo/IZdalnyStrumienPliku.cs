/*
 * Contract pairing a file name with a call that opens its contents as a disposable Stream.
 */
namespace Infra.Bezpieczenstwo
{
    using System;
    using System.IO;

    public interface IZdalnyStrumienPliku : IDisposable
    {
        string DajNazwePliku();
        Stream OtworzStrumien();
    }
}
