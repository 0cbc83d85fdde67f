using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;
using System.Data.SqlClient;
using Infra.Bazy;

namespace Faktura.FendaRo
{
    public class FrmGazetyStart : Form
    {
        CntrlGazety cntrl;
        Uprawnienia upr;

        private System.ComponentModel.IContainer components = null;
        private Button btnStart;
        private Label label;

        public FrmGazetyStart(CntrlGazety pCntrl, Uprawnienia pUpr)
        {
            InitializeComponent();
            upr = pUpr;
            cntrl = pCntrl;
            label.Text = "";
        }

        /// <summary>
        /// Copies the older tables FAGCenyM, FAGNumerM and FAGOperacM into the current ones. Rows
        /// whose key already exists are skipped, so the copy can be run again. A row that fails to
        /// parse or save shows a message and the loop goes on.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            // The structures and parameters are checked before any table is read.
            cntrl.StartGazet();
            DataTable dt = new DataTable();
            DostepBd dbDP = upr.DajDostepBd();

            //FAGCeny
            dt = dbDP.PolDajDT_DA("select * from FAGCenyM");
            int lp = 0;
            FAGCeny rwFagC = null;
            foreach (DataRow dr in dt.Rows)
            {
                label.Text = "FAGCeny: " + (++lp).ToString() + " / " + dt.Rows.Count.ToString(); label.Refresh();
                try
                {
                    // Customer codes are turned into the current form: the analytic number becomes
                    // seven digits with leading zeros, and the dictionary gets a "K" prefix.
                    // Example: SlAnal 42 gives "0000042".
                    rwFagC = new FAGCeny
                    {   cena = Decimal.Parse(dr["Cena"].ToString()),
                        dataCzas = DateTime.Now,
                        numer = Int32.Parse(dr["Numer"].ToString()),
                        oper = "",
                        rokWydaniaNumeru = Int32.Parse(dr["RokWydaniaNumeru"].ToString()),
                        syKth = Int32.Parse(dr["SlAnal"].ToString()).ToString("0000000"),
                        sySlow = "K" + dr["RdAnal"]?.ToString(),
                    };

                    // The key is dictionary, customer, year and issue number.
                    if( !FAGCeny.CzyIstnieje(rwFagC.sySlow, rwFagC.syKth,rwFagC.rokWydaniaNumeru.Value,rwFagC.numer.Value))
                    {
                        rwFagC.Dopisz();
                    }
                }
                catch (Exception x)
                {
                    MessageBox.Show("FAGCeny: " + x.Message);
                }
            }


            //FAGNumer
            dt = dbDP.PolDajDT_DA("select * from FAGNumerM");
            lp = 0;
            foreach (DataRow dr in dt.Rows)
            {
                label.Text = "FAGNumer: " + (++lp).ToString() + " / " + dt.Rows.Count.ToString(); label.Refresh();
                FAGNumer rwFagN = null;;
                try
                {
                    rwFagN = new FAGNumer
                    {   aktualnyStan = Int32.Parse(dr["AktualnyStan"].ToString()),
                        dataNumeru = DateTime.Parse(dr["DataNumeru"].ToString()),
                        naklad = Int32.Parse(dr["Naklad"].ToString()),
                        numer = Int32.Parse(dr["NrNumeru"].ToString()),
                        oper = "",
                        rok = Int32.Parse(dr["Rok"].ToString()),
                        dataCzas = DateTime.Now
                    };

                    // The key is year and issue number.
                    if (!FAGNumer.CzyIstnieje(rwFagN.rok.Value, rwFagN.numer.Value))
                    {
                        rwFagN.Dopisz();
                    }
                }
                catch (Exception x)
                {
                    MessageBox.Show("FAGNumer: " + x.Message);
                }
            }



            //FAGOperac
            dt = dbDP.PolDajDT_DA("select * from FAGOperacM");
            lp = 0;
            foreach (DataRow dr in dt.Rows)
            {
                label.Text = "FAGOperac: " + (++lp).ToString() + " / " + dt.Rows.Count.ToString(); label.Refresh();
                FAGOperac rwFagO = null;
                try
                {
                    rwFagO = new FAGOperac
                    {   dataCzas = DateTime.Now,
                        numer = Int32.Parse(dr["Numer"].ToString()),
                        oper = "",
                        rok = Int32.Parse(dr["Rok"].ToString()),
                        cena = Decimal.Parse(dr["Cena"].ToString()),
                        dataWystaw = DateTime.Parse(dr["DataWystaw"].ToString()),
                        dataZwrotu = DateTime.Parse(dr["DataZwrotu"].ToString()),
                        ilosc = Int32.Parse(dr["Ilosc"].ToString()),
                        iloscZwrot = Int32.Parse(dr["IloscZwrot"].ToString()),
                        nrDokum = Int32.Parse(dr["NrDokum"].ToString()), 
                        odbieraWZ = dr["OdbieraWZ"].ToString(),
                        syKth  = Int32.Parse(dr["SlAnal"].ToString()).ToString("0000000"), //SlAnal
                        sySlow = "K" + dr["RdAnal"]?.ToString(), //RdAnal
                        symbDok = dr["SymbDok"].ToString(), 
                        wystawilNazwa = dr["WystawilNazwa"].ToString(),
                        wystawilSymbol = dr["WystawilSymbol"].ToString(),
                        wystawionaFaktura = Boolean.Parse(dr["WystawionaFaktura"].ToString()),
                    };

                    // The key is year, issue, document symbol and document number.
                    if (!FAGOperac.CzyIstnieje(rwFagO.rok.Value, rwFagO.numer.Value, rwFagO.symbDok, rwFagO.nrDokum.Value))
                    {
                        rwFagO.Dopisz();
                    }
                }
                catch (Exception x)
                {
                    MessageBox.Show("FAGOperac: " + x.Message);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnStart = new System.Windows.Forms.Button();
            this.label = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(364, 223);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(75, 23);
            this.btnStart.TabIndex = 0;
            this.btnStart.Text = "Start";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // label
            // 
            this.label.AutoSize = true;
            this.label.Location = new System.Drawing.Point(144, 101);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(35, 13);
            this.label.TabIndex = 1;
            this.label.Text = "label1";
            // 
            // FrmGazetyStart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(470, 266);
            this.Controls.Add(this.label);
            this.Controls.Add(this.btnStart);
            this.Name = "FrmGazetyStart";
            this.Text = "FrmGazetyStart";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }

    #region CLASS: CntrlGazety
    [InfraExecutable("FAKT", "FAKTURA")]
    [DbVersion(4, 2)]
    [InitUpr()]
    public class CntrlGazety
    {
        Uprawnienia upr;
        public FAGNumer faGNumer;
        public FAGOperac faGOperac;
        public DateTime dataSprzedazy;
        public DateTime dataWystawienia;
        public DateTime terminZaplaty;
        public string sposobzaplaty;
        public bool wystawFakture = false;

        public string xSySlow = "";
        public string xSyKth = "";

        public string vGAZETYSYSLOW;
        public string vGAZETYREJESTRGOTOWKA;
        public string vGAZETYREJESTRPRZELEW;
        public string vGAZETYCENNIK;
        public string vGAZETYPOZYCJA;


        FAFaktNag fn;

        public CntrlGazety(Uprawnienia upr)
        {
            this.upr = upr;
            UstawParam();
        }

        /// <summary>
        /// Registers the database connection for the report engine and logs the user in; this must
        /// run before any report.
        /// </summary>
        public static void SetUprawnienia(Uprawnienia upr)
        {
            QuabeVo.Database.DataEngine.AddCustomProvider("INFRA", upr.DajDostepBd().DajConnectionString());
            QuabeVo.Auth.Users.LogIn(upr.Login, upr.Opis);
        }

        public static CntrlGazety DajUchwyt(Uprawnienia upr)
        {
            CntrlGazety _cntrl = new CntrlGazety(upr);
            return _cntrl;
        }


        #region STARTOWE
        [InfraExecutable("FAKT", "Gazety: Rejestr numerów")]
        [InfraPerm("FAKT", "FAKTURY", "WIDOK")]
        public void PokazRejestrNumerow()
        {
            using (FrmRejestrNumerow frm = new FrmRejestrNumerow(upr, this))
            {
                frm.ShowDialog();
            }
        }

        [InfraExecutable("FAKT", "Gazety: Dystrybucja gazet")]
        [InfraPerm("FAKT", "FAKTURY", "WIDOK")]
        public void DystrybucjaGazet()
        {
            FrmDystrybucjaGazet frm = new FrmDystrybucjaGazet(upr, this);
            frm.ShowDialog();
        }

        [InfraExecutable("FAKT", "Gazety: Uzgodnienie stanu gazet")]
        [InfraPerm("FAKT", "FAKTURY", "WIDOK")]
        public void UzgodnijStanGazet()
        {
            FrmUzgodnijStanGazet frm = new FrmUzgodnijStanGazet(upr, this);
            frm.ShowDialog();
        }

        [InfraExecutable("FAKT", "Gazety: Raport sprzedazy gazet")]
        [InfraPerm("FAKT", "FAKTURY", "WIDOK")]
        public void RaportSprzedazy()
        {
            CSRaportSprzedazy.CSRaportSprzedazy crtl = new CSRaportSprzedazy.CSRaportSprzedazy(upr, this);
            crtl.Run();
        }

        [InfraExecutable("FAKT", "Gazety: Wydruk kartoteki kontrahenta")]
        [InfraPerm("FAKT", "FAKTURY", "WIDOK")]
        public void WydrukKartotekiKontrahenta()
        {
            CSKartotekaKontrahenta.CSKartotekaKontrahenta crtl = new CSKartotekaKontrahenta.CSKartotekaKontrahenta(upr);
            crtl.Run();
        }

        [InfraExecutable("FAKT", "Gazety: Napraw wskaźnik wystawienia faktury")]
        [InfraPerm("FAKT", "FAKTURY", "WIDOK")]
        public void NaprawWskaznikWystawieniaFaktury()
        {
            Napraw_wsk_wyst_faktury.Napraw_wsk_wyst_faktury n_w_w = 
                    new Napraw_wsk_wyst_faktury.Napraw_wsk_wyst_faktury(upr, this);
            n_w_w.Run();
            // Flags for the year chosen in the report run are rebuilt with errors shown to the
            // user.
            NaprawWskWystFakt(n_w_w.vRok, true);
            MessageBox.Show("Funkcja została wykonana");
        }

        [InfraExecutable("FAKT", "Gazety: Start fakturowania gazet")]
        [InfraPerm("FAKT", "FAKTURY", "WIDOK")]
        public void StartFGazet()
        {
            using (FrmGazetyStart frm = new FrmGazetyStart(this, upr))
            {
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Failures in the Word marker check are ignored so they do not stop start-up; any other
        /// failure is only shown to the user.
        /// </summary>
        public void StartGazet()
        {
            try
            {
                Struktury s = new Struktury(upr);
                s.SprawdzStruktury();
                s.SprawdzParametryGazet();
                try
                {
                    s.SprawdzZnacznikiWord();
                }
                catch
                {
                }
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
            }
        }

        /// <summary>
        /// Reads the dictionary, both invoice registers and the price-list position used for
        /// invoicing. One missing parameter shows a message and leaves it and all later ones null.
        /// </summary>
        public void UstawParam()
        {
            try
            {
                vGAZETYSYSLOW = FAParGlob.DajObiekt("GAZETYSYSLOW").wartoscParam;
                vGAZETYREJESTRGOTOWKA = FAParGlob.DajObiekt("GAZETYREJESTRGOTOWKA").wartoscParam;
                vGAZETYREJESTRPRZELEW = FAParGlob.DajObiekt("GAZETYREJESTRPRZELEW").wartoscParam;
                vGAZETYCENNIK = FAParGlob.DajObiekt("GAZETYCENNIK").wartoscParam;
                vGAZETYPOZYCJA = FAParGlob.DajObiekt("GAZETYPOZYCJA").wartoscParam;
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
            }
        }
        #endregion
        #region REJESTR NUMERÓW
        #region METODY PUBLICZNE

        public DSGazety GetDataGNumer(DSGazety ds)
        {
            ds.FAGNumer.Clear();
            FAGNumer.DajWszystkoMalejąco(ds);

            return ds;
        }

        public DSGazety GetDataGNumerRok(int pRok, DSGazety ds)
        {
            ds.FAGNumer.Clear();
            FAGNumer.DajWszystkoRokMalejąco(pRok, ds);

            return ds;
        }

        public FAGNumer DodajNumer(IWin32Window oknoRodzica)
        {
            FAGNumer rwFAGNumer = null;
            using (FrmRejestrNumerowDM frm = new FrmRejestrNumerowDM(upr, this))
            {

                rwFAGNumer = frm.Dodaj(oknoRodzica);
            }
            return rwFAGNumer;
        }

        public FAGNumer ModyfikujNumer(FAGNumer ent, IWin32Window oknoRodzica)
        {
            faGNumer = ent;
            using (FrmRejestrNumerowDM frm = new FrmRejestrNumerowDM(upr, this))
            {
                ent = frm.Modyfikuj(ent, oknoRodzica);
            }
            return ent;
        }

        /// <summary>
        /// An issue that already has deliveries cannot be deleted, so no delivery ever points to a
        /// missing issue.
        /// </summary>
        public void UsunNumer(FAGNumer faGNumer)
        {
            if (FAGOperac.CzyIstniejeNumer(faGNumer.rok.Value, faGNumer.numer.Value))
            {
                MessageBox.Show("Usuwanie niemożliwe - wykonano już operacja dla tegu numeru", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            faGNumer.Usun();
        }

        #endregion
        #region METODY PRYWATNE
        #endregion

        #endregion
        #region DYSTRYBUCJA GAZET
        //DYSTRYBUCJA GAZET
        #region METODY PUBLICZNE
        public void DajDaneGridaDystrybucjaGazet(DSGazety ds)
        {
            ds.XSlKth.Clear();
            // The customer list is limited to the dictionary from the GAZETYSYSLOW parameter, and
            // this also sets the dictionary later used for prices, deliveries and invoices.
            xSySlow = vGAZETYSYSLOW;
            XSlKth.DajWszystkoGazety(xSySlow, ds);
        }
        #endregion
        #region METODY PRYWATNE
        #endregion
        #endregion
        #region KARTOTEKA GAZET
        //KARTOTEKA GAZET
        //KARTOTEKA GAZET WZ

        #region METODY PUBLICZNE
        public void KartotekaGazet(IWin32Window oknoRodzica)
        {
            using (FrmKartotekaGazet frm = new FrmKartotekaGazet(upr, this))
            {
                frm.ShowDialog(oknoRodzica);
            }
        }
        #endregion


        #region CENNIK GAZET KONTRAHENTA

        public void DajDaneGridaCennikGazetKontrahenta(DSGazety ds)
        {
            ds.FAGCeny.Clear();
            FAGCeny.DajDlaKth(xSySlow, xSyKth, ds);
        }

        public void CennikGazetKontrahenta(XSlKth pXSlKth, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            using (FrmCennikGazetKontrahenta frm = new FrmCennikGazetKontrahenta(pXSlKth, upr, this))
            {
                frm.ShowDialog(oknoRodzica);
            }
        }

        public void CennikGazetKontrahentaDM(FAGCeny pCena, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            FrmCennikGazetKontrahentaDM frm = new FrmCennikGazetKontrahentaDM(pCena, upr, this);
            frm.ShowDialog(oknoRodzica);
        }
        #endregion

        public FAGOperac WZDopisz(IWin32Window oknoRodzica)
        {
            FAGOperac o = null;
            using (FrmKartotekaGazetWZDM frm = new FrmKartotekaGazetWZDM(upr, this))
            {
                o = frm.Dodaj(oknoRodzica);
            }
            return o;
        }

        public FAGOperac WZZmien(FAGOperac pFAGOperac, IWin32Window oknoRodzica)
        {
            FAGOperac o = pFAGOperac;
            using (FrmKartotekaGazetWZDM frm = new FrmKartotekaGazetWZDM(upr, this))
            {
                o = frm.Modyfikuj(pFAGOperac, oknoRodzica);
            }
            return o;
        }


        /// <summary>
        /// Deleting a delivery gives its net copies back to the stock, the reverse of
        /// UzgodnijStanGazet. Example: stock 100, delivery 50 with 12 returned gives 138.
        /// </summary>
        public void WZUsun(FAGOperac pFAGOperac)
        {
            FAGOperac o = pFAGOperac;
            // The issue is read and its stock changed before the transaction opens; only the
            // delete and the stock update are written inside it.
            FAGNumer n = FAGNumer.DajObiekt(o.rok.Value, o.numer.Value);
            n.aktualnyStan += (o.ilosc.Value - o.iloscZwrot.Value);
            Infra.Bazy.DostepBd db = upr.DajDostepBd();
            db.OtworzPolaczenie();
            db.OtworzTransakcje();
            try
            {
                // The delete and the stock update commit or roll back together.
                o.Usun();
                n.Modyfikuj();
                db.ZamknijTransakcje(true);
                db.ZamknijPolaczenie();
            }
            catch (Exception x)
            {
                db.ZamknijTransakcje(false);
                db.ZamknijPolaczenie();
                System.Windows.Forms.MessageBox.Show("Zapis do bazy danych nie powiódł się." + Environment.NewLine + x.Message
                    , "Błąd", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }


        public DSGazety DajOperacjeKontrahenta(DSGazety ds)
        {
            ds.FAGOperac.Clear();
            FAGOperac.DajWszystkoSySlowSyKth(xSySlow, xSyKth, ds);

            return ds;
        }

        public FAGNumer SzukajNumeru(IWin32Window oknoRodzica)
        {
            FrmRejestrNumerow frm = new FrmRejestrNumerow(upr, this);
            return frm.Szukaj(oknoRodzica);
        }
        
        /// <summary>
        /// Ticks on rows already invoiced are cleared first, so only uninvoiced rows can be billed;
        /// with nothing left ticked the user is told and nothing happens.
        /// </summary>
        public void FakturaZGazet(IWin32Window pOknoRodzica, DSGazety ds)
        {
            bool wskaznik = false;
            foreach (DSGazety.FAGOperacRow rw in ds.FAGOperac.Rows)
            {
                if (rw.WystawionaFaktura) { rw.Wskaznik = false; } //pozbywanie się wskaźników, gdy wystawiono FV
                wskaznik = wskaznik || rw.Wskaznik;
            }
            if (!wskaznik)
            {
                MessageBox.Show("Aby wystawić fakturę należy wybrać pozycje do których jeszcze nie wystawiono faktur." 
                    + Environment.NewLine + "Proszę zaznaczyć pozycje do zafakturowania.", "informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            FrmKartotekaGazetGenerujFakture f = new FrmKartotekaGazetGenerujFakture(upr, this);
            f.ShowDialog(pOknoRodzica);
            // The parameter dialog sets wystawFakture and the dates and payment method used below;
            // leaving it without confirming stops here.
            if (!wystawFakture) { return; }


            // The invoice editor opens only after a successful commit, on the header just created.
            if (GenerujFakture(ds))
            {
                CntrlWystawianieFaktur c = new CntrlWystawianieFaktur(upr);
                c.Modyfikuj(false, fn, pOknoRodzica);
            }
        }

        /// <summary>
        /// Builds one invoice for the current customer (xSySlow, xSyKth) from the rows ticked in
        /// Wskaznik, all in a single transaction. Returns false after rollback and a message, true
        /// when committed; fn then holds the new header.
        /// </summary>
        private bool GenerujFakture(DSGazety ds)
        {
            int nLp = 1;
            Infra.Bazy.DostepBd dc = upr.DajDostepBd();
            dc.OtworzPolaczenie();
            dc.OtworzTransakcje();
            try
            {
                XSlKth xsk = Infra.GarmeTor.XSlKth.DajObiekt(this.xSySlow, this.xSyKth);
                string sMiasto = "";
                // Town ids of zero or below mean none is set, and the payer's town and post office
                // stay empty.
                if (xsk.idMiejscowosc > 0)
                    sMiasto = Infra.GarmeTor.XSlMiast.DajObiekt(xsk.idMiejscowosc).nMiasta;
                string sPoczta = "";
                if (xsk.idPocztaMiejsc > 0)
                    sPoczta = Infra.GarmeTor.XSlMiast.DajObiekt(xsk.idPocztaMiejsc).nMiasta;
                XSposobyZaplaty sz = XSposobyZaplaty.DajObiekt(this.sposobzaplaty);
                string typZaplaty = "G";
                if (sz.czyTermin.Value) { typZaplaty = "T"; }
                // Payment methods with a due date use the transfer register and type "T"; all
                // others use the cash register and type "G".
                FARejFakt rf = FARejFakt.DajObiekt((sz.czyTermin.Value ? vGAZETYREJESTRPRZELEW : vGAZETYREJESTRGOTOWKA));
                fn = new FAFaktNag()
                {
                    dataSprzedazy = this.dataSprzedazy,
                    dataWystawienia = this.dataWystawienia,
                    formatNumeruFaktury = rf.formatNumeruFaktury,
                    miejsceWystawienia = FAParGlob.DajObiekt("MIEJSCEFAK").wartoscParam,
                    miesiacSprzedazy = this.dataSprzedazy.Month,
                    nazwaSposobuZaplaty = sz.nazwa,
                    nrParag = 0,
                    odbiorcaSySlow = "",
                    odbiorcaSyKth = "",
                    odbiorcaTypKth = ' ',
                    platnikKodPoczt = xsk.kodPoczt,
                    platnikMiejscowosc = sMiasto,
                    platnikNaKth1 = xsk.naKth1,
                    platnikNaKth2 = xsk.naKth2,
                    platnikNaKth3 = xsk.naKth3,
                    platnikNaKth4 = xsk.naKth4,
                    platnikNaKth5 = xsk.naKth5,
                    platnikNaKth6 = xsk.naKth6,
                    platnikNaSkrKth = xsk.naSkrKth,
                    platnikNIP = xsk.nIP,
                    platnikNrDomu = xsk.nrDomu,
                    platnikNrLokalu = xsk.nrLokalu,
                    platnikPoczta = sPoczta,
                    platnikSyKraj = xsk.syKraj,
                    platnikSyKth = xSyKth,
                    platnikSySlow = xSySlow,
                    platnikTypKth = xsk.typKth,
                    platnikUlica = xsk.ulica,
                    rejestrFaktur = rf.rejestrFaktur,
                    rokSprzedazy = dataSprzedazy.Year,
                    sposobZaplaty = this.sposobzaplaty,
                    terminZaplaty = this.terminZaplaty,
                    typZaplaty = typZaplaty,
                    walutaKwota = 0,
                    walutaPrzelwZl = nLp,
                    walutaSymbol = "PLN",
                    wydrukowano = false,
                    przetranDoFK=false,
                    znakRozdzielajacy=rf.znakRozdzielenia
                };
                // The next number is taken from the register chosen by payment method; numbering
                // restarts each month when the register's scheme is "M", otherwise per year.
                fn.nrFaktury = FAFaktNag.DajKolejnyNrFakt(fn.rejestrFaktur, (rf.sposobNumeracji == "M"), (int)fn.miesiacSprzedazy, (int)fn.rokSprzedazy);
                // The header must be saved before any line, because every line carries its number
                // and register.
                fn.Dopisz();


                FAWykCen cD = FAWykCen.DajObiekt(this.vGAZETYCENNIK);
                FAPozCen pD = FAPozCen.DajObiekt(this.vGAZETYCENNIK, this.vGAZETYPOZYCJA);
                // The VAT rate comes from the configured price-list position and the company's
                // current period, so one rate applies to every line of the invoice.
                XTabVat xtv = XTabVat.DajObiekt(CntrlXOkresy.okresFirmy.okresO, float.Parse(pD.vATProcent.ToString()));
                int nDok = 0;
                foreach (DSGazety.FAGOperacRow rw in ds.FAGOperac.Rows)
                {
                    if (rw.Wskaznik)
                    {
                        nDok += 1;
                        // Net value bills only copies kept: (Ilosc − IloscZwrot) × Cena. Example:
                        // 50 delivered, 12 returned at 2.50 gives 38 × 2.50 = 95.00.
                        decimal nw = ((decimal)(rw.Ilosc - rw.IloscZwrot) * rw.Cena);
                        double vv = (xtv.procVat < 0 ? 0 : xtv.procVat);
                        decimal wv = 0;
                        // VAT is rounded to two places with midpoints away from zero, per line; a
                        // negative VAT rate is treated as 0. Example: 95.00 at 23% gives 21.85;
                        // 10.05 at 5% gives 0.5025, which becomes 0.50.
                        wv = Math.Round(nw * decimal.Parse(vv.ToString()) / 100, 2, MidpointRounding.AwayFromZero);



                        FAFaktPoz fp = new FAFaktPoz()
                        {
                            cenaJednostkowa = rw.Cena,
                            cenaPoUpuscie = rw.Cena,
                            cenIleMiejscDzies = 2,
                            ilosc = (decimal)(rw.Ilosc - rw.IloscZwrot),
                            jednostkaMiary = "egz",
                            kodCennika = this.vGAZETYCENNIK,
                            kodPozycjiCennikowej = this.vGAZETYPOZYCJA,
                            lp = nDok,
                            miesiacSprzedazy = fn.miesiacSprzedazy,
                            nazwaCennika = cD.nazwa,
                            nazwaPozycji1 = pD.nazwaPozycji1,
                            nazwaPozycji2 = "numer " + rw.Numer.ToString() + "/" + rw.Rok.ToString(),
                            nettoWartosc = nw,
                            nrFaktury = fn.nrFaktury,
                            pozVat = xtv.pozVat,
                            rejestrFaktur = fn.rejestrFaktur,
                            rokSprzedazy = fn.rokSprzedazy,
                            syMat = rw.Rok.ToString() + rw.Numer.ToString().PadRight(4) + rw.SymbDok.PadRight(5) + rw.NrDokum.ToString().PadRight(6),
                            vatProcent = decimal.Parse(xtv.procVat.ToString()),
                            vatWartosc = wv
                        };
                        fp.Dopisz();
                        // The header total is raised by each line's net plus VAT and saved after
                        // every line, so it always equals the sum of the lines written so far
                        // within the transaction.
                        fn.walutaKwota += nw + wv;
                        fn.Modyfikuj();

                        // The stored delivery is marked invoiced inside the same transaction as
                        // the invoice lines, so a failure rolls back both and the delivery stays
                        // billable.
                        FAGOperac f = FAGOperac.DataRow2FAGOperac(rw);
                        f.wystawionaFaktura = true;
                        f.Modyfikuj();

                    }
                }
                dc.ZamknijTransakcje(true);
                dc.ZamknijPolaczenie();
                // The in-memory rows are updated only after the whole transaction commits.
                foreach (DSGazety.FAGOperacRow rw in ds.FAGOperac.Rows)
                {
                    if (rw.Wskaznik)
                    {
                        rw.WystawionaFaktura = true; 
                        rw.Wskaznik = false;
                    }
                }
            }
            catch (Exception x)
            {
                dc.ZamknijTransakcje(false);
                dc.ZamknijPolaczenie();
                System.Windows.Forms.MessageBox.Show("Utworzenie faktury nie powiodło się." + Environment.NewLine + x.Message
                    , "Błąd", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rebuilds stock for the year: all current stock values are reset first, then each
        /// delivery subtracts copies delivered and adds back returns. Example: reset to 0,
        /// deliveries of 50 with 12 returned and 30 with 0 returned give 0 − 38 − 30 = −68.
        /// </summary>
        public void UzgodnijStanGazet(int pRok, Label pSlad)
        {
            Infra.Bazy.DostepBd dc = upr.DajDostepBd();
            dc.OtworzPolaczenie();
            dc.OtworzTransakcje();
            try
            {

                // The reset must run before the loop, or every rerun would subtract the same
                // deliveries again.
                FAGNumer.WyczyscAktualnyStan(pRok);
                DataSet ds = new DataSet();
                FAGOperac.DajWszystkoDlaRok(pRok, ds);
                foreach (object rw in ds.Tables["FAGOperac"].Rows)
                {
                    FAGOperac f = FAGOperac.DataRow2FAGOperac((DataRow)rw);
                    FAGNumer n = FAGNumer.DajObiekt(f.rok.Value, f.numer.Value);
                    n.aktualnyStan = n.aktualnyStan.Value - f.ilosc.Value + f.iloscZwrot.Value;
                    n.Modyfikuj();
                    pSlad.Text = f.rok.ToString() + " " + f.numer.ToString(); 
                    pSlad.Refresh();
                }
                dc.ZamknijTransakcje(true);
                dc.ZamknijPolaczenie();
                MessageBox.Show("Stan został uzgodniony", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch(Exception x) {
                dc.ZamknijTransakcje(false);
                dc.ZamknijPolaczenie();
                MessageBox.Show("Stan poostał bez zmian, wystąpiły błędy:" + Environment.NewLine + x.Message
                    , "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);            
            }
        }

        /// <summary>
        /// Clears and then sets again the invoiced flags for the year in one transaction, so a
        /// failure leaves the old flags intact. Errors are shown only when pWyswietlacKomunikat is
        /// true.
        /// </summary>
        public void NaprawWskWystFakt(int pRok,bool pWyswietlacKomunikat)
        {
            Infra.Bazy.DostepBd dc = upr.DajDostepBd();
            dc.OtworzPolaczenie();
            dc.OtworzTransakcje();
            try
            {
                FAGOperac.ZerujWskWystFakt(pRok);
                FAGOperac.UstawWskWystFakt(pRok);
                dc.ZamknijTransakcje(true);
                dc.ZamknijPolaczenie();
            }
            catch (Exception x)
            {
                dc.ZamknijTransakcje(false);
                dc.ZamknijPolaczenie();
                if (pWyswietlacKomunikat)
                    System.Windows.Forms.MessageBox.Show("Aktualizacja nie powiodła się." + Environment.NewLine + x.Message
                        , "Błąd", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        #endregion
    }
    #endregion
}
