using System;

namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Klucz osoby w kartotece osobowej (XKOP): symbol słownika i numer ewidencyjny.
    /// </summary>
    public interface IKluczXKOP
    {
        String SySlow { get; set; }
        Int32 NrEwid { get; set; }
    }
}
