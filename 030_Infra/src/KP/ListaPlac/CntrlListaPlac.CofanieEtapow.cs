/*
 * Rolls a payroll list back by one step, picking the step from the list's state: first the
 * hand-off to FK, then closing, then the stage found on its components and transfers, and last
 * removal of the whole list. KPLPRejestr_Cofnij asks the operator to confirm with a Yes/No box. On
 * Yes it makes every change for that step inside one ITransakcjaBD taken from Testy.IoC, appends a
 * KPWyplatyRaport entry with upr.Login, and calls ZatwierdzPrzyDispose. Stage rollbacks run person
 * by person: the list's people are loaded into a DSKPLpRejestr and each matching row goes to a
 * KPLPEtap*_Wycofaj helper. The helpers shown here roll back that person's components through
 * KPWyplatySkladniki and then call KPLPRejestr_Osoba with the same keys, in a transaction of their
 * own opened while the caller's is still open.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor.XKP.Dziedzinowa;
using Infra.KP.Dziedzinowa;
using Infra.Formy.Jednostkowe;
using Infra.KP.ListaPlac.Rejestr;
using Infra.Narzedzia;
using Infra.Formy;
namespace Infra.KP.ListaPlac
{
    public partial class CntrlListaPlac
    {
        /// <summary>Cofa etap w Liście Płac LpRejestr</summary>
        public void KPLPRejestr_Cofnij(char rejestr, Infra.Typy.RokMiesiac rokMiesiac, int nrListy)
        {
            // okresO comes from the company's current period and is passed to the register,
            // transfer and person lookups below, so only lists in that period are handled.
            int okresO = Infra.GarmeTor.CntrlXOkresy.okresFirmy.okresO;
            // The dataPrzekazFK and dataZamkniecia of this record decide whether one of the two
            // early branches runs before any stage is looked at.
            KPWyplatyRejestr kpWyplatyRejestr = KPWyplatyRejestr.DajObiekt(okresO, rejestr, (int)rokMiesiac.Rok, (int)rokMiesiac.Miesiac, nrListy);
            // jesli lista jest wyslana, cofnab dataprzekazFK

            if (kpWyplatyRejestr.dataPrzekazFK.HasValue)
            {
                // The year is padded to four digits and the month to two, so month 3 is shown as
                // 03.
                if (MessageBox.Show(string.Format(
                        "Czy na pewno ustawić atrybut listy {0:0000}/{1:00}/{2} na: nie przekazano do FK?",
                        rokMiesiac.Rok, rokMiesiac.Miesiac, nrListy),
                        "Cofanie etapu", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
                // Dodaje rekord do wyplaty_raport na temat tego działania        
                using (Infra.GarmeTor.Wspolne.ITransakcjaBD transakcja = Testy.IoC.DajObiekt<Infra.GarmeTor.Wspolne.ITransakcjaBD>())
                {

                    // The hand-off date and its operator are cleared together, and Modyfikuj
                    // writes them inside the transaction, together with the report entry below.
                    kpWyplatyRejestr.dataPrzekazFK = null;
                    kpWyplatyRejestr.operPrzekazFK = string.Empty;
                    kpWyplatyRejestr.Modyfikuj();

                    // Audit entry for the rollback: both timestamps come from DateTime.Now and the
                    // operator is upr.Login; the other branches write the same entry with their
                    // own text.
                    new KPWyplatyRaport(
                       (char?)rejestr,
                        (int)rokMiesiac.Rok,
                        (int)rokMiesiac.Miesiac,
                        nrListy,
                        DateTime.Now,
                        0,
                        "Wycofany etap: przekazanie do FK",
                        0,
                        0,
                        upr.Login,
                        DateTime.Now).Dopisz();
                    // Called last, after every write of this step and just before the using block
                    // disposes the transaction; the same pattern closes every branch.
                    transakcja.ZatwierdzPrzyDispose();
                }
                // Returns even when the list is also closed, so a list that was both handed off
                // and closed needs a second call to be reopened.
                return;
            }
            // Reached only when the list has not been handed to FK.
            if (kpWyplatyRejestr.dataZamkniecia.HasValue)
            {
                if (MessageBox.Show(string.Format(
                        "Czy otworzyć ponownie listę płac {0:0000}/{1:00}/{2}?",
                        rokMiesiac.Rok, rokMiesiac.Miesiac, nrListy),
                        "Cofanie etapu", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
                // Dodaje rekord do wyplaty_raport na temat tego działania   
                using (Infra.GarmeTor.Wspolne.ITransakcjaBD transakcja = Testy.IoC.DajObiekt<Infra.GarmeTor.Wspolne.ITransakcjaBD>())
                {
                    // KPPodatekListaOtworz runs first, inside the same transaction, before the
                    // closing date and operator are cleared.
                    KPPodatekListaOtworz(rejestr, rokMiesiac, nrListy);
                    kpWyplatyRejestr.dataZamkniecia = null;
                    kpWyplatyRejestr.operZamyka = string.Empty;
                    kpWyplatyRejestr.Modyfikuj();
                    new KPWyplatyRaport(
                       (char?)rejestr,
                        (int)rokMiesiac.Rok,
                        (int)rokMiesiac.Miesiac,
                        nrListy,
                        DateTime.Now,
                        0,
                        "Lista ponowanie otwarta",
                        0,
                        0,
                        upr.Login,
                        DateTime.Now).Dopisz();
                    transakcja.ZatwierdzPrzyDispose();
                }
                // A reopened list keeps its stage; rolling back calculations needs another call.
                return;
            }
            int etap;
            // The list-level stage is the highest stage among its components, returned as text. An
            // empty or non-numeric value counts as 0, which leads to the branch that deletes the
            // list; "35", for example, gives 35 and the branch for stages above 30.
            if (!int.TryParse(DajMaksymalnyEtapKPWyplatySkladniki(rejestr, rokMiesiac, nrListy), out etap))
                etap = 0;

            int IloscPrzelewow;
            int przelewow;
            int przelewowZlec;
            // Returns three counts for the list through out parameters; only przelewow and
            // przelewowZlec are read below.
            KPWyplatyPrzelewy.DajInformacjeOPrzelewachDlaListy(okresO, rejestr, rokMiesiac, nrListy, out IloscPrzelewow, out przelewow, out przelewowZlec);
            // Any transfer recorded for the list forces stage 41 whatever the components say. A
            // component maximum of 20 with 2 transfers still takes the 41 branch.
            if (przelewow > 0)
            {
                etap = 41;
            }
            if (etap == 41)
            {
                // When przelewowZlec is above zero the method stops with a warning and changes
                // nothing.
                if(przelewowZlec > 0)
                {
                    MessageBox.Show("Przelewy zostały zrealizowane. Wycofanie etapu nie jest możliwe.", "Cofanie etapu", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return;

                }
                if (MessageBox.Show("Kwoty przelewów z listy płac zostały udostępnione do programu bankowego. Możeszy wycofać obliczone przelewy, jeśli nie zostały zrealizowane. Czy kontynuować?",
                    "Cofanie etapu", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
                DSKPLpRejestr dsKPLpRejestr = new DSKPLpRejestr();
                // Fills the data set with the people on the list; every branch below loads it the
                // same way, with the flag set to true.
                Infra.KP.Dziedzinowa.KPWyplatyOsoby.DajWszystkoDlaRejestru(okresO, rejestr, rokMiesiac, nrListy, true, dsKPLpRejestr);
                using (Infra.GarmeTor.Wspolne.ITransakcjaBD transakcja = Testy.IoC.DajObiekt<Infra.GarmeTor.Wspolne.ITransakcjaBD>())
                {
                    // Each row whose own stage parses to 40 or more is rolled back at the 41
                    // level; rows below 40 or with non-numeric stages are skipped. The loop reuses
                    // etap as its out variable.
                    foreach (DSKPLpRejestr.KPWyplatyOsobyRow row in dsKPLpRejestr.KPWyplatyOsoby)
                    {
                        if (int.TryParse(row.Etap, out etap) && etap >= 40)
                        {
                            KPLPEtap41_Wycofaj(Infra.KP.Dziedzinowa.KPWyplatyOsoby.DataRow2KPWyplatyOsoby(row));
                        }
                    }
                    // Dodaje rekord do wyplaty_raport na temat tego działania   
                    new KPWyplatyRaport(
                        (char?)rejestr,
                        (int)rokMiesiac.Rok,
                        (int)rokMiesiac.Miesiac,
                        nrListy,
                        DateTime.Now,
                        0,
                        "Wycofany etap: dopuszczenie przelewów do HB",
                        0,
                        0,
                        upr.Login,
                        DateTime.Now).Dopisz();
                    transakcja.ZatwierdzPrzyDispose();
                }
                // Needed because the loop overwrote etap with the last row's stage and the
                // separate if below would test that value: a last row at 40 would also run the
                // stage-40 rollback.
                return;
            }
            // Starts the else-if chain, of which exactly one branch runs, chosen by the list
            // stage: 40; any other value above 30; 20 to 30; 11 to 19; 10; 1 to 9; or 0. A
            // negative stage matches none, and the method ends without a prompt.
            if (etap == 40)
            {
                if (MessageBox.Show("Operacja usunie wszystkie wyliczone kwoty przelewów dla listy płac. Czy kontynuować?",
                    "Cofanie etapu", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                DSKPLpRejestr dsKPLpRejestr = new DSKPLpRejestr();
                Infra.KP.Dziedzinowa.KPWyplatyOsoby.DajWszystkoDlaRejestru(okresO, rejestr, rokMiesiac, nrListy, true, dsKPLpRejestr);
                using (Infra.GarmeTor.Wspolne.ITransakcjaBD transakcja = Testy.IoC.DajObiekt<Infra.GarmeTor.Wspolne.ITransakcjaBD>())
                {
                    foreach (DSKPLpRejestr.KPWyplatyOsobyRow row in dsKPLpRejestr.KPWyplatyOsoby)
                    {
                        if (int.TryParse(row.Etap, out etap) && etap >= 40)
                        {
                            // Rows at 40 or above are rolled back; a list-level 40 comes only from
                            // components, since any transfer would have forced 41.
                            KPLPEtap40_Wycofaj(Infra.KP.Dziedzinowa.KPWyplatyOsoby.DataRow2KPWyplatyOsoby(row));
                        }
                    }
                    // Dodaje rekord do wyplaty_raport na temat tego działania    
                    new KPWyplatyRaport(
                        (char?)rejestr,
                        (int)rokMiesiac.Rok,
                        (int)rokMiesiac.Miesiac,
                        nrListy,
                        DateTime.Now,
                        0,
                        "Wycofany etap: przelewy",
                        0,
                        0,
                        upr.Login,
                        DateTime.Now).Dopisz();
                    transakcja.ZatwierdzPrzyDispose();
                }
            }
            else if (etap > 30)
            {
                if (MessageBox.Show("Operacja przywróci wyniki wynikające z algorytmów wyliczenia. Wykonać?",
                    "Cofanie etapu", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
                DSKPLpRejestr dsKPLpRejestr = new DSKPLpRejestr();
                Infra.KP.Dziedzinowa.KPWyplatyOsoby.DajWszystkoDlaRejestru(okresO, rejestr, rokMiesiac, nrListy, true, dsKPLpRejestr);
                using (Infra.GarmeTor.Wspolne.ITransakcjaBD transakcja = Testy.IoC.DajObiekt<Infra.GarmeTor.Wspolne.ITransakcjaBD>())
                {
                    foreach (DSKPLpRejestr.KPWyplatyOsobyRow row in dsKPLpRejestr.KPWyplatyOsoby)
                    {
                        // The row test here is above 30, so rows still at 40 or higher are also
                        // rolled back with KPLPEtap3x_Wycofaj.
                        if (int.TryParse(row.Etap, out etap) && etap > 30)
                        {
                            KPLPEtap3x_Wycofaj(Infra.KP.Dziedzinowa.KPWyplatyOsoby.DataRow2KPWyplatyOsoby(row));
                        }
                    }
                    // Dodaje rekord do wyplaty_raport na temat tego działania   
                    new KPWyplatyRaport(
                        (char?)rejestr,
                        (int)rokMiesiac.Rok,
                        (int)rokMiesiac.Miesiac,
                        nrListy,
                        DateTime.Now,
                        0,
                        "Wycofany etap 3x",
                        0,
                        0,
                        upr.Login,
                        DateTime.Now).Dopisz();
                    transakcja.ZatwierdzPrzyDispose();
                }
            }
            else if (etap >= 20)
            {
                if (MessageBox.Show("Operacja wycofa wyniki automatycznych obliczeń. Wykonać?",
                    "Cofanie etapu", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
                DSKPLpRejestr dsKPLpRejestr = new DSKPLpRejestr();
                Infra.KP.Dziedzinowa.KPWyplatyOsoby.DajWszystkoDlaRejestru(okresO, rejestr, rokMiesiac, nrListy, true, dsKPLpRejestr);
                using (Infra.GarmeTor.Wspolne.ITransakcjaBD transakcja = Testy.IoC.DajObiekt<Infra.GarmeTor.Wspolne.ITransakcjaBD>())
                {
                    foreach (DSKPLpRejestr.KPWyplatyOsobyRow row in dsKPLpRejestr.KPWyplatyOsoby)
                    {
                        // Rows at 20 or above, later stages included, go to KPLPEtap2x_Wycofaj;
                        // rows below 20 keep their data.
                        if (int.TryParse(row.Etap, out etap) && etap >= 20)
                        {
                            KPLPEtap2x_Wycofaj(Infra.KP.Dziedzinowa.KPWyplatyOsoby.DataRow2KPWyplatyOsoby(row));
                        }
                    }
                    // Dodaje rekord do wyplaty_raport na temat tego działania    
                    new KPWyplatyRaport(
                        (char?)rejestr,
                        (int)rokMiesiac.Rok,
                        (int)rokMiesiac.Miesiac,
                        nrListy,
                        DateTime.Now,
                        0,
                        "Wycofany etap obliczeń",
                        0,
                        0,
                        upr.Login,
                        DateTime.Now).Dopisz();
                    transakcja.ZatwierdzPrzyDispose();
                }
            }
            else if (etap > 10)
            {
                if (MessageBox.Show("Operacja wycofa etap importu. Wykonać?",
                    "Cofanie etapu", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
                DSKPLpRejestr dsKPLpRejestr = new DSKPLpRejestr();
                Infra.KP.Dziedzinowa.KPWyplatyOsoby.DajWszystkoDlaRejestru(okresO, rejestr, rokMiesiac, nrListy, true, dsKPLpRejestr);
                using (Infra.GarmeTor.Wspolne.ITransakcjaBD transakcja = Testy.IoC.DajObiekt<Infra.GarmeTor.Wspolne.ITransakcjaBD>())
                {
                    foreach (DSKPLpRejestr.KPWyplatyOsobyRow row in dsKPLpRejestr.KPWyplatyOsoby)
                    {
                        // Rows above 10 are rolled back while rows exactly at 10 stay, which
                        // separates this branch from the generation rollback below.
                        if (int.TryParse(row.Etap, out etap) && etap > 10)
                        {
                            KPLPEtap1x_Wycofaj(Infra.KP.Dziedzinowa.KPWyplatyOsoby.DataRow2KPWyplatyOsoby(row));
                        }
                    }
                    // Dodaje rekord do wyplaty_raport na temat tego działania    
                    new KPWyplatyRaport(
                        (char?)rejestr,
                        (int)rokMiesiac.Rok,
                        (int)rokMiesiac.Miesiac,
                        nrListy,
                        DateTime.Now,
                        0,
                        "Wycofany etap importu",
                        0,
                        0,
                        upr.Login,
                        DateTime.Now).Dopisz();
                    transakcja.ZatwierdzPrzyDispose();
                }
            }
            else if (etap == 10)
            {
                if (MessageBox.Show("Operacja wycofa etap generowania. Wykonać?",
                        "Cofanie etapu", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
                DSKPLpRejestr dsKPLpRejestr = new DSKPLpRejestr();
                Infra.KP.Dziedzinowa.KPWyplatyOsoby.DajWszystkoDlaRejestru(okresO, rejestr, rokMiesiac, nrListy, true, dsKPLpRejestr);
                // Wycofanie etapu pozyczek
                if (KPParGlob.DajObiekt(0, "ProgPS").tekstParam == "T")
                {
                    // The loan rollback runs only when the global parameter ProgPS has text "T".
                    // It is called before the transaction below is opened and takes only year,
                    // month and list number, without the period or register.
                    KPLPEtap10_pozyczkiWycofajWszystko(rokMiesiac.Rok, rokMiesiac.Miesiac, nrListy);
                }
                using (Infra.GarmeTor.Wspolne.ITransakcjaBD transakcja = Testy.IoC.DajObiekt<Infra.GarmeTor.Wspolne.ITransakcjaBD>())
                {
                    foreach (DSKPLpRejestr.KPWyplatyOsobyRow row in dsKPLpRejestr.KPWyplatyOsoby)
                    {
                        // Only rows exactly at stage 10 are rolled back here.
                        if (int.TryParse(row.Etap, out etap) && etap == 10)
                        {
                            KPLPEtap10_Wycofaj(Infra.KP.Dziedzinowa.KPWyplatyOsoby.DataRow2KPWyplatyOsoby(row));
                        }
                    }
                    // Dodaje rekord do wyplaty_raport na temat tego działania   
                    new KPWyplatyRaport(
                        (char?)rejestr,
                        (int)rokMiesiac.Rok,
                        (int)rokMiesiac.Miesiac,
                        nrListy,
                        DateTime.Now,
                        0,
                        "Wycofany etap generowania",
                        0,
                        0,
                        upr.Login,
                        DateTime.Now).Dopisz();
                    transakcja.ZatwierdzPrzyDispose();
                }
            }
            else if (etap > 0)
            {
                if (MessageBox.Show("Operacja usunie dane wprowadzone przez operatora. Wykonać?",
                    "Cofanie etapu", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
                DSKPLpRejestr dsKPLpRejestr = new DSKPLpRejestr();
                Infra.KP.Dziedzinowa.KPWyplatyOsoby.DajWszystkoDlaRejestru(okresO, rejestr, rokMiesiac, nrListy, true, dsKPLpRejestr);
                using (Infra.GarmeTor.Wspolne.ITransakcjaBD transakcja = Testy.IoC.DajObiekt<Infra.GarmeTor.Wspolne.ITransakcjaBD>())
                {
                    foreach (DSKPLpRejestr.KPWyplatyOsobyRow row in dsKPLpRejestr.KPWyplatyOsoby)
                    {
                        // Rows with any positive stage are rolled back through KPLPEtap0x_Wycofaj;
                        // rows at 0 or with non-numeric stages are left as they are.
                        if (int.TryParse(row.Etap, out etap) && etap > 0)
                        {
                            KPLPEtap0x_Wycofaj(Infra.KP.Dziedzinowa.KPWyplatyOsoby.DataRow2KPWyplatyOsoby(row));
                        }
                    }
                    // Dodaje rekord do wyplaty_raport na temat tego działania    
                    new KPWyplatyRaport(
                        (char?)rejestr,
                        (int)rokMiesiac.Rok,
                        (int)rokMiesiac.Miesiac,
                        nrListy,
                        DateTime.Now,
                        0,
                        "Wycofane dane wprowadzone przez operatora",
                        0,
                        0,
                        upr.Login,
                        DateTime.Now).Dopisz();
                    transakcja.ZatwierdzPrzyDispose();
                }
            }
            else if (etap == 0)
            {
                // At stage 0 the whole list is removed; the person count changes only the wording
                // of the prompt and whether people and components are deleted first.
                DSKPLpRejestr dsKPLpRejestr = new DSKPLpRejestr();
                Infra.KP.Dziedzinowa.KPWyplatyOsoby.DajWszystkoDlaRejestru(okresO, rejestr, rokMiesiac, nrListy, true, dsKPLpRejestr);
                if (dsKPLpRejestr.KPWyplatyOsoby.Count == 0)
                {
                    if (MessageBox.Show(string.Format(
                        "Czy usunąć listę o numerze {0:0000}/{1:00}/{2} z rejestru {3}?",
                        rokMiesiac.Rok, rokMiesiac.Miesiac, nrListy, rejestr),
                        "Cofanie etapu", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                    {
                        return;
                    }
                }
                else
                {
                    if (MessageBox.Show(string.Format(
                        "Lista zawiera składniki. Czy usunąć listę o numerze {0:0000}/{1:00}/{2} z rejestru {3}?",
                        rokMiesiac.Rok, rokMiesiac.Miesiac, nrListy, rejestr),
                        "Cofanie etapu", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                    {
                        return;
                    }
                }
                using (Infra.GarmeTor.Wspolne.ITransakcjaBD transakcja = Testy.IoC.DajObiekt<Infra.GarmeTor.Wspolne.ITransakcjaBD>())
                {
                    if (dsKPLpRejestr.KPWyplatyOsoby.Count != 0)
                    {
                        // Components are deleted before people, and both before the register entry
                        // is removed by Usun, all inside one transaction.
                        KPWyplatySkladniki.UsunWszystkieSkladnikiListyPlac(okresO, rejestr, rokMiesiac, nrListy);
                        Infra.KP.Dziedzinowa.KPWyplatyOsoby.UsunWszystkieOsobyListyPlac(okresO, rejestr, rokMiesiac, nrListy);
                    }
                    // Runs even when the list has no people, removing the register entry itself.
                    kpWyplatyRejestr.Usun();
                    // Dodaje rekord do wyplaty_raport na temat tego działania   
                    new KPWyplatyRaport(
                        (char?)rejestr,
                        (int)rokMiesiac.Rok,
                        (int)rokMiesiac.Miesiac,
                        nrListy,
                        DateTime.Now,
                        0,
                        "Lista usunięta z rejestru",
                        0,
                        0,
                        upr.Login,
                        DateTime.Now).Dopisz(); ;
                    transakcja.ZatwierdzPrzyDispose();
                }
            }
        }

        /// <summary>
        /// Rolls back one person's operator-entered data with WycofajEtapListyPlac0x, then calls
        /// KPLPRejestr_Osoba with the same register, period, list, person number and contract.
        /// Every nullable key is read with .Value, so a person row missing any of them throws
        /// InvalidOperationException at the first call, before anything is written.
        /// </summary>
        private void KPLPEtap0x_Wycofaj(KPWyplatyOsoby kPWyplatyOsoby)
        {
            using (Infra.GarmeTor.Wspolne.ITransakcjaBD transakcja = Testy.IoC.DajObiekt<Infra.GarmeTor.Wspolne.ITransakcjaBD>())
            {
                KPWyplatySkladniki.WycofajEtapListyPlac0x(kPWyplatyOsoby.okresO.Value, kPWyplatyOsoby.rejestrLP.Value, new Infra.Typy.RokMiesiac(kPWyplatyOsoby.rokObrach.Value, kPWyplatyOsoby.mcObrach.Value), kPWyplatyOsoby.nrListy.Value, kPWyplatyOsoby.nrEwid.Value, kPWyplatyOsoby.nrUmowyWyplaty);
                KPLPRejestr_Osoba(kPWyplatyOsoby.rejestrLP.Value, new Infra.Typy.RokMiesiac(kPWyplatyOsoby.rokObrach.Value, kPWyplatyOsoby.mcObrach.Value), kPWyplatyOsoby.nrListy.Value, kPWyplatyOsoby.nrEwid.Value, kPWyplatyOsoby.nrUmowyWyplaty);
                transakcja.ZatwierdzPrzyDispose();
            }
        }

        /// <summary>
        /// Rolls back one person's generation stage. For register 'C' it first clears wskWyplaty on
        /// the linked KPUCRachunki, found through the person's stage "10" component and its
        /// nrDokumZrodlo, and then calls WycofajEtapListyPlac10 and KPLPRejestr_Osoba.
        /// </summary>
        private void KPLPEtap10_Wycofaj(KPWyplatyOsoby kPWyplatyOsoby)
        {
            using (Infra.GarmeTor.Wspolne.ITransakcjaBD transakcja = Testy.IoC.DajObiekt<Infra.GarmeTor.Wspolne.ITransakcjaBD>())
            {
                //Jeśli list jest typu C do wyliczenia rachunku z danymi z przelewów na dokument lub rachunku jako dokument trzeba odznaczyć, ze lista
                // tego typu była już doadwana do podatków
                if (kPWyplatyOsoby.rejestrLP.Value == 'C')
                {
                    // Looks up the person's component recorded at stage "10"; when there is none,
                    // the account flag is left as it is.
                    KPWyplatySkladniki skladnik = KPWyplatySkladniki.DajObiektEtap(kPWyplatyOsoby.okresO.Value, kPWyplatyOsoby.rejestrLP.Value, kPWyplatyOsoby.rokObrach.Value, kPWyplatyOsoby.mcObrach.Value, kPWyplatyOsoby.nrListy.Value, kPWyplatyOsoby.nrEwid.Value, kPWyplatyOsoby.nrUmowyWyplaty, "10");
                    if (skladnik != null)
                    {
                        // Keyed by person number, contract type, contract number and the
                        // component's source document number. typUmowy is read only in this
                        // branch, so only 'C' persons need it set.
                        KPUCRachunki kPUCRachunki = KPUCRachunki.DajObiekt(kPWyplatyOsoby.nrEwid.Value, kPWyplatyOsoby.typUmowy.Value, kPWyplatyOsoby.nrUmowyWyplaty, skladnik.nrDokumZrodlo);
                        if (kPUCRachunki != null)
                        {
                            kPUCRachunki.wskWyplaty = false;
                            // Modyfikuj is given the account's own number and date, and both must
                            // be set or .Value throws.
                            kPUCRachunki.Modyfikuj(kPUCRachunki.nrRachunku.Value, kPUCRachunki.dataRachunku.Value);
                        }
                    }
                }
                // The account is updated first, while the stage "10" component used to find it
                // still exists, and only then is the stage rolled back.
                KPWyplatySkladniki.WycofajEtapListyPlac10(kPWyplatyOsoby.okresO.Value, kPWyplatyOsoby.rejestrLP.Value, new Infra.Typy.RokMiesiac(kPWyplatyOsoby.rokObrach.Value, kPWyplatyOsoby.mcObrach.Value), kPWyplatyOsoby.nrListy.Value, kPWyplatyOsoby.nrEwid.Value, kPWyplatyOsoby.nrUmowyWyplaty);
                KPLPRejestr_Osoba(kPWyplatyOsoby.rejestrLP.Value, new Infra.Typy.RokMiesiac(kPWyplatyOsoby.rokObrach.Value, kPWyplatyOsoby.mcObrach.Value), kPWyplatyOsoby.nrListy.Value, kPWyplatyOsoby.nrEwid.Value, kPWyplatyOsoby.nrUmowyWyplaty);
                transakcja.ZatwierdzPrzyDispose();
            }
        }

        /// <summary>
        /// Rolls back one person's import stage with WycofajEtapListyPlac1x and then calls
        /// KPLPRejestr_Osoba for the same keys, in a transaction opened while the caller's is still
        /// open.
        /// </summary>
        private void KPLPEtap1x_Wycofaj(KPWyplatyOsoby kPWyplatyOsoby)
        {
            using (Infra.GarmeTor.Wspolne.ITransakcjaBD transakcja = Testy.IoC.DajObiekt<Infra.GarmeTor.Wspolne.ITransakcjaBD>())
            {
                KPWyplatySkladniki.WycofajEtapListyPlac1x(kPWyplatyOsoby.okresO.Value, kPWyplatyOsoby.rejestrLP.Value, new Infra.Typy.RokMiesiac(kPWyplatyOsoby.rokObrach.Value, kPWyplatyOsoby.mcObrach.Value), kPWyplatyOsoby.nrListy.Value, kPWyplatyOsoby.nrEwid.Value, kPWyplatyOsoby.nrUmowyWyplaty);
                KPLPRejestr_Osoba(kPWyplatyOsoby.rejestrLP.Value, new Infra.Typy.RokMiesiac(kPWyplatyOsoby.rokObrach.Value, kPWyplatyOsoby.mcObrach.Value), kPWyplatyOsoby.nrListy.Value, kPWyplatyOsoby.nrEwid.Value, kPWyplatyOsoby.nrUmowyWyplaty);
                transakcja.ZatwierdzPrzyDispose();
            }
        }
    }
}
