/*
 * Coordinates the business steps for non-standard contracts (UC): default dates, statuses,
 * contract numbering, instalment bill schedules, and the multi-table writes for saving, modifying
 * and terminating a contract. Lookups go through UCDane, and writes go through the entities' own
 * Dopisz and Modyfikuj methods. Zapisz, Modyfikuj and ZakonczUmowe open the connection and
 * transaction on the DostepBd held by Uprawnienia, and they prepare everything they can before
 * BEGIN so that only the writes run inside the transaction. Zapisz and Modyfikuj roll back and
 * rethrow on failure. ZakonczUmowe rolls back, shows an error dialog and returns false.
 */
using System;
using System.Linq;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPUC.Ddd;
using Infra.KP.Kadry.KPUC.Logika;
using Infra.KP.Kadry.KPUC.Model;
using Infra.KP.Slowniki;
using Infra.Standardy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.Formy;
using Infra.FrameworkExtensions.StringExtensions;

namespace Infra.KP.Kadry.KPUC.Logika
{
	public class CntrlUC
	{
        Uprawnienia upr;
		UCDane baza;

		public CntrlUC(Uprawnienia u)
		{
			upr = u;
			// The UCDane shares the DostepBd of the permissions object, so its reads use the same
			// connection that the transactional writes open.
			baza = new UCDane(upr.DajDostepBd());
        }

		/// <summary>
		/// Suggests a start date: the day after the end of the person's latest contract of kind ru,
		/// for example an end on the 10th gives the 11th. If daj_max_dod returns null, the
		/// suggestion is today.
		/// </summary>
		public DateTime daj_data_roz(int nr_ewid, String ru)
		{
			DateTime data = DateTime.Now.Date;

            DateTime? wynik = baza.daj_max_dod(nr_ewid, ru);
			if (wynik != null)
				data = ((DateTime)wynik).AddDays(1);
			return data;
		}

        /// <summary>
        /// Prefers the status of the person's base contract covering p_dataod. Only if that lookup
        /// returns null is the dictionary status for p_typ and p_kod used.
        /// </summary>
        public String daj_status(int p_nrewid, DateTime p_dataod, String p_kod, Char p_typ)
        {
            String status;
            status = baza.daj_stat(p_nrewid, p_dataod);
            if (status == null)
                status = KPSlUmowy.DajObiekt(p_typ, p_kod).statusZatrud;
            return status;
        }

        /// <summary>
        /// Treats only an empty-string status as "no base contract"; any other result, including
        /// null, counts as one.
        /// </summary>
        public bool jest_etat(int p_nrewid, DateTime p_dataod)
        {
            return baza.daj_stat(p_nrewid, p_dataod) != "";
        }

        /// <summary>
        /// Keeps the caller's KodUmowy only when the covering-contract lookup returns "".
        /// </summary>
        public String UstalKodUmowyStatus(int p_nrewid, DateTime p_dataod, String KodUmowy)
        {
            String kodUmowyStatus;
            kodUmowyStatus = baza.daj_KodUmowy(p_nrewid, p_dataod);
            if (kodUmowyStatus != "")
                return kodUmowyStatus;
            else
                return KodUmowy;
        }

        /// <summary>
        /// Builds one new, unnumbered bill per instalment, or returns null when the contract has no
        /// end date. Instalment i falls ilMcyPowt*(i+1) months after the start month. A payment day
        /// above 28 means the last day of that month, so that February stays valid. For example, a
        /// start in January with ilMcyPowt 1, dzienWypl 31 and three instalments gives the last
        /// days of February, March and April. Each date is then moved by
        /// XSwieta.DajDateBezSwiatSobotNiedzielWstecz.
        /// </summary>
        KPUCRachunki[] GenerujKPUCRachunki(KPKUPiC ent)
        {
            if (ent.dataUmowyDo == GarmeTor.XKP.XKPConst.DataMinimalna)
                return null;

            String rachunekBankowy = String.Empty;
            // Every generated bill gets the same account, or String.Empty when the person has no
            // matching bank entry.
            XKOPBank bank = XKOPBank.DajObiekt_NrEwid_KodSklNull_PriorytetMin_DoDniaNull_OdDniaMax(ent.nrEwid);
            if (bank != null)
                rachunekBankowy = bank.rachunek;

            KPUCRachunki[] aRachunki = new KPUCRachunki[ent.iloscRatUC];
            for (int i = 0; i < ent.iloscRatUC; i++)
            {

                int dzienWyplaty = ent.dzienWypl;
                DateTime dataOd = ent.dataUmowyOd;
                int iMonth, iYear;
                DateTime dataDo;

                iMonth = dataOd.AddMonths((i + 1) * ent.ilMcyPowt).Month;
                iYear = dataOd.AddMonths((i + 1) * ent.ilMcyPowt).Year;

                if (dzienWyplaty > 28)
                {
                    DateTime dt = new DateTime (iYear, iMonth, 1);
                    dt = dt.AddMonths(1);
                    dataDo = dt.AddDays (-1);
                }
                else
                {
                    dataDo = new DateTime(iYear, iMonth, dzienWyplaty);
                }

                dataDo = XSwieta.DajDateBezSwiatSobotNiedzielWstecz(dataDo);

                // sprawdź czy ostatni rachunek jest większy niż data umowy
                if (dataDo < ent.dataUmowyDo
                    && i == ent.iloscRatUC - 1) {
                    // If the last instalment would fall before the contract end, it is moved to
                    // the contract end date.
                    dataDo = ent.dataUmowyDo;
                }
                

                KPUCRachunki r = new KPUCRachunki(
                    ent.nrEwid, ent.typUmowy, ent.nrUmowy, dataDo, 0, "", false, '\0'
                    , rachunekBankowy, upr.Login, DateTime.Now
                );

                aRachunki[i] = r;
            }

            return aRachunki;
        }

        /// <summary>
        /// Re-plans the bills of an existing contract and leaves already numbered ones alone. It
        /// returns null when there is no end date or no bills yet, and Modyfikuj then regenerates
        /// all bills. Bills whose nrRachunku is not 0 are counted, and the latest of their dates
        /// becomes the base for re-planning. The slots from index iPozycijeZredagowane onward are
        /// re-dated at ilMcyPowt-month steps from that base. The day is clamped to the month
        /// length, so 31 becomes 28 in a non-leap February. If iloscRatUC is smaller than the
        /// number of existing bills, the extra trailing bills are returned unchanged.
        /// </summary>
        KPUCRachunki[] ZmodyfikujKPUCRachunki(KPKUPiC ent)
        {

            if (ent.dataUmowyDo.Year < 1900)
                return null;

            KPUCRachunki[] aRach = KPUCRachunki.DajRachunkiDlaUmowy(ent.nrEwid, ent.nrUmowy, ent.typUmowy);
            if (aRach.Length == 0)
                return null;

            // pozycje zredagowane już zlikwidowane
            int iPozycijeZredagowane = 0;
            DateTime dateRecent = ent.dataUmowyOd;
            for (int i = 0; i < aRach.Length; i++)
            {
                if (aRach[i].nrRachunku != 0)
                {
                    iPozycijeZredagowane++;
                    if (((DateTime)aRach[i].dataRachunku) > (DateTime)dateRecent)
                        dateRecent = (DateTime)aRach[i].dataRachunku;
                }
            }

            // uzupełnij niezredagowane rachunki
            String rachunekBankowy = String.Empty;
            if (ent.iloscRatUC > aRach.Length)
            {
                XKOPBank bank = XKOPBank.DajObiekt_NrEwid_KodSklNull_PriorytetMin_DoDniaNull_OdDniaMax(ent.nrEwid);
                if (bank != null)
                    rachunekBankowy = bank.rachunek;
                // Array.Resize leaves the added slots null, and the loop below fills them.
                Array.Resize(ref aRach, ent.iloscRatUC);
            }
            for (int i = 0; i < ent.iloscRatUC - iPozycijeZredagowane; i++)
            {
                int iYear = dateRecent.AddMonths((i + 1) * ent.ilMcyPowt).Year;
                int iMonth = dateRecent.AddMonths((i + 1) * ent.ilMcyPowt).Month;
                int iDay = Math.Min (ent.dzienWypl, DateTime.DaysInMonth(iYear, iMonth));
                DateTime dataOd = new DateTime(iYear, iMonth, iDay);

                // sprawdź czy ostatni rachunek jest większy niż data umowy
                if (dataOd < ent.dataUmowyDo
                    && i == ent.iloscRatUC - (iPozycijeZredagowane + 1))
                {
                    dataOd = ent.dataUmowyDo;
                }

                // When the contract now has more instalments than bills exist, the array was
                // extended above and the missing bills are created here.
                if (aRach[i + iPozycijeZredagowane] == null)
                    aRach[i + iPozycijeZredagowane] = new KPUCRachunki(
                        ent.nrEwid, ent.typUmowy, ent.nrUmowy, dataOd, 0, "", false, '\0'
                        , rachunekBankowy, upr.Login, DateTime.Now
                    );
                try
                {
                    aRach[i + iPozycijeZredagowane].dataRachunku = dataOd;
                }
                catch { }
            }
            return aRach;
        }

		/// <summary>
		/// Inserts a new contract together with its 'U' history entry, its instalment bills and the
		/// extra contract data. End dates before 1900 are stored as DataMinimalna. The bills are
		/// generated before the transaction opens, and every insert either commits together or
		/// rolls back together.
		/// </summary>
		internal void Zapisz(KPKUPiC ent, KPKUPiCDaneUmowy dane)
		{
            KPKHP khp;
            KPUCRachunki[] aKPUCRachunki;

            khp = new KPKHP(ent.nrEwid, ent.typUmowy, ent.nrUmowy, ent.dataUmowyOd, 'U', ent.kodUmowy, ent.dataUmowyOd
                , ent.dataUmowyDo.Year < 1900 ? XKPConst.DataMinimalna : ent.dataUmowyDo
                , ent.dataUmowyDo.Year < 1900 ? XKPConst.DataMinimalna : ent.dataUmowyDo
                , "", "", "", "", 0, "", XKPConst.DataMinimalna, XKPConst.DataMinimalna, "", "", "", "", "", "", "", "", "", "", upr.Login, DateTime.Now);

            aKPUCRachunki = GenerujKPUCRachunki(ent);

            upr.DajDostepBd().OtworzPolaczenie();
            upr.DajDostepBd().OtworzTransakcje();

            try
            {
                ent.Dopisz();
                khp.Dopisz();
                if (aKPUCRachunki != null)
                {
                    for (int i = 0; i < aKPUCRachunki.Length; i++)
                        aKPUCRachunki[i].Dopisz();
                }

                dane.Dopisz();

                upr.DajDostepBd().ZamknijTransakcje(true);
            }
			catch (Exception ex)
			{
				upr.DajDostepBd().ZamknijTransakcje(false);
				throw ex;
			}
			finally
			{
				upr.DajDostepBd().ZamknijPolaczenie();
			}
		}

        /// <summary>
        /// Rewrites an existing contract in one transaction. The existing bill count is read before
        /// re-planning. Slots below that count are updated under their own number and date, and
        /// later slots are inserted. When re-planning returns null, zakonczone makes every
        /// regenerated bill an insert. The 'Z' history entry, if there is one, gets the new end
        /// date. The entry that starts the old contract gets the new start date and code. Each
        /// entry's previous dataZmiany is kept and passed to its Modyfikuj.
        /// </summary>
        internal void Modyfikuj(KPKUPiC ent, KPKUPiC stary, KPKUPiCDaneUmowy dane)
        {
            bool zakonczone = false;

            KPUCRachunki[] aKPUCRachunki;
            int iIstniejace = KPUCRachunki.DajRachunkiDlaUmowy(ent.nrEwid, ent.nrUmowy, ent.typUmowy).Length;
            aKPUCRachunki = ZmodyfikujKPUCRachunki(ent);

            if (aKPUCRachunki == null)
            {
                zakonczone = true;
                aKPUCRachunki = GenerujKPUCRachunki(ent);
            }

			upr.DajDostepBd().OtworzPolaczenie();
			upr.DajDostepBd().OtworzTransakcje();
			try
			{
                KPKHP khp = KPKHP.DajObiekt(ent.nrEwid, ent.typUmowy, ent.nrUmowy, "Z");

                //damy na start jak cos bedzie nullem - bedzie die nadal
                DateTime stareDataZmiany_ze_starejUmow = DateTime.Now;
		        if (khp != null)
		        {
                    stareDataZmiany_ze_starejUmow = khp.dataZmiany;
                    khp.dataZmiany = ent.dataZakoncz;
                    khp.dataZakoncz = ent.dataZakoncz;
		        }
                
                KPKHP f = KPKHP.DajObiekt(stary.nrEwid, stary.typUmowy, stary.nrUmowy, stary.dataUmowyOd);
                f.oper = upr.Login;
                f.dataCzas = DateTime.Now;
                DateTime stareDataZmiany_ze_starejPocz = f.dataZmiany;
                f.dataZmiany = ent.dataUmowyOd;
                f.kodUmowy = ent.kodUmowy;
                f.dataUmowy = ent.dataUmowyOd;

                if (khp != null)
                {
                    khp.Modyfikuj(stareDataZmiany_ze_starejUmow);
                }
                f.Modyfikuj(stareDataZmiany_ze_starejPocz); 

                // modyfikuj bieżące dane umowy
				ent.Modyfikuj(stary.typUmowy, stary.nrEwid, stary.nrUmowy);

                if (aKPUCRachunki != null)
                {
                    for (int i = 0; i < aKPUCRachunki.Length; i++)
                    {
                        if (zakonczone || i >= iIstniejace)
                            aKPUCRachunki[i].Dopisz();
                        else
                            aKPUCRachunki[i].Modyfikuj(aKPUCRachunki[i].nrRachunku.Value, aKPUCRachunki[i].dataRachunku.Value);
                    }
                }

                // If inserting the extra contract data fails, it is updated instead, so repeated
                // saves do not depend on whether the row already exists.
                try
                {
                    dane.Dopisz();
                }
                catch 
                {
                    dane.Modyfikuj();
                }

                // usunięcie wpisu o składce do daty zakończenia umowy, jeżeli umowa była bezterminowa
                if (ent.dataZakoncz.Year < 1900 && KPKUPiCUZUS.CzyIstniejeUbPodstDodatDlaUmowy(ent.typUmowy, ent.nrEwid, ent.nrUmowy, "P"))
                {
                    string podstDodat = "P";
                    KPKUPiCUZUS token = KPKUPiCUZUS.DajObiektNajmłodszyDlaUmoway(ent.typUmowy, ent.nrEwid, ent.nrUmowy, podstDodat, DateTime.Now, "");
                    if (token != null)
                    {
                        token.okresDo = null;
                        token.Modyfikuj();
                    }
                }

                upr.DajDostepBd().ZamknijTransakcje(true);
			}
			catch (Exception ex)
			{
				upr.DajDostepBd().ZamknijTransakcje(false);
				throw ex;
			}
			finally
			{
				upr.DajDostepBd().ZamknijPolaczenie();
			}
        }

        internal void Dopisz_przedm_um(String p_opis)
        {
            CntrlXSlPrzedmUC c = new CntrlXSlPrzedmUC(upr);
            c.DodajOpis(p_opis);
        }

        /// <summary>
        /// Produces the next contract number. Without any previous number the result is
        /// year*1000000+1, for example 2024 gives "2024000001". Otherwise the trailing counter
        /// taken by Right(5) is incremented and formatted as five digits, so 123 becomes "00124",
        /// and it is appended to Left(5). PadLeft then pads the result to at least ten characters
        /// with zeros.
        /// </summary>
        public String Daj_Kol_NrUm(String ParSySlow, DateTime p_data_od, int pNrEwid, String pRodzajUmowy)
        {
            String wynik;

            wynik = baza.daj_kol_nr_um(ParSySlow, p_data_od, pNrEwid, pRodzajUmowy);
            if (wynik == null)
            {
                wynik = ((decimal)p_data_od.Year * 1000000 + 1).ToString();
            }
            else
            {
                String zmienna = wynik.Right(5);
                zmienna = (decimal.Parse(zmienna) + 1).ToString("00000");
                wynik = wynik.Left(5) + zmienna;
            }


            return wynik.PadLeft(10, '0');
        }

        /// <summary>
        /// Clears the table before filling it, so rows from an earlier person do not remain.
        /// </summary>
        internal void GetData(int nrEwid, DSFrmUC ds)
        {
            UCDane baza = new UCDane(upr.DajDostepBd());
            ds.KPKUPiC.Clear();
            baza.DajWszystko(ds, nrEwid);
        }

        /// <summary>
        /// Ends a contract on dataZakonczenia. The termination code and date are set, the
        /// leave-equivalent flags are reset, and the length of service is recomputed from start to
        /// end. In one transaction the 'Z' history entry is created, copying the organisational
        /// fields of the last entry before the end date, or it is updated. The youngest base ('P')
        /// insurance record then gets okresDo set to the end date. Any failure rolls back, closes
        /// the connection, reports through an error dialog and returns false instead of throwing.
        /// </summary>
        internal bool ZakonczUmowe(KPKUPiC umowa, String kodZakonczenia, DateTime dataZakonczenia)
        {
            DostepBd baza = upr.DajDostepBd();
            KPKHP wpisZmiany = KPKHP.DajObiekt(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, "Z");

            umowa.kodZakoncz = kodZakonczenia;
            umowa.dataZakoncz = dataZakonczenia;
            umowa.skOkWyp = false;
            umowa.skOkWypPodst = "";
            umowa.oper = upr.Login;
            umowa.dataCzas = DateTime.Now;
            umowa.lLMMDD = (new WymiarCzasuLMD(umowa.dataUmowyOd, dataZakonczenia)).ToString();

            baza.OtworzPolaczenie();
            baza.OtworzTransakcje();

            try
            {
                umowa.Modyfikuj();

                // sprawdź, czy jest wpis do karty historii płac
                // jeżeli nie wpiszę wpis zmiany w karcie historii płac na data zakończenia umowy
                if (wpisZmiany == null)
                {
                    KPKHP l = KPKHP.DajObiektOstatniPrzedData(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, dataZakonczenia);
                    wpisZmiany = new KPKHP(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, dataZakonczenia, 'Z', "", DateTime.MinValue, DateTime.MinValue, dataZakonczenia
                                            , l.zaklad, l.komorka, l.stanowPr, l.sysWynagr, 0, "", DateTime.MinValue, DateTime.MinValue, kodZakonczenia, "", "", ""
                                            , l.nzZaklad, l.nzKomorka, l.nzStanowPr, l.nzSysWynagr
                                            , "", "", upr.Login, DateTime.Now);
                    wpisZmiany.Dopisz();
                }
                else
                {
                    DateTime bylaDataZmiany = wpisZmiany.dataZmiany;
                    wpisZmiany.dataZmiany = dataZakonczenia;
                    wpisZmiany.kodZwoln = kodZakonczenia;
                    wpisZmiany.oper = upr.Login;
                    wpisZmiany.dataCzas = DateTime.Now;
                    wpisZmiany.Modyfikuj(bylaDataZmiany);
                }

                // ustaw okres do dla ubezpieczeń
                string podstDodat = "P";

                if (KPKUPiCUZUS.CzyIstniejeUbPodstDodatDlaUmowy(umowa.typUmowy, umowa.nrEwid, umowa.nrUmowy, podstDodat))
                {
                    KPKUPiCUZUS gmina = KPKUPiCUZUS.DajObiektNajmłodszyDlaUmoway(umowa.typUmowy, umowa.nrEwid, umowa.nrUmowy, podstDodat, umowa.dataZakoncz, "");
                    gmina.okresDo = dataZakonczenia;
                    gmina.Modyfikuj();
                }
            }
            catch (Exception exc)
            {
                baza.ZamknijTransakcje(false);
                baza.ZamknijPolaczenie();
                OknaDialogowe.ErrorSzablon("Zamknięcie umowy nie powiodło się", "Błąd", exc);
                return false;
            }

            baza.ZamknijTransakcje(true);
            baza.ZamknijPolaczenie();

            return true;
        }
    }
}
