using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.Typy;

namespace Infra.KP.Dziedzinowa
{
    /// <summary>
    /// Wartości wyliczane z pól absencji, tak jak czytają je obliczenia ewidencji czasu pracy (CntrlHarmonogramy).
    /// </summary>
    public partial class KPAbsenc
    {
        /// <summary>Godziny robocze absencji (GodzRobocze zapisane w bazie jako gg.mm) jako liczba godzin dziesiętnie.</summary>
        public decimal? dGodz
        {
            get { return godzRobocze.HasValue ? WymiarCzasuHMS.FromInfraSqlHM(godzRobocze.Value).DecimalHM : (decimal?)null; }
        }

        /// <summary>Dni absencji: od dnia DataOd do dnia DataDo włącznie.</summary>
        public PrzedzialCzasu zakres
        {
            get { return new PrzedzialCzasu(dataOd.HasValue ? dataOd.Value.Date : (System.DateTime?)null, dataDo.HasValue ? dataDo.Value.Date : (System.DateTime?)null); }
        }
    }
}
