/*
 * Opens the policy dictionary windows and the add and edit dialogs, deletes records stamped with
 * the current login and time, and splits a policy's premium across the calendar months it covers
 * and across the fixed-asset rows of each month. The Uprawnienia object given to the constructor
 * is shared by every operation for the permission check, the login and database access.
 * RozliczPolise rebuilds the monthly records that DajDaneRozliczniePolis later reads back.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using Infra.Zentenor.KartotekaSrodkowTrwalych;
using Infra.Zentenor.WyborRoku;

using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.GarmeTor.Wspolne;
using Infra.Standardy;
using Infra.Typy;


namespace Infra.Zentenor {
    [InfraExecutable("NAM", "Słownik polis ubezpieczeniowych")]
    public class CntrlAMPolisy {
        Uprawnienia upr;
        public CntrlAMPolisy(Uprawnienia upr) {
            this.upr = upr;
        }
        public static CntrlAMPolisy DajUchwyt(Uprawnienia upr) {
            return new CntrlAMPolisy(upr);
        }

        /// <summary>
        /// Clears the month table first, so repeated calls do not pile up rows. The period comes
        /// from the globally selected year and month, mapped through CntrlKartotekaSrTr before the
        /// query.
        /// </summary>
        internal void DajDaneRozliczniePolis(string numerPolisy, DSAMPolisy dsamPolisy1) {
            dsamPolisy1.AMNKaSTraPolisaNaMce.Clear();
            CntrlKartotekaSrTr cntrlKartotekaSrTr1 = new CntrlKartotekaSrTr(upr);
            var t = cntrlKartotekaSrTr1.WyznaczRokMiesiacDlaKaSTra(new RokMiesiac(CntrlWyborRoku.Rok, CntrlWyborRoku.Mies));
            AMNKaSTraPolisaNaMce.DajRozlicznieDlaPolisy(numerPolisy, t.Rok, t.Miesiac, dsamPolisy1);
        }

        [InfraExecutable("NAM", "Słownik polis ubezpieczeniowych")]
        [InfraPerm("NAM", "SLOW", "POLISY")]
        public void PokazSlownik() {
            PokazSlownik(true, null, null);
        }
        /// <summary>
        /// A modal form is disposed when its dialog closes. A non-modal form is shown and left to
        /// live until the user closes it.
        /// </summary>
        public void PokazSlownik(bool modal, IWin32Window oknoRodzica, AMPolisy obiekt = null) {
            // Without the permission, the user gets a message and no window opens.
            if (!upr.CzyUprawniony("NAM", "SLOW", "POLISY")) {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }
            if (modal) {
                using (FrmAMPolisy frmAMPolisy1 = new FrmAMPolisy(this, upr, obiekt)) {
                    frmAMPolisy1.ShowDialog(oknoRodzica);
                }
            } else {
                FrmAMPolisy frmAMPolisy1 = new FrmAMPolisy(this, upr, obiekt);
                frmAMPolisy1.Show(oknoRodzica);
            }
        }

        /// <summary>
        /// Has no permission check of its own. It returns the chosen object only when the dialog
        /// ends with OK, and null otherwise.
        /// </summary>
        public AMPolisy Szukaj(Form owner, AMPolisy obiekt = null) {
            using (FrmAMPolisy frmAMPolisy1 = new FrmAMPolisy(this, upr, obiekt)) {
                frmAMPolisy1.Szukaj();
                if (frmAMPolisy1.ShowDialog(owner) == DialogResult.OK) {
                    return frmAMPolisy1.DaneWprowadzoneWybranyObiekt;
                } else {
                    return null;
                }
            }
        }

        public void GetData(DataSet ds) {
            AMPolisy.DajWszystko(ds);
        }

        /// <summary>
        /// Stamps the operator and the time on the object before deleting, then returns whatever
        /// Usun reports.
        /// </summary>
        public bool Usun(AMPolisy obiekt) {
            obiekt.oper = upr.Login;
            obiekt.dataCzas = DateTime.Now;
            return obiekt.Usun();
        }

        /// <summary>
        /// Returns the new object on OK, and null when the dialog is cancelled.
        /// </summary>
        public AMPolisy Dopisz(Form owner) {
            using (FrmAMPolisyDM frmAMPolisyDM = new FrmAMPolisyDM(upr, this)) {
                if (frmAMPolisyDM.ShowDialog(owner) == DialogResult.OK) {
                    return frmAMPolisyDM.DaneWprowadzoneObiekt;
                } else {
                    return null;
                }
            }
        }
        public AMPolisy Modyfikuj(Form owner, AMPolisy modyfikowany) {
            using (FrmAMPolisyDM frmAMPolisyDM = new FrmAMPolisyDM(upr, this, modyfikowany)) {
                if (frmAMPolisyDM.ShowDialog(owner) == DialogResult.OK) {
                    return frmAMPolisyDM.DaneWprowadzoneObiekt;
                } else {
                    return null;
                }
            }
        }

        /// <summary>
        /// Needs dataOd, dataDo and skladka to be set, because reading .Value on a missing value
        /// throws before anything is written.
        /// </summary>
        internal void RozliczPolise(AMPolisy polisa) {
            using (ITransakcjaBD transakcjaBD1 = new TransakcjaBDDostepBd(upr.DajDostepBd())) {
                List<AMNKaSTraPolisaNaMce> listaTworzonych = new List<AMNKaSTraPolisaNaMce>();
                // Removes the earlier monthly records for this policy, so a second settlement
                // replaces them instead of adding duplicates.
                AMNKaSTraPolisaNaMce.UsunWszystkoDlaPolisy(polisa.numer);
                PrzedzialCzasu polisaPrzedzial = new PrzedzialCzasu(polisa.dataOd.Value, polisa.dataDo.Value);
                DSAMNKaSTraPolisy dsamNKaSTraPolisy1 = new DSAMNKaSTraPolisy();
                AMNKaSTraPolisy.DajWszystkoDlaPolisy(polisa.numer, dsamNKaSTraPolisy1);
                // Adds one because both end dates count. For example, 1 Jan to 31 Mar in a
                // non-leap year gives 90 days.
                int iloscDniPolisy = polisaPrzedzial.WyliczDlugosc().Days + 1;
                decimal skladkaCalkowita = polisa.skladka.Value;
                RokMiesiac polisaRokMiesiacOd = new RokMiesiac(polisaPrzedzial.DataOd.Value);
                RokMiesiac polisaRokMiesiacDo = new RokMiesiac(polisaPrzedzial.DataDo.Value);
                decimal przeliczoneSkladki = 0;
                for (RokMiesiac rokMiesiac = polisaRokMiesiacOd; rokMiesiac <= polisaRokMiesiacDo; rokMiesiac = rokMiesiac.DodajMiesiace(1)) {
                    var dniPolisQ = rokMiesiac.JakoPrzedzialCzasu().CzescWspolna(polisaPrzedzial).WyliczDlugosc().Days + 1;
                    decimal skalaWyliczenia = (decimal)dniPolisQ / (decimal)iloscDniPolisy;
                    decimal skladkaMc;
                    // The last month takes whatever is left, so the months add up exactly to the
                    // total. With a premium of 1000.00 over 90 days, Jan (31 days) gets 344.44,
                    // Feb (28 days) gets 311.11 and Mar gets 1000 - 655.55 = 344.45.
                    if (rokMiesiac == polisaRokMiesiacDo) {
                        skladkaMc = skladkaCalkowita - przeliczoneSkladki;
                    } else {
                        skladkaMc = Math.Round(skladkaCalkowita * skalaWyliczenia, 2, MidpointRounding.AwayFromZero);
                    }
                    przeliczoneSkladki += skladkaMc;
                    // If a month has no asset rows, it creates no records, but its share still
                    // counts in przeliczoneSkladki.
                    var srTrQ = dsamNKaSTraPolisy1.AMNKaSTraPolisy.Where(r => r.Rok == rokMiesiac.Rok && r.Miesiac == rokMiesiac.Miesiac).ToArray();
                    if (srTrQ.Length > 0) {
                        var najwiekszaWartoscST = srTrQ.Select(q => q.WartoscUbRazyStawka).Max();
                        // On a tie, the first row with the largest value takes the rounding
                        // difference.
                        var najwiekszyST = srTrQ.Where(q => q.WartoscUbRazyStawka == najwiekszaWartoscST).First();
                        decimal sumaWyliczenSrodkowMc = 0;
                        foreach (DSAMNKaSTraPolisy.AMNKaSTraPolisyRow r in srTrQ) {
                            // Each asset's share is its value times rate, scaled by the month's
                            // day fraction. It is not a split of skladkaMc, so the rounded shares
                            // can differ from skladkaMc.
                            decimal przeliczonaSkladkaSrodkaTrwalego = Math.Round(r.WartoscUbRazyStawka * skalaWyliczenia, 2, MidpointRounding.AwayFromZero);
                            sumaWyliczenSrodkowMc += przeliczonaSkladkaSrodkaTrwalego;

                            AMNKaSTraPolisaNaMce aMNKaSTraPolisaNaMce1 = new AMNKaSTraPolisaNaMce(
                                rokMiesiac.Rok, rokMiesiac.Miesiac, r.KRST, r.NrInw, polisa.numer, dniPolisQ, przeliczonaSkladkaSrodkaTrwalego, upr.Login, DateTime.Now);
                            listaTworzonych.Add(aMNKaSTraPolisaNaMce1);
                        }
                        //znajdujemy wiersz ST z najwieksza wartoscia sruba i w nim dodajemy roznice wyliczen
                        //w ten sposob uniewaznimy bledna wartosc zaokraglen i suma wyliczen polisy w miesiacu bedzie prawidlowa
                        var tmpLista = listaTworzonych.First(k => k.rok.Value == rokMiesiac.Rok && k.miesiac.Value == rokMiesiac.Miesiac && k.kRST.Value == najwiekszyST.KRST && k.nrInw == najwiekszyST.NrInw);
                        // Adds the gap between the month's premium and the sum of the asset shares
                        // to the largest asset, so the asset records for the month add up to
                        // skladkaMc.
                        var roz = skladkaMc - sumaWyliczenSrodkowMc;
                        tmpLista.skladka += roz;
                    }
                }
                //jezeli wszystko przebieglo w poprawny sposob, teraz trzeba wstawic rekordy dla polisa na miesiecy
                foreach (AMNKaSTraPolisaNaMce a in listaTworzonych) {
                    a.Dopisz();
                }
                // Reached only if every insert above returns without throwing.
                transakcjaBD1.ZatwierdzPrzyDispose();
            }

        }

        /// <summary>
        /// Sums value times rate only for the year and month of the first row returned, which
        /// depends on the order DajWszystkoDlaPolisy gives. It returns 0 when the policy has no
        /// asset rows.
        /// </summary>
        internal decimal DajSumeSkladekSTPolisy(AMPolisy polisa) {
            DSAMNKaSTraPolisy dsamNKaSTraPolisyP = new DSAMNKaSTraPolisy();
            AMNKaSTraPolisy.DajWszystkoDlaPolisy(polisa.numer, dsamNKaSTraPolisyP);
            decimal sumaSkladek = 0;
            if (dsamNKaSTraPolisyP.AMNKaSTraPolisy.Any()) {
                var r = dsamNKaSTraPolisyP.AMNKaSTraPolisy[0];
                int rok = r.Rok;
                int miesiac = r.Miesiac;
                sumaSkladek = dsamNKaSTraPolisyP.AMNKaSTraPolisy.Where(k => k.Rok == rok && k.Miesiac == miesiac).Sum(k => k.WartoscUbRazyStawka);
            }
            return sumaSkladek;
        }
    }
}
