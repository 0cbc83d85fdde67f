using System;

namespace CRM
{
    [Infra.Formy.InfraExecutable("Infra", "CRM: Przypomnienie o zapłacie")]
    internal class CntrlPrzypomnienieOZaplacie
    {

        #region Pola
        private Infra.Bezpieczenstwo.Uprawnienia upr;
        public string sySlow = "";
        public decimal ileDni;
        public string raportTxt = "";
        public int licznik;
        public bool tylkoSymulacja;
        public bool wyborKth;
        private string symbolNal = "";
        public bool wyslij = true;

        private System.Data.DataSet dsNal = new System.Data.DataSet();

        public bool kopie;
        private int okresO;

        public bool wyborKont;
        public Infra.NFK.ZarzadzanieRaportami.DSWybKont dsWybKont = new Infra.NFK.ZarzadzanieRaportami.DSWybKont();
        public int idWzoru = -1;

        private Infra.GarmeTor.XWzoryMaile xWzoryMaile;
        #endregion

        #region Zwracanie uchwytu
        public CntrlPrzypomnienieOZaplacie(Infra.Bezpieczenstwo.Uprawnienia pUpr)
        {
            upr = pUpr;

        }

        public static CntrlPrzypomnienieOZaplacie DajUchwyt(Infra.Bezpieczenstwo.Uprawnienia pUpr)
        {
            return new CntrlPrzypomnienieOZaplacie(pUpr);
        }
        #endregion
        #region Okno
        [Infra.Formy.InfraExecutable("Infra", "CRM: Przypomnienie o zapłacie")]
        [Infra.Formy.InfraPerm("CRM", "EMAIL", "WYSYLKA")]
        public void Pokaz()
        {
            if (upr.CzyUprawniony("CRM", "EMAIL", "WYSYLKA"))
            {
                FrmPrzypomnienieOZaplacie frm = new FrmPrzypomnienieOZaplacie(this.upr, this);
                frm.ShowDialog();
            }
            else
                Infra.Standardy.OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }
        #endregion

        #region uzupełnianie danych
        public DSCRMGrupyProduktow DajXNagObEwKontrah(DSCRMGrupyProduktow ds)
        {
            ds.XNagObEw.Clear();
            Infra.GarmeTor.XNagObEw.DajWszystkoSingleTableKategoria(ds, 'K');
            ds.XSlKth.Clear();
            Infra.GarmeTor.XSlKth.DajWszystko(ds);
            Infra.GarmeTor.XMedia.DajEmaile(ds);
            return ds;
        }

        public Infra.GarmeTor.DSXNaszaPoczta DajXNaszaPoczta(Infra.GarmeTor.DSXNaszaPoczta dsNaszaPoczta)
        {
            
            dsNaszaPoczta.XNaszaPoczta.Clear();
            Infra.GarmeTor.XNaszaPoczta.DajWszystko(dsNaszaPoczta);
            return dsNaszaPoczta;

        }

        /// <summary>
        /// Ładowanie do dataset wszystkich wzorców maili
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public Infra.GarmeTor.DSXWzoryMaile DajWzorceMaili(Infra.GarmeTor.DSXWzoryMaile ds)
        {
            
            Infra.GarmeTor.CntrlXWzoryMaile cntrlZarz = new Infra.GarmeTor.CntrlXWzoryMaile(this.upr);

            cntrlZarz.modulSymbol = "POZ";
            cntrlZarz.funkcjaSymbol = "POZ";

            cntrlZarz.GetData(ds);

            return ds;
        }

        /// <summary>
        /// Wyświetlanie okna przeglądu wzorców i wybór wzorca
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        public int HelpWzorceMaili(System.Windows.Forms.IWin32Window parent)
        {
            Infra.GarmeTor.XWzoryMaile xw = new Infra.GarmeTor.XWzoryMaile();
            //ustawienie filtra na wzorce przypomnień o zapłacie
            xw.funkcja = "POZ";  //Przypomnienie zapłacie
            xw.modul = "POZ";
            Infra.GarmeTor.CntrlXWzoryMaile cntrlZarz = new Infra.GarmeTor.CntrlXWzoryMaile(this.upr);
            cntrlZarz.modulSymbol = "POZ";
            cntrlZarz.funkcjaSymbol = "POZ";
            xw = cntrlZarz.Szukaj(xw, parent);

            if (xw.idWzoru.HasValue)
                return xw.idWzoru.Value;
            else
                return -1;
        }
        
        #endregion


        /// <summary>
        /// Wyszukanie kontrahentów z przeterminowanymi należnościami dla firmy
        /// </summary>
        /// <param name="reporter"></param>
        /// <param name="dsPrzypomnienia"></param>
        public void WyborKontrhentow(Infra.Standardy.IRaportPostepu reporter, DSPrzypomnienia dsPrzypomnienia, DSCRMGrupyProduktow ds)
        {
            try
            {
                System.Data.DataTable dtFkRDekrety;

                okresO = Infra.GarmeTor.CntrlXOkresy.okresFirmy.okresO;

                dsNal = new System.Data.DataSet();
                Infra.NFK.FKRozrachTran.DajWszystko(dsNal); //wczytuję tylko raz
                if (dsNal.Tables.Count <= 0)
                {
                    System.Windows.Forms.MessageBox.Show("W podanym okresie brak jest terminowych płatności od faktur naszych należności", "Informacja", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }
                for (int i = 0; i < dsNal.Tables[0].Rows.Count && symbolNal == ""; i++)
                {
                    Infra.NFK.FKRozrachTran r = Infra.NFK.FKRozrachTran.DataRow2FKRozrachTran(dsNal.Tables[0].Rows[i]);
                    if (r.rozrachTran == 'N' && r.rozrachZaplata == false)//jeżeli znaleziony jest dok. pozyskan. z naszych należności to weźmiemy tylko te należności
                        symbolNal = r.syRozrachTran;
                }

                int maxKon = ds.XSlKth.Rows.Count;
                Infra.Standardy.RaportPostepuRozszerzenia.RaportPoczatekPracyEx(reporter, maxKon);

                for (int i = ds.XSlKth.Rows.Count - 1; i >= 0; i--)
                {
                    Infra.Standardy.RaportPostepuRozszerzenia.RaportPostepEx(reporter, 1);

                    Infra.GarmeTor.XSlKth xSlKth = Infra.GarmeTor.XSlKth.DataRow2XSlKth(ds.XSlKth.Rows[i]);

                    dtFkRDekrety = Infra.NFK.FKRDekrety.DajRDekretyDoRozliczenMA(okresO, sySlow, xSlKth.syKth);
                    decimal kwota = 0; //sumowanie płatności z terminem zapłaty w najbliższych dniach na kontr
                    decimal kwotaTer = 0; //sumowanie przeterminowanych faktur na kontr
                    for (int j = 0; j < dtFkRDekrety.Rows.Count; j++)
                    {
                        Infra.NFK.FKRDekrety fkRDekrety = Infra.NFK.FKRDekrety.DataRow2FKRDekrety(dtFkRDekrety.Rows[j]);
                        if (fkRDekrety.syRozrachTran == symbolNal)//bierzemy tylko dekrety interesującej nas pozyskanej z układu należności
                        {
                            if (fkRDekrety.saldoRozlWN > 0)
                            {
                                if (fkRDekrety.dekretTermZapl.Value <= DateTime.Today)
                                {
                                    Infra.NFK.FKDekrety fkDekret = Infra.NFK.FKDekrety.DajObiekt(fkRDekrety.okresO.Value, fkRDekrety.rok.Value, fkRDekrety.mies.Value, fkRDekrety.dowodNr, fkRDekrety.nrPozycjiKs.Value, fkRDekrety.nrDekretu.Value);
                                    kwotaTer = kwotaTer + fkRDekrety.saldoRozlWN.Value;
                                }
                                else if (fkRDekrety.dekretTermZapl.Value <= DateTime.Today.AddDays(double.Parse(this.ileDni.ToString())))
                                {
                                    Infra.NFK.FKDekrety fkDekret = Infra.NFK.FKDekrety.DajObiekt(okresO, fkRDekrety.rok.Value, fkRDekrety.mies.Value, fkRDekrety.dowodNr, fkRDekrety.nrPozycjiKs.Value, fkRDekrety.nrDekretu.Value);// wyszukanie dekretu FK
                                    kwota = kwota + fkRDekrety.saldoRozlWN.Value;
                                }
                            }
                        }
                    }

                    if (kwota + kwotaTer > 0)
                        dsPrzypomnienia.SumyNaKth.AddSumyNaKthRow(xSlKth.sySlow, xSlKth.syKth, xSlKth.DajNazweSkr(), xSlKth.DajAdres(), kwota + kwotaTer, kwotaTer, false);
                    else
                        ds.XSlKth.RemoveXSlKthRow((DSCRMGrupyProduktow.XSlKthRow)ds.XSlKth.Rows[i]);
                }
                Infra.Standardy.RaportPostepuRozszerzenia.RaportPostepEx(reporter, 1);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Wystąpił błąd." + System.Environment.NewLine + ex.Message, "Błąd", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); throw;
            }
            if (dsPrzypomnienia.SumyNaKth.Rows.Count<=0)
                return;
            FrmWyborKth fwyb = new FrmWyborKth(upr, this, dsPrzypomnienia);
            fwyb.ShowDialog();
            
        }



        /// <summary>
        /// Wysyłanie przypomnień z listy kontrahentów
        /// </summary>
        /// <param name="reporter"></param>
        /// <param name="dSPrzypomnienia"></param>
        public void WysylkaPrzypomnienOZaplacie(Infra.Standardy.IRaportPostepu reporter, DSCRMGrupyProduktow ds,DSPrzypomnienia dSPrzypomnienia)
        {
            int k = 0;
            System.IO.FileStream fsRaport = null;
            System.IO.StreamWriter rap = null;
            try
            {

                okresO = Infra.GarmeTor.CntrlXOkresy.okresFirmy.okresO;
                decimal zSuma = 0;
                decimal zSumat = 0;
                System.Collections.ArrayList zasl = new System.Collections.ArrayList();
                System.Collections.ArrayList zrasl = new System.Collections.ArrayList();
                System.Collections.ArrayList zast = new System.Collections.ArrayList();
                System.Collections.ArrayList zrast = new System.Collections.ArrayList();
                k = 1;
                if (!wyborKth)
                {
                    dsNal.Clear();
                    Infra.NFK.FKRozrachTran.DajWszystko(dsNal); //dla wszystkich kontrahentów
                }
                k = 3;
                if (idWzoru<0)
                    throw new Exception("Brak wzorca mail-a (1)");
                xWzoryMaile = Infra.GarmeTor.XWzoryMaile.DajObiekt(idWzoru);
                if (xWzoryMaile == null)
                    throw new Exception("Brak wzorca mail-a (2)");

                if (dsNal.Tables.Count <= 0)
                {
                    System.Windows.Forms.MessageBox.Show("W podanym okresie brak jest terminowych płatności od faktur naszych należności", "Informacja", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }
                k = 4;
                for (int i = 0; i < dsNal.Tables[0].Rows.Count && symbolNal == ""; i++)
                {
                    Infra.NFK.FKRozrachTran r = Infra.NFK.FKRozrachTran.DataRow2FKRozrachTran(dsNal.Tables[0].Rows[i]);
                    k = 5;
                    if (r.rozrachTran == 'N' && r.rozrachZaplata == false)
                        //jeżeli znaleziony jest dok. pozyskan. z naszych należności to weźmiemy tylko te należności
                        symbolNal = r.syRozrachTran;
                    k = 6;
                }
                k = 7;
                int maxKon = ds.XSlKth.Rows.Count;
                k = 8;
                Infra.Standardy.RaportPostepuRozszerzenia.RaportPoczatekPracyEx(reporter, maxKon);
                k = 9;
                raportTxt = System.IO.Path.GetTempFileName().Replace(".tmp", ".txt");
                k = 10;
                fsRaport = new System.IO.FileStream(raportTxt, System.IO.FileMode.Create);
                rap = new System.IO.StreamWriter(fsRaport, System.Text.Encoding.UTF8);
                k = 11;
                if (tylkoSymulacja)
                {
                    rap.WriteLine("Raport naliczeń do przypomnień o zapłacie.              " + DateTime.Now.ToString("dd-MM-yyyy  HH:mm"));
                }
                else
                    rap.WriteLine("Raport wysłanych emaili z przypomnieniami o zapłacie.              " + DateTime.Now.ToString("dd-MM-yyyy  HH:mm"));
                rap.WriteLine("Przypomnienie o zapłacie dla dokumentów z terminem zapłaty za " + ileDni.ToString() + " dni.");
                rap.WriteLine();
                rap.WriteLine("-----------------------------------------------------------------------------------------------");
                rap.WriteLine("|           Kontrahent              |Przeterminowane|    Terminowe  |   e-mail                |");
                rap.WriteLine("-----------------------------------------------------------------------------------------------");
                k = 12;

                string mailUpomn = Infra.NFK.FKParGlob.DajWartoscParametru(okresO, "122MailUpomn", "");
                string mailDoWiad = Infra.NFK.FKParGlob.DajWartoscParametru(okresO, "123MailUpomnDW", "");
                bool wMailDowolny = bool.Parse(Infra.NFK.FKParGlob.DajWartoscParametru(okresO, "124MailUpomnDowolny", "False"));

                for (int i = 0; i < maxKon; i++)
                {
                    DSCRMGrupyProduktow.XSlKthRow rSlKth = ds.XSlKth[i];
                    k = 13;
                    //WYBRANE do wysyłki
                    bool isKthMarked = true;
                    if (wyborKth)
                    {
                        isKthMarked = false;
                        DSPrzypomnienia.SumyNaKthRow findSum = dSPrzypomnienia.SumyNaKth.FindBySySlowSyKth(rSlKth.SySlow, rSlKth.SyKth);
                        if (findSum != null)
                        {
                            isKthMarked = findSum.Wybrane;
                        }
                    }
                    System.Data.DataSet dsMedia = new System.Data.DataSet();
                    Infra.GarmeTor.XMedia.DajEmaileDlaSySlowSyKth(rSlKth.SySlow, rSlKth.SyKth, dsMedia);
                    k = 14;
                    string adres = "";
                    string adresCC = ""; 
                    if (mailUpomn != "")   //wpierw pytamy o adres dla wysyłki przypomnień o zapłacie
                    {

                        foreach (System.Data.DataRow row in dsMedia.Tables[0].Rows)
                        {
                            k = 16;
                            Infra.GarmeTor.XMedia xMedia = Infra.GarmeTor.XMedia.DataRow2XMedia(row);
                            k = 17;
                            if (xMedia.syMedia == mailUpomn)
                            {
                                adres += (string.IsNullOrEmpty(adres) ? "" : "|") + xMedia.zawartosc; 
                            }
                            k = 18;
                        }
                    }
                    if (string.IsNullOrEmpty(adres) && dsMedia.Tables[0].Rows.Count > 0)
                        //jeżeli nie wskazano w ustawianiach adresu dla wysyłki przypomnień, dajemy pierwszy z listy
                    {
                        Infra.GarmeTor.XMedia xMedia = Infra.GarmeTor.XMedia.DataRow2XMedia(dsMedia.Tables[0].Rows[0]);
                        adres = xMedia.zawartosc;
                    }

                    if (mailDoWiad != "")   //wpierw pytamy o adres dla mailowych wiadomości
                    {

                        foreach (System.Data.DataRow row in dsMedia.Tables[0].Rows)
                        {
                            Infra.GarmeTor.XMedia xMedia = Infra.GarmeTor.XMedia.DataRow2XMedia(row);
                            if (xMedia.syMedia == mailDoWiad)
                            {
                                adresCC += (string.IsNullOrEmpty(adresCC) ? "" : "|") + xMedia.zawartosc;
                            }
                        }
                    }

                    if(wMailDowolny==true && string.IsNullOrEmpty(adres) && dsMedia.Tables[0].Rows.Count>0)//wysyłanie na jakikolwiek adres email
                    {
                        Infra.GarmeTor.XMedia xMedia = Infra.GarmeTor.XMedia.DataRow2XMedia(dsMedia.Tables[0].Rows[0]);
                        adres += (string.IsNullOrEmpty(adres) ? "" : "|") + xMedia.zawartosc;
                    }
                    k = 19;
                    if (string.IsNullOrWhiteSpace(adres) || sySlow != rSlKth.SySlow || !isKthMarked)
                    {
                        Infra.Standardy.RaportPostepuRozszerzenia.RaportPostepEx(reporter, 1);
                        k = 55;
                        continue;
                    }

                    string tabela = "";

                    k = 20;
                    System.Data.DataTable dtFkRDekrety = Infra.NFK.FKRDekrety.DajRDekretyDoRozliczenMA(okresO, sySlow, rSlKth.SyKth);

                    if (wyborKont)
                        for (int w = dtFkRDekrety.Rows.Count - 1; w >= 0; w--)
                        {
                            System.Data.DataRow odczytRow = dtFkRDekrety.Rows[w];
                            bool czyKontoWybrane = false;
                            for (int j = 0; j < dsWybKont.FKWyborKontRozwiniecie.Rows.Count && !czyKontoWybrane; j++)
                            {
                                Infra.NFK.ZarzadzanieRaportami.DSWybKont.FKWyborKontRozwiniecieRow rKontWyb = (Infra.NFK.ZarzadzanieRaportami.DSWybKont.FKWyborKontRozwiniecieRow)
                                    dsWybKont.FKWyborKontRozwiniecie.Rows[j];
                                czyKontoWybrane = odczytRow["Konto"].ToString() == rKontWyb.KontoPrezentacja;
                            }
                            if (!czyKontoWybrane)
                                dtFkRDekrety.Rows[w].Delete();

                        }




                    System.Data.DataTable dt = new System.Data.DataTable("Przypomnienia");
                    dt.Columns.Add("NrDowodu", typeof(string));
                    dt.Columns.Add("DataDowodu", typeof(string));
                    dt.Columns.Add("DoZaplaty", typeof(string));
                    dt.Columns.Add("TerminZaplaty", typeof(string));

                    k = 21;
                    System.Data.DataTable dt2 = new System.Data.DataTable("PoTerminie");
                    dt2.Columns.Add("NrDowodu", typeof(string));
                    dt2.Columns.Add("DataDowodu", typeof(string));
                    dt2.Columns.Add("DoZaplaty", typeof(string));
                    dt2.Columns.Add("TerminZaplaty", typeof(string));
                    k = 22;

                    decimal sumat = 0;
                    decimal sumac = 0;
                    System.Collections.ArrayList sasl = new System.Collections.ArrayList();
                    System.Collections.ArrayList srasl = new System.Collections.ArrayList();
                    System.Collections.ArrayList sast = new System.Collections.ArrayList();
                    System.Collections.ArrayList srast = new System.Collections.ArrayList();
                    bool tabKwotZapl = false;
                    bool tabKwotPoTer = false;

                    for (int j = 0; j < dtFkRDekrety.Rows.Count; j++)
                    {
                        Infra.NFK.FKRDekrety fkRDekrety = Infra.NFK.FKRDekrety.DataRow2FKRDekrety(dtFkRDekrety.Rows[j]);
                        k = 23;
                        if (fkRDekrety.syRozrachTran == symbolNal)//biorę tylko dekrety interesującej nas pozyskanej z układu należności
                        {
                            if ((fkRDekrety.saldoRozlWN == null ? 0 : fkRDekrety.saldoRozlWN.Value) > 0)
                            {
                                k = 24;
                                if (fkRDekrety.dekretTermZapl.Value <= DateTime.Today)
                                {
                                    k = 25;
                                    Infra.NFK.FKDekrety fkDekret = Infra.NFK.FKDekrety.DajObiekt(fkRDekrety.okresO.Value, fkRDekrety.rok.Value, fkRDekrety.mies.Value, fkRDekrety.dowodNr, fkRDekrety.nrPozycjiKs.Value, fkRDekrety.nrDekretu.Value);
                                    k = 26;
                                    tabKwotPoTer = true;
                                    if (fkRDekrety.syWalRozl == "PLN")
                                    {
                                        dt2.Rows.Add(fkRDekrety.nrPary, fkDekret.dekretDokDtWys.Value.ToString("dd-MM-yyyy"), fkRDekrety.saldoRozlWN.Value.ToString("n2") + " PLN", fkRDekrety.dekretTermZapl.Value.ToString("dd-MM-yyyy"));
                                        sumat += fkRDekrety.saldoRozlWN.Value;
                                    }
                                    else
                                    {
                                        dt2.Rows.Add(fkRDekrety.nrPary, fkDekret.dekretDokDtWys.Value.ToString("dd-MM-yyyy"), fkRDekrety.saldoRozlWalWN.Value.ToString("n2") + " " + fkRDekrety.syWalRozl, fkRDekrety.dekretTermZapl.Value.ToString("dd-MM-yyyy"));

                                        int i3 = srast.IndexOf(fkRDekrety.syWalRozl);
                                        if (i3 >= 0)
                                            sast[i3] = (decimal)sast[i3] + fkRDekrety.saldoRozlWalWN.Value;
                                        else
                                        {
                                            srast.Add(fkRDekrety.syWalRozl);
                                            sast.Add(fkRDekrety.saldoRozlWalWN.Value);
                                        }
                                        i3 = zrast.IndexOf(fkRDekrety.syWalRozl);
                                        if (i3 >= 0)
                                            zast[i3] = (decimal)zast[i3] + fkRDekrety.saldoRozlWalWN.Value;
                                        else
                                        {
                                            zrast.Add(fkRDekrety.syWalRozl);
                                            zast.Add(fkRDekrety.saldoRozlWalWN.Value);
                                        }
                                    }
                                    k = 27;

                                }
                                else if (fkRDekrety.dekretTermZapl.Value <= DateTime.Today.AddDays(double.Parse(this.ileDni.ToString())))
                                {
                                    k = 29;
                                    Infra.NFK.FKDekrety fkDekret = Infra.NFK.FKDekrety.DajObiekt(fkRDekrety.okresO.Value, fkRDekrety.rok.Value, fkRDekrety.mies.Value, fkRDekrety.dowodNr, fkRDekrety.nrPozycjiKs.Value, fkRDekrety.nrDekretu.Value);
                                    tabKwotZapl = true;
                                    if (fkRDekrety.syWalRozl == "PLN")
                                    {
                                        dt.Rows.Add(fkRDekrety.nrPary, fkDekret.dekretDokDtWys.Value.ToString("dd-MM-yyyy"), fkRDekrety.saldoRozlWN.Value.ToString("n2") + " PLN", fkRDekrety.dekretTermZapl.Value.ToString("dd-MM-yyyy"));
                                        sumac += fkRDekrety.saldoRozlWN.Value;
                                    }
                                    else
                                    {
                                        dt.Rows.Add(fkRDekrety.nrPary, fkDekret.dekretDokDtWys.Value.ToString("dd-MM-yyyy"), fkRDekrety.saldoRozlWalWN.Value.ToString("n2") + " " + fkRDekrety.syWalRozl, fkRDekrety.dekretTermZapl.Value.ToString("dd-MM-yyyy"));


                                        int i3 = srasl.IndexOf(fkRDekrety.syWalRozl);
                                        if (i3 >= 0)
                                            sasl[i3] = (decimal)sasl[i3] + fkRDekrety.saldoRozlWalWN.Value;
                                        else
                                        {
                                            srasl.Add(fkRDekrety.syWalRozl);
                                            sasl.Add(fkRDekrety.saldoRozlWalWN.Value);
                                        }
                                        i3 = zrasl.IndexOf(fkRDekrety.syWalRozl);
                                        if (i3 >= 0)
                                            zasl[i3] = (decimal)zasl[i3] + fkRDekrety.saldoRozlWalWN.Value;
                                        else
                                        {
                                            zrasl.Add(fkRDekrety.syWalRozl);
                                            zasl.Add(fkRDekrety.saldoRozlWalWN.Value);
                                        }
                                    }
                                    k = 30;
                                }
                            }
                        }
                    }


                    if (tabKwotZapl)
                    {
                        k = 32;
                        tabela += "<b>Faktury do zaplaty w najblizszych dniach:</b>\r\n" +
                                     "<table border='1'>\r\n" +
                                       "<tr>\r\n" +
                                          "<td align = 'center'><b> &nbsp; Nr dowodu&nbsp;</b></td>       \r\n" +
                                          "<td align = 'center'><b> &nbsp; Data dowodu&nbsp;</b></td>\r\n" +
                                          "<td align = 'center'><b> &nbsp; Do zaplaty&nbsp;</b></td>\r\n" +
                                          "<td align = 'center'><b> &nbsp; Termin zaplaty&nbsp;</b ></td>\r\n" +
                                      "</tr>\r\n";

                        foreach (System.Data.DataRow r in dt.Rows)
                        {
                            k = 33;
                            tabela += "<tr>";
                            tabela += "<td align = 'left'> " + r["NrDowodu"].ToString() + " </td>";
                            tabela += "<td align = 'center'> " + r["DataDowodu"].ToString() + " </td>";
                            tabela += "<td align = 'right'> " + r["DoZaplaty"].ToString() + " </td>";
                            tabela += "<td align = 'center'> " + r["TerminZaplaty"].ToString() + " </td>";
                            tabela += "</tr>";
                        }
                        k = 34;

                        if (sumac != 0)
                            tabela += @"  <tr>
                                <td align='left' colspan='2'> <b>Razem</b> </td>
                                <td align = 'right'><b> " + sumac.ToString("n2") + " PLN</b></td>\r\n" +
                                    @"<td> &nbsp;</td> 
                                </tr>";
                        for (int i3 = 0; i3 < srasl.Count; i3++)
                        {
                            tabela += @"  <tr>
                                <td align='left' colspan='2'> <b>Razem</b> </td>
                                <td align = 'right'><b> " + ((decimal)sasl[i3]).ToString("n2") + " " +
                                srasl[i3].ToString() + "</b></td>\r\n" +
                                @"<td> &nbsp;</td> 
                                </tr>";

                        }
                        tabela += "</table> ";
                    }
                    if (tabKwotPoTer)
                    {
                        k = 35;
                        tabela += "<b>Faktury przeterminowane:</b>\r\n" +
                                     "<table border='1'>\r\n" +
                                       "<tr>\r\n" +
                                          "<td align = 'center'><b> &nbsp; Nr dowodu&nbsp;</b></td>       \r\n" +
                                          "<td align = 'center'><b> &nbsp; Data dowodu&nbsp;</b></td>\r\n" +
                                          "<td align = 'center'><b> &nbsp; Do zaplaty&nbsp;</b></td>\r\n" +
                                          "<td align = 'center'><b> &nbsp; Termin zaplaty&nbsp;</b></td>\r\n" +
                                          "<td align = 'center'><b> &nbsp; Il. dni po term.&nbsp;</b></td>\r\n" +
                                      "</tr>\r\n";

                        foreach (System.Data.DataRow r in dt2.Rows)
                        {
                            k = 35;
                            int il = int.Parse((DateTime.Today - (DateTime.ParseExact(r["TerminZaplaty"].ToString(), "dd-MM-yyyy", null))).TotalDays.ToString());
                            tabela += "<tr>";
                            tabela += "<td align = 'left'> " + r["NrDowodu"].ToString() + " </td>";
                            tabela += "<td align = 'center'> " + r["DataDowodu"].ToString() + " </td>";
                            tabela += "<td align = 'right'> " + r["DoZaplaty"].ToString() + " </td>";
                            tabela += "<td align = 'center'> " + r["TerminZaplaty"].ToString() + " </td>";
                            tabela += "<td align = 'center'> " + il.ToString() + " </td>";
                            tabela += "</tr>";
                        }
                        k = 36;
                        tabela += @"  <tr>
                                <td align='left' colspan='2'> <b>Razem</b></td>
                                <td align = 'right'><b> " + sumat.ToString("n2") + " PLN</b></td>" +
                                    @"<td> &nbsp;</td> 
                                <td> &nbsp;</td> 
                                </tr>";
                        for (int i3 = 0; i3 < srast.Count; i3++)
                        {
                            tabela += @"  <tr>
                                <td align='left' colspan='2'> <b>Razem</b> </td>
                                <td align = 'right'><b> " + ((decimal)sast[i3]).ToString("n2") + " " +
                                srast[i3].ToString() + "</b></td>\r\n" +
                                @"<td> &nbsp;</td> 
                                </tr>";

                        }
                        tabela += "</table>   ";
                    }

                    if (tabKwotZapl || tabKwotPoTer)
                    {
                        k = 37;
                        string naSkrFirmy = Infra.GarmeTor.XFirmaCechy.DajObiektAktywny(okresO, "XFC").naSkrFirmy;

                        string strTrescWiad = xWzoryMaile.tresc;

                        if (strTrescWiad.IndexOf("|KONTRAHENT|") >= 0)
                            strTrescWiad = strTrescWiad.Replace("|KONTRAHENT|", rSlKth.SySlow.Trim() + " " + rSlKth.SyKth.Trim() + " - " + rSlKth.NaSkrKth);

                        k = 38;

                        string strTytul = "Przypomnienie o zapłacie";
                        tabela = strTrescWiad.Replace("|TABELA|", tabela);

                        k = 39;
                        System.Data.DataSet dsNaszaPoczta = new System.Data.DataSet();
                        k = 40;
                        Infra.GarmeTor.XNaszaPoczta.DajWszystko(dsNaszaPoczta);
                        k = 41;
                        Infra.GarmeTor.XNaszaPoczta xNPoczta = Infra.GarmeTor.XNaszaPoczta.DataRow2XNaszaPoczta(dsNaszaPoczta.Tables["XNaszaPoczta"].Rows[0]);
                        k = 42;
                        foreach (System.Data.DataRow row in dsNaszaPoczta.Tables["XNaszaPoczta"].Rows)
                        {
                            k = 43;
                            Infra.GarmeTor.XNaszaPoczta xp = Infra.GarmeTor.XNaszaPoczta.DataRow2XNaszaPoczta(row);
                            k = 44;
                            if (xp.domyslny.Value)
                                xNPoczta = xp;
                            k = 45;
                        }
                        k = 46;
                        BriveTra.Ustawienia ustaw = new BriveTra.Ustawienia();
                        k = 47;
                        CntrlEMail cntrlEMail = new CntrlEMail(upr, rSlKth.SySlow, rSlKth.SyKth);
                        k = 48;
                        ustaw = cntrlEMail.DajUstawienia(xNPoczta);
                        k = 49;
                        {
                            BriveTra.Mailer Era = new BriveTra.Mailer(ustaw);
                            k = 50;
                            {
                                string err = "";
                                licznik++;
                                string mailDoKth = "";
                                if (!tylkoSymulacja)
                                {
                                    try
                                    {
                                        mailDoKth = adres.Replace("|", "; ");
                                        if (kopie)
                                            err = Era.WyslijEMailHTML(adres, strTytul, tabela, "", false, ustaw.adresZwrotny, adresCC);
                                        else
                                            err = Era.WyslijEMailHTML(adres, strTytul, tabela, "", false, "", adresCC);

                                        if (err != "")
                                        {
                                            System.Windows.Forms.MessageBox.Show("Błąd wysyłki dla kontrahenta " + rSlKth.SySlow + " " + rSlKth.SyKth + ". Adres e-mail=" + adres + System.Environment.NewLine + System.Environment.NewLine + "Informacje o błędzie: " + err);
                                            err = "Błąd wysyłki";
                                            licznik--;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        System.Windows.Forms.MessageBox.Show("Błąd wysyłki dla kontrahenta " + rSlKth.SySlow + " " + rSlKth.SyKth + ". Adres e-mail=" + adres+ System.Environment.NewLine + System.Environment.NewLine + "Error: "+ex.Message);
                                        err = "Błąd wysyłki";
                                        licznik--;
                                    }
                                }
                                k = 51;
                                zSumat += sumat;
                                zSuma += sumac;
                                k = 52;
                                rap.WriteLine(rSlKth.SySlow + " - " + rSlKth.SyKth + "          " + err);
                                k = 53;
                                rap.WriteLine(" " + rSlKth.NaSkrKth.PadRight(35) + " " + sumat.ToString("n2").PadLeft(12) + "PLN " + sumac.ToString("n2").PadLeft(12) + "PLN " + mailDoKth);
                                for (int i3 = 0; i3 < sasl.Count || i3 < sast.Count; i3++)
                                    rap.WriteLine(" ".PadRight(37) + (i3 >= sast.Count ? " ".PadRight(16) : ((decimal)sast[i3]).ToString("n2").PadLeft(12) + srast[i3].ToString().PadRight(4)) + (i3 >= sasl.Count ? " ".PadRight(16) : ((decimal)sasl[i3]).ToString("n2").PadLeft(12) + srasl[i3].ToString().PadRight(4)));

                                k = 54;

                            }
                        }
                    }



                    Infra.Standardy.RaportPostepuRozszerzenia.RaportPostepEx(reporter, 1);
                    k = 55;

                }
                Infra.Standardy.RaportPostepuRozszerzenia.RaportKoniecPracyEx(reporter);
                k = 56;
                rap.WriteLine("-------------------------------------------------------------------------------------");
                if (tylkoSymulacja)
                    rap.WriteLine(" " + ("Razem wykonano " + licznik.ToString() + " naliczeń na kwotę").PadRight(35) + " " + zSumat.ToString("n2").PadLeft(12) + "PLN " + zSuma.ToString("n2").PadLeft(12) + "PLN");
                else
                    rap.WriteLine(" " + ("Razem wysłano " + licznik.ToString() + " emaili na kwotę").PadRight(35) + " " + zSumat.ToString("n2").PadLeft(12) + "PLN " + zSuma.ToString("n2").PadLeft(12) + "PLN");
                for (int i3 = 0; i3 < zast.Count || i3 < zasl.Count; i3++)
                    rap.WriteLine(" ".PadRight(37) + (i3 >= zast.Count ? " ".PadRight(16) : ((decimal)zast[i3]).ToString("n2").PadLeft(12) + zrast[i3].ToString().PadRight(4)) + (i3 >= zasl.Count ? " ".PadRight(16) : ((decimal)zasl[i3]).ToString("n2").PadLeft(12) + zrasl[i3].ToString().PadRight(4)));
                k = 57;
                rap.Close();
                fsRaport.Close();
                k = 58;
            }
            catch (Exception ex)
            {
                if (rap != null) rap.Close();
                if (fsRaport != null) fsRaport.Close();
                System.Windows.Forms.MessageBox.Show("Wystąpił błąd, linia=" + k+ System.Environment.NewLine + ex.Message, "Błąd", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); throw;
            }

        }


    }
}
