/*
 * Serves calendar data for the XKP module. A day's nominal hours and the calendars valid in a
 * period are read with parameterized SQL through the DostepBd connection kept from construction,
 * while the yearly norm object comes from KPKalenNorRok without that connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infra.Bazy;
using Infra.Typy;
using System.Data;
using Infra.Pracownicy.DostepDoDanych;
using Infra.GarmeTor.XKPSlowniki;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.GarmeTor.XKP.Kalendarze.DostepDoDanych {
    /// <summary>
    /// Klasa odpowiedzialna za pobranie danych zwiazanych z kalendarzami
    /// </summary>
    public class DaneKalendarze : IDaneKalendarze {
        private DostepBd baza;

        /// <summary>
        /// Konstruktor przyjmujacy polaczenie do bazy danych
        /// </summary>
        /// <param name="baza">Polaczenie do bazy danych</param>
        public DaneKalendarze(DostepBd baza) {
            this.baza = baza;
        }

        public KPKalenNorRok DajObiektKPKalenNorRok(int rok, int nrKal) {
            // The calendar number is passed first, the reverse of this method's own parameter
            // order.
            return KPKalenNorRok.DajObiekt(nrKal, rok);
        }

        public WymiarCzasuHMS DajGodzNomZKPKalenDaty(DateTime dataDD, int nrKal) {

            string zapytanie =
@"SELECT	GodzNom
FROM	KPKalenDaty
WHERE	NrKal = @0
	AND	DataDD = @1";

            DataTable dt = baza.PolDajDT_DA(zapytanie, nrKal, DbType.Int32, 4, dataDD, DbType.DateTime, 4);
            WymiarCzasuHMS wymiarCzasu = new WymiarCzasuHMS(0, 0, 0);
            // Only exactly one matching row is read; none or several rows leave the zero duration.
            // GodzNom is converted from its decimal hours-minutes form.
            if (dt.Rows.Count == 1) wymiarCzasu = WymiarCzasuHMS.FromInfraSqlHM((decimal)dt.Rows[0][0]);
            return wymiarCzasu;
        }

        public SymbolOpis[] DajKalendarze(PrzedzialCzasu okresCzasu) {

            string zapytanie =
@"SELECT	NrKal, NazwaSkr
FROM	KPSlKalen
WHERE	(OdDnia IS NULL 
		OR	(@0 <= OdDnia AND OdDnia <= @1))
	AND	(DoDnia IS NULL
		OR (@0 <= DoDnia AND DoDnia <= @1))
		
select * from kpslkalen";

            // Both bounds are read through Value, so the period must have them set. A calendar
            // qualifies when each of OdDnia and DoDnia is either empty or inside the period.
            DataTable dt = baza.PolDajDT_DA(zapytanie, okresCzasu.DataOd.Value, DbType.DateTime, 4, 
                okresCzasu.DataDo.Value, DbType.DateTime, 4);

            var kal = new List<SymbolOpis>();
            foreach (DataRow dr in dt.Rows) {
                SymbolOpis symbolOpis = new SymbolOpis(dr[0].ToString(), (string)dr[1]);
                kal.Add(symbolOpis);
            }

            return kal.ToArray();
        }

        
    }
}
