/*
 * Moves a person's payroll components from one payroll list to another list in the same period,
 * register and month, all inside one database transaction. The move is refused when the source
 * list has a bank-transfer block or when the target list is closed. Otherwise the person gets an
 * entry on the target list if they lack one. Each component is deleted from the source, renumbered
 * and re-added on the target, and linked benefit records are pointed at the new list. Register
 * totals of both lists are then recalculated through KPLPRejestr_Osoba before the commit.
 */
using System;
using Infra.Formy;
using Infra.Komunikaty;
using Infra.Przetwarzanie;
using Infra.Testy;
using Infra.Typy;
using Infra.GarmeTor.Wspolne;

namespace Infra.KP.ListaPlac
{
	public partial class CntrlListaPlac
	{
        /// <summary>
        /// Moves all of the person's components, or only the one whose idPozycjiLP matches
        /// wybranySkladnik when that is given. nrListyDocelowej is only a list number, and the rest
        /// of the target's key comes from listaPlacOsoby, whose nullable key fields must all be set
        /// for the .Value reads.
        /// </summary>
        public void KPWyplatyPrzeniesSkladniki(Dziedzinowa.KPWyplatyOsoby listaPlacOsoby, int nrListyDocelowej, Dziedzinowa.KPWyplatySkladniki wybranySkladnik = null)
        {
            bool czyWlasciwaIstnieje;
            Infra.KP.Dziedzinowa.KPWyplatyOsoby wlasciwaListaPlacOsoby;

            // The transfer block is consulted only when the person has a component with code "X3P"
            // on the source list.
            if (Dziedzinowa.KPWyplatySkladniki.CzyIstnieje(listaPlacOsoby.okresO.Value, listaPlacOsoby.rejestrLP.Value,
                listaPlacOsoby.rokObrach.Value, listaPlacOsoby.mcObrach.Value, listaPlacOsoby.nrListy.Value, listaPlacOsoby.nrEwid.Value, listaPlacOsoby.nrUmowyWyplaty, "X3P") == true)
            {
                int czyDopuszczonyDoHB, czyZablokowanyDoHB, czyZablokowanyNaPrzelewy;

                Dziedzinowa.KPWyplatyPrzelewy.DajInformacjeOPrzelewachDlaListy(listaPlacOsoby.okresO.Value, listaPlacOsoby.rejestrLP.Value,
                    new RokMiesiac(listaPlacOsoby.rokObrach.Value, listaPlacOsoby.mcObrach.Value), listaPlacOsoby.nrListy.Value, out czyDopuszczonyDoHB, out czyZablokowanyDoHB, out czyZablokowanyNaPrzelewy);
                // Only the HB block count decides here, and a positive count stops the move before
                // anything is written.
                if (czyZablokowanyDoHB > 0) throw new InvalidOperationException("Nie można przenieść osoby która posiada przelew a lista jest dopuszczona do HB");
            }

            // The target is checked with the source's period, register and month, so only its list
            // number differs.
            if (Infra.KP.Dziedzinowa.KPWyplatyRejestr.DajCzyListaZamknieta(listaPlacOsoby.okresO.Value, listaPlacOsoby.rejestrLP.Value, 
                new RokMiesiac(listaPlacOsoby.rokObrach.Value, listaPlacOsoby.mcObrach.Value), nrListyDocelowej))
                throw new ArgumentException("Lista płac docelowa jest zamknięta");

            // Checked before the transaction because the target entry is added below only when it
            // does not exist yet.
            czyWlasciwaIstnieje = Dziedzinowa.KPWyplatyOsoby.CzyIstnieje(
                listaPlacOsoby.okresO, listaPlacOsoby.rejestrLP, listaPlacOsoby.rokObrach,
                listaPlacOsoby.mcObrach, nrListyDocelowej, listaPlacOsoby.nrEwid, listaPlacOsoby.nrUmowyWyplaty, listaPlacOsoby.typUmowy);

            // Copies every attribute of the source entry except the list number, which becomes the
            // target, and the name, operator and timestamp, which are taken fresh.
            wlasciwaListaPlacOsoby = new Infra.KP.Dziedzinowa.KPWyplatyOsoby(listaPlacOsoby.okresO, listaPlacOsoby.rejestrLP, listaPlacOsoby.rokObrach,
                listaPlacOsoby.mcObrach, nrListyDocelowej, listaPlacOsoby.nrEwid, listaPlacOsoby.nrUmowyWyplaty,
                listaPlacOsoby.typUmowy, listaPlacOsoby.podsDodat, listaPlacOsoby.miejsceWypl, listaPlacOsoby.zaklad, listaPlacOsoby.komorka, listaPlacOsoby.nrDefSO,
                listaPlacOsoby.lpPozSO, listaPlacOsoby.etap, listaPlacOsoby.nzMiejsceWypl, GarmeTor.XKP.XKOP.DajStringNazwiskoImiona("XKP", listaPlacOsoby.nrEwid.Value), upr.Login, DateTime.Now);

            // usunięcie tam, gdzie jest i dodanie do zadanej listy
            using (ITransakcjaBD transakcjaBD = IoC.DajObiekt<ITransakcjaBD>())
            {
                // An existing target entry is left as it is, so the copied attributes do not
                // overwrite it.
                if (czyWlasciwaIstnieje == false)
                    wlasciwaListaPlacOsoby.Dopisz();
                // przenosimy skladniki
                foreach (System.Data.DataRow row in Dziedzinowa.KPWyplatySkladniki.DajWierszeOkresRejestrRokMiesNrEwidNrListyTypUmowyNrUmowu(
                    listaPlacOsoby.okresO.Value, listaPlacOsoby.rejestrLP.Value, listaPlacOsoby.rokObrach.Value,
                    listaPlacOsoby.mcObrach.Value, listaPlacOsoby.nrEwid.Value, listaPlacOsoby.nrListy.Value, listaPlacOsoby.typUmowy.Value, listaPlacOsoby.nrUmowyWyplaty).Rows)
                {
                    // czyta c_KP_wyplatySkladniki i przenosi do wlasciwaListaPlac
                    var sklCzyt = Dziedzinowa.KPWyplatySkladniki.DataRow2KPWyplatySkladniki(row);
                    if (wybranySkladnik != null)
                    {
                        // Compares against the source position id before it is replaced below, and
                        // components that are not selected stay on the source list.
                        if (sklCzyt.idPozycjiLP != wybranySkladnik.idPozycjiLP)
                            continue;
                    }

                    // The component is deleted under its old key before its list number changes,
                    // then written as a new row.
                    sklCzyt.Usun();
                    sklCzyt.nrListy = wlasciwaListaPlacOsoby.nrListy; // bo ma się się znaleźć na pozycji w bieżącej liście wypłaty
                    sklCzyt.oper = upr.Login; // bo ten mod
                    sklCzyt.dataCzas = DateTime.Now; // bo teraz przenosiny 

                    // The new position is the current maximum on the target list plus one, e.g. a
                    // maximum of 12 gives 13, and it is recomputed for each moved component.
                    sklCzyt.idPozycjiLP = Dziedzinowa.KPWyplatySkladniki.DajMaxIdPozycjiLP(wlasciwaListaPlacOsoby.okresO.Value, wlasciwaListaPlacOsoby.rejestrLP.Value,
                        wlasciwaListaPlacOsoby.rokObrach.Value, wlasciwaListaPlacOsoby.mcObrach.Value, wlasciwaListaPlacOsoby.nrListy.Value) + 1;
                    sklCzyt.Dopisz();

                    GarmeTor.XSlSkPl typSkl = GarmeTor.XSlSkPl.DajObiekt(sklCzyt.kodSkPl);
                    // Dictionary type 'Z', compared case-insensitively, marks a benefit component
                    // whose record keeps its list number in nrListyZas.
                    if (System.Char.ToUpper(typSkl.sySlowSkPl) == 'Z')
                    {
                        Dziedzinowa.KPZasChor dzieZas = Dziedzinowa.KPZasChor.DajObiekt(sklCzyt.typUmowy, sklCzyt.nrEwid, sklCzyt.nrZasilku);
                        // A component without a matching benefit record is still moved; only the
                        // record update is skipped.
                        if (dzieZas != null)
                        {
                            dzieZas.nrListyZas = wlasciwaListaPlacOsoby.nrListy.Value;
                            dzieZas.Modyfikuj();
                        }
                    }
                    else if (System.Char.ToUpper(typSkl.sySlowSkPl) == 'A' && typSkl.typSkPl.StartsWith("C", StringComparison.CurrentCultureIgnoreCase))
                    {
                        // Type 'A' with a code starting with "C" updates the absence list number
                        // instead, and any other type touches no benefit record.
                        Dziedzinowa.KPZasChor dzieZas = Dziedzinowa.KPZasChor.DajObiekt(sklCzyt.typUmowy, sklCzyt.nrEwid, sklCzyt.nrZasilku);
                        if (dzieZas != null)
                        {
                            dzieZas.nrListyAbs = wlasciwaListaPlacOsoby.nrListy.Value;
                            dzieZas.Modyfikuj();
                        }
                    }
                }

                // The registers of both the source and the target list are recalculated, the target's
                // also when the person's entry there was just added.
                KPLPRejestr_Osoba(listaPlacOsoby.rejestrLP.Value, new RokMiesiac(listaPlacOsoby.rokObrach.Value, listaPlacOsoby.mcObrach.Value)
                    , listaPlacOsoby.nrListy.Value, listaPlacOsoby.nrEwid.Value, listaPlacOsoby.nrUmowyWyplaty);
                KPLPRejestr_Osoba(wlasciwaListaPlacOsoby.rejestrLP.Value, new RokMiesiac(wlasciwaListaPlacOsoby.rokObrach.Value, wlasciwaListaPlacOsoby.mcObrach.Value)
                    , wlasciwaListaPlacOsoby.nrListy.Value, wlasciwaListaPlacOsoby.nrEwid.Value, wlasciwaListaPlacOsoby.nrUmowyWyplaty);
                // Reached only when every step above finished without an exception.
                transakcjaBD.ZatwierdzPrzyDispose();
            }
        }
	}
}
