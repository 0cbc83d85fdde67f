/*
 * Plain data holder for one change: NrEwid, contract fields, DataZmiany, TypZmiany, Etat and
 * Kalendarz. Its ...Nast counterparts use nullable value types, so an absent following entry can
 * stay null.
 */
using System;

namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    public class ZmianaWarunkowZatrudnienia
    {
        public int NrEwid { get; set; }

        public char TypUmowy { get; set; }

        public string NrUmowy { get; set; }

        public char PodstDodat { get; set; }

        public DateTime DataZmiany { get; set; }

        public char TypZmiany { get; set; }

        public string Etat { get; set; }

        public short Kalendarz { get; set; }

        public string NrUmowyNast { get; set; }

        public DateTime? DataZmianyNast { get; set; }

        public char? TypZmianyNast { get; set; }

        public string EtatNast { get; set; }

        public short? KalendarzNast { get; set; }
    }
}
