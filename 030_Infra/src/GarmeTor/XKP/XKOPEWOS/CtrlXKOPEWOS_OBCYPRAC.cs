/*
 * Manages a person's KPObcyPrac entries for the FrmXKOPEWOS_OBCYPRAC window, using the dataset,
 * selected person and operator rights of the parent ICtrlXKOPEWOS controller. Each public action
 * first checks the operator's rights and throws BrakUprawnienException when they are missing.
 * WczytanieDanychWybranejOsobyDataSet loads the XKOP, KPKOP and KPObcyPrac rows that the window
 * binds to. Dopisz, Modyfikuj and UsunInt each change one entry and then call
 * KPObcyPracStaz_Generuj inside the same ITransakcjaBD block, so the entry and its KPObcyPracStaz
 * records are written together. Drukuj shows a print preview of the window's grid.
 */
using Infra.Bezpieczenstwo;
using Infra.KP.Dziedzinowa;
using Infra.GarmeTor.Wspolne;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infra.Typy;
using Infra.Formy;
using Infra.GarmeTor.DaneFirmy;
using Infra.GarmeTor.XKPSlowniki;

namespace Infra.GarmeTor.XKP.XKOPEWOS
{
    /*
     * Kontroler klasy FrmXKOPEWOS_OBCYPRAC
     */
    public class CtrlXKOPEWOS_OBCYPRAC : CtrlOknoWybranaOsobaXKOP
    {
        /// <summary>
        /// Parent controller that supplies the shared EWOSDataSet, the selected person,
        /// SymbolXNagObEw and the operator's rights to every method here.
        /// </summary>
        private ICtrlXKOPEWOS cntrlXKOPEWOS;
        /// <summary>
        /// Window that is reused between calls. OtwarcieOknaDoEdycji replaces it when it is null,
        /// disposing or cannot take focus.
        /// </summary>
        private FrmXKOPEWOS_OBCYPRAC oknoEdycji;
        public static readonly string idElementKolekcji = "XKOPEWOS_OBCYPRAC";
        public static readonly string opismenuElementKolekcji = "Poprzedni pracodawcy";
        /// <summary>
        /// Set by WczytanieDanychWybranejOsobyDataSet. It is null until that method runs and
        /// whenever the person has no XKOP row.
        /// </summary>
        private XKOP xKop;

	public CtrlXKOPEWOS_OBCYPRAC(ICtrlXKOPEWOS cntrlXKOPEWOS): base(cntrlXKOPEWOS)
        {
		this.cntrlXKOPEWOS = cntrlXKOPEWOS;
            // wybranaosobaXKOP comes from the base class. It is taken here and taken again on each
            // data load, so it follows the parent's current selection.
            this.wybranaosobaXKOP = this.cntrlXKOPEWOS.WybranaOsoba;
	}

        public override string IDElementKolekcji
        {
            get
            {
                return idElementKolekcji;
            }
        }

        public override string OPISMENUElementKolekcji
        {
            get
            {
                return opismenuElementKolekcji;
            }
        }

        public ICtrlXKOPEWOS CntrlXKOPEWOS
        {
            get { return cntrlXKOPEWOS; }
        }   
        
        public XKOP WybranyXKOP
        {
            get { return xKop; }
        }

        /*
         * Aktywacja modułu
         */
        public void WywolanieKPEWOS_OBCYPRAC(Form oknowywolujace)
        {
            // The selected-person collection is filled from the dataset's
            // XKOPWybraneOsobyforWYBOROSOB table before the window opens.
            this.CntrlXKOPEWOS.WybranaOsoba.InicjowanieKolekcjiWybranychOsob(WyborOsobKontekst.WyborOsobDataSet.XKOPWybraneOsobyforWYBOROSOB);
            this.OtwarcieOknaDoEdycji(oknowywolujace);
        }


        public override void OtwarcieOknaDoEdycji(Form oknowywolania)
        {
            // This three-part path only grants access to the window. Adding, changing, deleting
            // and printing each check their own four-part path.
            if (!this.cntrlXKOPEWOS.UprawnieniaOperatora.CzyUprawniony("KP", "EWOSOB", "OBCYPRAC"))
            {
                throw new BrakUprawnienException();
            }

            // A window that is closing or cannot take focus is not reused. A new one is built
            // around this controller.
            if (this.oknoEdycji == null || this.oknoEdycji.Disposing || !this.oknoEdycji.CanFocus)
	        {
                this.oknoEdycji = new FrmXKOPEWOS_OBCYPRAC(this);
	        }
	        this.oknoEdycji.OtworzOknoDoEdycji(oknowywolania);
        }

        public override bool WczytanieDanychWybranejOsobyDataSet()
        {
            // The selected person is read again from the parent so that the rows loaded below
            // belong to the person chosen now.
            this.wybranaosobaXKOP = cntrlXKOPEWOS.WybranaOsoba;
            
            //pobieranie danych
            XKOPEWOSDataSet.XKOPRow xkopRow = cntrlXKOPEWOS.EWOSDataSet.XKOP.PobierzRekord(this.WybranaOsoba.SymbolXNagObEw, this.WybranaOsoba.NrEwid);
            if (xkopRow != null)
            {
                this.xKop = XKOP.DataRow2XKOP(xkopRow);
            }
            else
            {
                this.xKop = null;
            }
            
            cntrlXKOPEWOS.EWOSDataSet.KPKOP.PobierzRekord(cntrlXKOPEWOS.SymbolXNagObEw, this.WybranaOsoba.NrEwid);
            cntrlXKOPEWOS.EWOSDataSet.KPObcyPrac.PobierzRekordy(this.WybranaOsoba.NrEwid);
            // No path returns false. Failures from the loads propagate as exceptions.
            return true;
        }

        public string[] DajNazwyObcychPracodawcow()
        {
            return KPObcyPrac.DajNazwyObcychPracodawcow();
        }

        public string[] DajNazwyStanowiskPracy()
        {
            // The position names entered for employers are combined with the short names from the
            // position dictionary, each cut to at most 30 characters. A 42-character dictionary
            // name keeps its first 30 characters, and a 12-character name stays whole. Union
            // leaves one copy of each name, with the entered names first.
            string[] all = KPObcyPrac.DajNazwyObcychStanowiskPracy();
            string[] s = Infra.KP.Slowniki.KPSlStPr.DajNazwySkrStanowiskPracy();

            return all.Union(s.Select(s1 => s1.Substring(0, Math.Min(30, s1.Length)))).Distinct().ToArray();
        }

        public int DajNowyLpZapisu(int nrEwid)
        {
            return KPObcyPrac.DajKolejnyLpZapisu(nrEwid);
        }

        /// <summary>
        /// Returns false with the first stored interval of nrEwid for which PrzecinaSieZ(okres) is
        /// true. Otherwise it returns true with an empty PrzedzialCzasu. The rows are reloaded
        /// first, and the Where filter keeps only rows of nrEwid, whatever else the table holds.
        /// </summary>
        public bool CzyOkresWolny(PrzedzialCzasu okres, int nrEwid, KPObcyPrac obcyPrac, out PrzedzialCzasu przedzialKonfliktu)
        {
            cntrlXKOPEWOS.EWOSDataSet.KPObcyPrac.PobierzRekordy(nrEwid);

            List<PrzedzialCzasu> zage = CntrlXKOPEWOS.EWOSDataSet.KPObcyPrac
                .Cast<XKOPEWOSDataSet.KPObcyPracRow>()
                .Where(row => row.NrEwid == nrEwid)
                .Select(row => new PrzedzialCzasu(row.DzZatrOd, row.DzZatrDo)).ToList();

            if (null != obcyPrac)
            {
                PrzedzialCzasu curr = new PrzedzialCzasu(obcyPrac.dzZatrOd, obcyPrac.dzZatrDo);
                // When an existing entry is being edited, List.Remove drops the first interval it
                // treats as equal to that entry's dates, so the entry is not compared with itself.
                // For stored periods 2010–2012 and 2013–2015, editing the second one leaves only
                // 2010–2012 to check.
                zage.Remove(curr);
            }

            foreach (PrzedzialCzasu item in zage)
            {
                if (item.PrzecinaSieZ(okres))
                {
                    przedzialKonfliktu = item;
                    return false;
                }
            }
            przedzialKonfliktu = new PrzedzialCzasu();
            return true;
        }

        public void KPObcyPracStaz_Generuj(int nrEwid)
        {
            var ds = CntrlXKOPEWOS.EWOSDataSet.KPObcyPrac;
            // The table is cleared for the selected person's number but loaded for nrEwid. These
            // are the same only when nrEwid belongs to the selected person.
            ds.WyczyscDaneOsoby(WybranaOsoba.NrEwid);
            ds.PobierzRekordy(nrEwid);

            var stazy = GarmeTor.XKPSlowniki.KPStazNaglowki.DajWszystkieRodzajeStazuSkrot();

            using (var tran = Testy.IoC.DajObiekt<ITransakcjaBD>())
            {
                // Every KPObcyPracStaz record of the person is deleted first. After that, existing
                // intervals for a kind can only be ones added earlier in this loop.
                KPObcyPracStaz.UsunWszystkieDlaPrac(nrEwid);
                foreach (XKOPEWOSDataSet.KPObcyPracRow pracaRow in ds.Cast<XKOPEWOSDataSet.KPObcyPracRow>().Where(row => row.NrEwid == nrEwid))
                {
                    PrzedzialCzasu przedzialPracy = new PrzedzialCzasu(pracaRow.DzZatrOd, pracaRow.DzZatrDo);
                    foreach (var staz in stazy)
                    {
                        // Each kind's Symbol must parse as an integer. Otherwise a FormatException
                        // leaves the using block before ZatwierdzPrzyDispose is called.
                        int rodzStazuKod = int.Parse(staz.Symbol);

                        PrzedzialCzasu[] istniejaceStazeDanego = KPObcyPracStaz.DajWszystkoDlaPracIStazu(nrEwid, rodzStazuKod).Select(s => new PrzedzialCzasu(s.zaOkrOd, s.zaOkrDo)).ToArray();

                        // Each interval returned by RoznicaBezBrzeguDni, given the intervals
                        // already recorded for this kind, becomes one new record.
                        PrzedzialCzasu[] brakujaceStazyDanego = przedzialPracy.RoznicaBezBrzeguDni(istniejaceStazeDanego);

                        foreach (PrzedzialCzasu przedzial in brakujaceStazyDanego)
                        {
                            // The fixed 'P', the 'F' flag for kind code 2 and 'T' for every other
                            // kind, the duration text from WymiarCzasuLMD, the login and the
                            // current time are stored. DataOd and DataDo must have values, or
                            // .Value throws.
                            KPObcyPracStaz dodawanyStaz = new KPObcyPracStaz(
                                nrEwid,
                                pracaRow.LpZapisu,
                                rodzStazuKod,
                                'P',
                                przedzial.DataOd.Value,
                                przedzial.DataDo.Value,
                                rodzStazuKod != 2 ? 'T' : 'F',
                                new WymiarCzasuLMD(przedzial).ToString(),
                                cntrlXKOPEWOS.UprawnieniaOperatora.Login,
                                DateTime.Now);

                            dodawanyStaz.Dopisz();
                        }
                    }
                }

                // This is reached only after every employment row and every kind has been
                // processed without an exception.
                tran.ZatwierdzPrzyDispose();
            }
        }

        public KPObcyPrac Dopisz(IWin32Window oknoRodzica)
        {
            Uprawnienia upr = this.cntrlXKOPEWOS.UprawnieniaOperatora;
            // The operator needs either the general EDYCJA right or the NOWY right.
            if (!(upr.CzyUprawniony("KP", "EWOSOB", "OBCYPRAC", "EDYCJA") || upr.CzyUprawniony("KP", "EWOSOB", "OBCYPRAC", "NOWY")))
            {
                throw new BrakUprawnienException();
            }

            KPObcyPrac ent = null;
            using (FrmXKOPEWOS_OBCYPRAC_Dopisz frm = new FrmXKOPEWOS_OBCYPRAC_Dopisz(this))
            {
                // The using block disposes the dialog on every path. A cancelled dialog skips
                // saving and makes the method return null.
                if (DialogResult.OK == frm.Dopisz(WybranaOsoba.NrEwid, oknoRodzica))
                {
                    ent = frm.KPObcyPrac;
                    // The new entry and the regenerated records share one transaction.
                    // KPObcyPracStaz_Generuj opens its own transaction inside this one. nrEwid
                    // must have a value.
                    using (var tran = Testy.IoC.DajObiekt<ITransakcjaBD>())
                    {
                        ent.Dopisz();
                        KPObcyPracStaz_Generuj(ent.nrEwid.Value);
                        tran.ZatwierdzPrzyDispose();
                    }

                }
            }
            return ent;
        }

        public KPObcyPrac Modyfikuj(KPObcyPrac ent, IWin32Window oknoRodzica)
        {
            Uprawnienia upr = this.cntrlXKOPEWOS.UprawnieniaOperatora;
            if (!(upr.CzyUprawniony("KP", "EWOSOB", "OBCYPRAC", "EDYCJA") || upr.CzyUprawniony("KP", "EWOSOB", "OBCYPRAC", "ZMIANA")))
            {
                throw new BrakUprawnienException();
            }

            KPObcyPrac ent2 = null;
            using (FrmXKOPEWOS_OBCYPRAC_Dopisz frm = new FrmXKOPEWOS_OBCYPRAC_Dopisz(this))
            {
                if (DialogResult.OK == frm.Modyfikuj(ent, oknoRodzica))
                {
                    // The object returned is the one the dialog produced, not necessarily the ent
                    // passed in.
                    ent2 = frm.KPObcyPrac;
                    using (var tran = Testy.IoC.DajObiekt<ITransakcjaBD>())
                    {
                        ent2.Modyfikuj();
                        KPObcyPracStaz_Generuj(ent2.nrEwid.Value);
                        tran.ZatwierdzPrzyDispose();
                    }
                }
            }
            return ent2;
        }

        public void UsunInt(KPObcyPrac ent)
        {
            Uprawnienia upr = this.cntrlXKOPEWOS.UprawnieniaOperatora;
            if (!(upr.CzyUprawniony("KP", "EWOSOB", "OBCYPRAC", "EDYCJA") || upr.CzyUprawniony("KP", "EWOSOB", "OBCYPRAC", "USUN")))
            {
                throw new BrakUprawnienException();
            }

            using (var tran = Testy.IoC.DajObiekt<ITransakcjaBD>())
            {
                // The records tied to this entry's nrEwid and lpZapisu are deleted before the
                // entry itself. Generation then rebuilds the records for the person's remaining
                // entries.
                KPObcyPracStaz.UsunWszystkieDlaKPObcyPrac(ent.nrEwid.Value, ent.lpZapisu.Value);
                ent.Usun();
                KPObcyPracStaz_Generuj(ent.nrEwid.Value);
                tran.ZatwierdzPrzyDispose();
            }
        }

        public void Drukuj(InfraFlexGrid grid, BindingSource dane, IWin32Window oknoRodzica)
        {
            if (!cntrlXKOPEWOS.UprawnieniaOperatora.CzyUprawniony("KP", "EWOSOB", "OBCYPRAC", "DRUK"))
            {
                throw new BrakUprawnienException();
            }

            string tytul = "Ewidencja osobowa. Obcy pracodawcy.";
            // A missing name part leaves a trailing space that Trim removes. For example, surname
            // A, first name B and an empty second name give "A B".
            string nazwisko_imiona = string.Format("{0} {1} {2}", wybranaosobaXKOP.Nazwisko, wybranaosobaXKOP.Imie1, wybranaosobaXKOP.Imie2).Trim();
            string podtytul = "Pracownik: " + nazwisko_imiona;

            XFirmaCechy firmaDomyslna = CntrlDaneFirmy.DajDomyslneXFirmaCechy();

            Formy.DrukowanieGrida drukGrida = new Formy.DrukowanieGrida(grid, dane)
            {
                Tytul = tytul,
                Podtytul = podtytul,
                NazwaFirmy = firmaDomyslna == null ? null : firmaDomyslna.naSkrFirmy,
            };

            drukGrida.PokazPodgladWydruku(oknoRodzica);
        }
    }
}
