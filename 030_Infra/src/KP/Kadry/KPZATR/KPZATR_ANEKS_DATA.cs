/*
 * Lets a user view, add or modify one employment-conditions record (KPKHP) of a contract or annex
 * in a WinForms dialog. One of three open methods sets the window mode and the add/modify mode,
 * then hands the controller to the base window. WczytanieDanychWybranejOsoby and
 * WczytanieDanychWgWartosciPocz copy the selected record into the controls. The nested
 * WartosciPoczatkowe snapshot keeps later reloads, such as after a date change, from overwriting
 * fields the user has already edited. The OK handler writes the controls back into the same record
 * and saves it in a transaction. Lookup buttons, a structure picker and a store/repeat set kept on
 * CtrlKPZATR fill the fields in between.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infra.FrameworkExtensions.StringExtensions;
namespace Infra.KP.Kadry.KPZATR
{
    using Infra.Formy;
    using Infra.KP.Dziedzinowa;
    using Infra.KP.Exceptions;
    using Infra.KP.Komponent;
    using Infra.KP.Slowniki;
    using Infra.KP.Bazowe;
    using Infra.Standardy;
    using Infra.GarmeTor;
    using Infra.GarmeTor.Wspolne;
    using Infra.GarmeTor.XKP;
    using Infra.GarmeTor.XKP.Exceptions;
    using Infra.GarmeTor.XKP.StrukturyDanychKP;
    using Infra.KP.Alerty;
    using Infra.GarmeTor.XKPSlowniki;
    using Infra.Narzedzia;
    using Infra.Testy;

    /// <summary>
    /// Dialog for one KPKHP record; all data reads and writes go through the CtrlKPZATR_UP_ANEKS
    /// controller passed to an open method.
    /// </summary>
    public class KPZATR_ANEKS_DATA : OknoEdycjaDanychXKOPUmowa
    {
        /// <summary>
        /// The controller given at open time. It supplies the selected record (WybranyZapisKPKHP),
        /// the operator rights, the dataset and the save methods, so nearly every member depends on
        /// it being set.
        /// </summary>
        private CtrlKPZATR_UP_ANEKS refctrlKPZATRUPANEKS;
        /// <summary>
        /// Same object as refctrlKPZATRUPANEKS, held under the type the base window expects and
        /// returned by ReferencjaCtrl.
        /// </summary>
        private CtrlOknoWybranaUmowaXKOP referencjaCtrl;
        /// <summary>
        /// This and the following controller handles start null and are created on the first lookup
        /// click that needs them, then reused for the life of the window.
        /// </summary>
        private CntrlXZaklady refctrlXZaklady;
        private CtrlKPSlKOrg refctrlKPSlKOrg;
        private CtrlKPSlStPr refctrlKPSlStPr;
        private CtrlKPSlSysPl refctrlKPSlSysPl;
        private CtrlKPSlMPracy refctrlKPSlMPracy;
        private CtrlKPSlMWyp refctrlKPSlMWyp;
        private CtrlKPKalendarze refctrlKPKalendarze;
        /// <summary>
        /// Ustalany podczas wczytywania danych do okl
        /// </summary>
        private XOkresy okresObrach = null;
        /// <summary>
        /// Pierwszy zaklad w okresObrach
        /// </summary>
        private XZaklady pierwszyZaklad = null;
        /// <summary>
        /// Snapshot of the nine editable fields, created in the constructor. It decides which
        /// fields a reload may overwrite.
        /// </summary>
        private WartosciPoczatkowe wartosciPoczatkowe;
        /// <summary>
        /// Tryb, w jaki zostal ustawiony dostep (dopisywanie/modyfikacja)
        /// </summary>
        private TrybPracyDopiszModyfikujEnum trybpracyDopiszModyfikuj = TrybPracyDopiszModyfikujEnum.NaDataDodawanePowyzej;

        /// <summary>
        /// Designer container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private InfraDateEdit datazmianyDateEdit;
        private System.Windows.Forms.Label labelDataZmiany;
        private System.Windows.Forms.Label labelZaklad;
        private ProstySlownikStruktKontrolka zakladProstySlStrukt;
        private ProstySlownikStruktKontrolka komorkaProstySlStrukt;
        private System.Windows.Forms.Label labelKomorka;
        private ProstySlownikStruktKontrolka stanowiskoProstySlStrukt;
        private System.Windows.Forms.Label labelStanowisko;
        private System.Windows.Forms.Label labelmiejscepracy;
        private System.Windows.Forms.Label labelKalendarz;
        private InfraTextBox miejscepracyText;
        private System.Windows.Forms.Label labelWymiarEtatu;
        private ProstySlownikKontrolka kalendarzProstySlownik;
        private ProstySlownikKontrolka systemplacyProstySlownik;
        private System.Windows.Forms.Label labelSystemPlacy;
        private ProstySlownikKontrolka miejscewyplatyProstySlownik;
        private System.Windows.Forms.Label labelMiejsceWyplaty;
        private Infra.KP.Komponent.HelpButton helpButton;
        private System.Windows.Forms.Button buttonPowtorzZestaw;
        private System.Windows.Forms.Button buttonZapamietajZestaw;
        private InfraTextBox txtWymiarEtatuLicznik;
        private System.Windows.Forms.Label label3;
        private InfraTextBox txtWymiarEtatuMianownik;
        private System.Windows.Forms.Button btnKopiuj;

        /// <summary>
        /// Null until OtworzOknoDoEdycji has run, so the contract data read through it is
        /// unavailable before opening.
        /// </summary>
        protected override ICtrlOknoWybranaUmowaXKOP ReferencjaCtrl
        {
            get { return (ICtrlOknoWybranaUmowaXKOP)referencjaCtrl; }
        }

        /// <summary>
        /// Reads through refctrlKPZATRUPANEKS, so it needs the controller set by an open method
        /// first.
        /// </summary>
        protected override Infra.Bezpieczenstwo.Uprawnienia UprawnieniaOperatora { get { return refctrlKPZATRUPANEKS.CtrlKontekstowa.UprawnieniaOperatora; } }

        public void OtworzOknoDoEdycji(Form oknowywolujace, CtrlKPZATR_UP_ANEKS referencjaCtrl_par)
        {
            // Both references are set before the base call so that overrides in this class reached
            // during opening can read the controller.
            referencjaCtrl = refctrlKPZATRUPANEKS = referencjaCtrl_par;

            // The Repeat button is enabled only when a set was stored earlier. That set is held on
            // CtrlKPZATR, not on this window, so it carries over to later windows.
            buttonPowtorzZestaw.Enabled = CtrlKPZATR.WarZatrud_KPZATRANEKS.DaneReady;
            base.OtworzOknoDoEdycji(oknowywolujace, referencjaCtrl_par);
        }
        /// <summary>
        /// Ustawienie obiektów danych dla Okna
        /// </summary>
        public override void OtworzOknoDoEdycji(Form oknowywolujace, ICtrlOknoWybranaUmowaXKOP referencjaCtrl_par)
        {
            // The as cast yields null for any other controller type, and that null is passed on
            // unchanged.
            this.OtworzOknoDoEdycji(oknowywolujace, referencjaCtrl_par as CtrlKPZATR_UP_ANEKS);
        }

        /// <summary>
        /// Add mode: the change date stays editable, saving passes no minimum date, and the record
        /// is stamped as an annex. The snapshot is taken before loading, so the first load compares
        /// against the still-empty controls.
        /// </summary>
        public void OtworzOknoDopisywanie(Form oknowywolujace, CtrlKPZATR_UP_ANEKS referencjaCtrl_par)
        {
            TrybPracyOkna = TrybPracyOknaEnum.Edycja;
            trybpracyDopiszModyfikuj = TrybPracyDopiszModyfikujEnum.NaDataDodawanePowyzej;
            wartosciPoczatkowe.ZapamietanieWartosciPocz(this);
            OtworzOknoDoEdycji(oknowywolujace, referencjaCtrl_par);
        }

        /// <summary>
        /// Modify mode: the date is read-only, and saving passes the record's original date as the
        /// minimum.
        /// </summary>
        public void OtworzOknoModyfikacja(Form oknowywolujace, CtrlKPZATR_UP_ANEKS referencjaCtrl_par)
        {
            TrybPracyOkna = TrybPracyOknaEnum.Edycja;
            trybpracyDopiszModyfikuj = TrybPracyDopiszModyfikujEnum.Modyfikacja;
            OtworzOknoDoEdycji(oknowywolujace, referencjaCtrl_par);
        }

        /// <summary>
        /// Browse mode uses the NaWybranejDacie window mode and otherwise behaves like
        /// modification.
        /// </summary>
        public void OtworzOknoPrzegladanie(Form oknowywolujace, CtrlKPZATR_UP_ANEKS referencjaCtrl_par)
        {
            TrybPracyOkna = TrybPracyOknaEnum.NaWybranejDacie;
            trybpracyDopiszModyfikuj = TrybPracyDopiszModyfikujEnum.Modyfikacja;
            OtworzOknoDoEdycji(oknowywolujace, referencjaCtrl_par);
        }

        /// <summary>
        /// Wczytuje dane wybranej osoby (DataSet wybranej osoby jest ustawiony w referencjiCtrl)
        /// </summary>
        protected override void WczytanieDanychWybranejOsoby()
        {
            // Invalidates only the group itself before loading. After the fields are filled, the
            // group and its children are invalidated and repainted at once.
            groupDaneDoEdycji.Invalidate(false);
            base.WczytanieDanychWybranejOsoby();

            KPKHP kphp = refctrlKPZATRUPANEKS.WybranyZapisKPKHP;

            // The date is set before WczytanieDanychWgWartosciPocz because that method derives the
            // period and the first plant from it.
            datazmianyDateEdit.Value = kphp.dataZmiany;

            // Only add mode lets the user pick the change date. In both other modes the date of
            // the selected record is fixed.
            if (trybpracyDopiszModyfikuj == TrybPracyDopiszModyfikujEnum.NaDataDodawanePowyzej)
            {
                datazmianyDateEdit.ReadOnly = false;
            }
            else
            {
                datazmianyDateEdit.ReadOnly = true;
            }

            WczytanieDanychWgWartosciPocz();

            groupDaneDoEdycji.Invalidate(true);
            groupDaneDoEdycji.Update();
        }

        /// <summary>
        /// Wczytywanie danych bazujac na wartosciach poczatkowych pol
        /// </summary>
        private void WczytanieDanychWgWartosciPocz()
        {
            // Recomputes the per-field flags: a field counts as untouched, and may be refilled,
            // only if its current value still equals the last snapshot. The return value is not
            // used here.
            wartosciPoczatkowe.Sprawdzenie_ModyfikacjaWartosci(this);

            // The period comes from the change date. The plant dictionary prefix depends on it, so
            // a new date means a new prefix.
            okresObrach = XOkresy.DajOkresDlaDaty(datazmianyDateEdit.Value, true);
            zakladProstySlStrukt.CzlonPrzed = XZaklady.CzlonPrzed(okresObrach.okresO);

            // Kept for SlStrukt_OnStrukturaClick, which falls back to it when a structure element
            // names no plant.
            pierwszyZaklad = XZaklady.PierwszyZakladWOkresie(okresObrach.okresO, XKPConst.SymbolXZaklad);

            KPKHP kphp = refctrlKPZATRUPANEKS.WybranyZapisKPKHP;

            //Wstawienie wartosci poczatkowych

            if (wartosciPoczatkowe[systemplacyProstySlownik])
            {
                // A code is loaded only if it is non-null and present in the dictionary. Otherwise
                // the control keeps whatever it already shows.
                if (kphp.sysWynagr != null && KPSlSysPl.CzyIstnieje(XKPConst.SymbolSlSysPl, kphp.sysWynagr))
                {
                    systemplacyProstySlownik.Wartosc = (IKlasaDziedzinowa)KPSlSysPl.DajObiekt(XKPConst.SymbolSlSysPl, kphp.sysWynagr);
                }
            }
            if (wartosciPoczatkowe[miejscewyplatyProstySlownik])
            {
                if (kphp.miejsceWypl != null && KPSlMWyp.CzyIstnieje(kphp.miejsceWypl))
                {
                    miejscewyplatyProstySlownik.Wartosc = (IKlasaDziedzinowa)KPSlMWyp.DajObiekt(kphp.miejsceWypl);
                }
            }

            // For a pay-type change record, the remaining fields come from the previous conditions
            // instead of the selected record. Pay system and payment place were already taken from
            // the selected record above, so this order decides which record feeds which field.
            if (kphp.typZmiany == TypZmianyHistoriaPracy.Place.Symbol[0])
            {
                kphp = refctrlKPZATRUPANEKS.WczytaniePoprzWarZatrudnienia(kphp.dataZmiany, TypZmianyHistoriaPracy.MaskaAU);
            }

            // Plant, unit and position are refilled only together: if the user edited any one of
            // them, none of the three is reloaded and their locks are left as they are.
            if (wartosciPoczatkowe[zakladProstySlStrukt] && wartosciPoczatkowe[komorkaProstySlStrukt] && wartosciPoczatkowe[stanowiskoProstySlStrukt])
            {
                if (kphp.zaklad != null && XZaklady.CzyIstnieje(okresObrach.okresO, kphp.zaklad))
                {
                    zakladProstySlStrukt.Wartosc = (IKlasaDziedzinowa)XZaklady.DajObiekt(okresObrach.okresO, kphp.zaklad);
                }
                if (kphp.komorka != null && KPSlKOrg.CzyIstnieje(XKPConst.SymbolSlKOrg, kphp.komorka))
                {
                    komorkaProstySlStrukt.Wartosc = (IKlasaDziedzinowa)KPSlKOrg.DajObiekt(XKPConst.SymbolSlKOrg, kphp.komorka);
                }
                if (kphp.stanowPr != null && KPSlStPr.CzyIstnieje(XKPConst.SymbolSlStPr, kphp.stanowPr))
                {
                    stanowiskoProstySlStrukt.Wartosc = (IKlasaDziedzinowa)KPSlStPr.DajObiekt(XKPConst.SymbolSlStPr, kphp.stanowPr);
                }
                //
                zakladProstySlStrukt.BlokujSlownik = false;
                // All three structure fields are unlocked first, so a lock from an earlier load
                // does not persist when the model no longer requires it.
                komorkaProstySlStrukt.BlokujSlownik = false;
                stanowiskoProstySlStrukt.BlokujSlownik = false;

                // The operator's basic model for this period decides which of the three fields are
                // locked again.
                CntrlXSOUser ctrlXSOU = new CntrlXSOUser(uprawnienia);
                int xmodel = ctrlXSOU.DajPodstawowyModelModulu(okresObrach.okresO, Infra.GarmeTor.XKP.XKPConst.SymbolModulu);
                // A value of -1 means no basic model, which leaves all three fields unlocked.
                if (xmodel != -1)
                {
                    DSXSOModel dsxsomodel = new DSXSOModel();

                    XSOModel.DajWszystkoSortNrDef(okresObrach.okresO, xmodel, dsxsomodel);

                    // Locks the plant field when any model row has segment symbol "XSZ". The next
                    // two checks do the same with "XSK" for the unit and "XSS" for the position.
                    if (dsxsomodel.XSOModel.Any((DSXSOModel.XSOModelRow m) => { return m.SySlowSegm == "XSZ"; }))
                        zakladProstySlStrukt.BlokujSlownik = true;

                    if (dsxsomodel.XSOModel.Any((DSXSOModel.XSOModelRow m) => { return m.SySlowSegm == "XSK"; }))
                        komorkaProstySlStrukt.BlokujSlownik = true;

                    if (dsxsomodel.XSOModel.Any((DSXSOModel.XSOModelRow m) => { return m.SySlowSegm == "XSS"; }))
                        stanowiskoProstySlStrukt.BlokujSlownik = true;

                }
            }

            // Place of work: the record's own text is used when present. Otherwise the default
            // dictionary entry supplies one.
            if (wartosciPoczatkowe[miejscepracyText])
            {
                string miejscepracyString;
                miejscepracyString = kphp.miejscePracy;
                if (String.IsNullOrEmpty(miejscepracyString))
                {
                    KPSlMPracy mpracy;
                    mpracy = KPSlMPracy.DajObiektDomyslny();
                    if (mpracy != null)
                    {
                        // An entry whose idRodzica is 50 or more gives its tag text with the
                        // double quotes removed. Any other entry has its tag evaluated as a
                        // function, using the unit and plant codes already loaded into the
                        // controls above.
                        if (mpracy.idRodzica >= 50)
                        {
                            miejscepracyString = mpracy.znacznik.Replace("\"", "");
                        }
                        else
                        {
                            // Any exception in the evaluation is discarded, and the text then
                            // falls back to the record's empty or null value.
                            try
                            {
                                if (refctrlKPSlMPracy == null)
                                {
                                    refctrlKPSlMPracy = CtrlKPSlMPracy.DajUchwyt(UprawnieniaOperatora);
                                }
                                KPSlKOrg kOrg = this.komorkaProstySlStrukt.Wartosc as KPSlKOrg;
                                if (kOrg != null)
                                {
                                    refctrlKPSlMPracy.ZnacznikiFunkcje.MiejscaPracyInformacjeBazowe.SymbolKomorki = kOrg.kod;
                                }
                                XZaklady xz = this.zakladProstySlStrukt.Wartosc as XZaklady;
                                if (xz != null)
                                {
                                    refctrlKPSlMPracy.ZnacznikiFunkcje.MiejscaPracyInformacjeBazowe.SymbolZakladu = xz.syZak;
                                }

                                MiejscaPracyZnacznikiFunkcje mpracyZFunkcje = new MiejscaPracyZnacznikiFunkcje(refctrlKPSlMPracy);
                                miejscepracyString = mpracyZFunkcje.WywolanieFunkcji(mpracy.znacznik);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                miejscepracyText.Text = miejscepracyString;
            }

            // The calendar is set whatever its flag says, as two-digit text; for example calendar
            // 7 becomes "07".
            kalendarzProstySlownik.Text = kphp.kalendarz.ToString("00");
            WymiarEtatu dane;
            dane = new WymiarEtatu();

            // Splits the stored etat text into counter and denominator. The UInt16 casts match the
            // DataType set in the constructor.
            dane = dane.FromString00L00M(kphp.etat);
            if (wartosciPoczatkowe[txtWymiarEtatuLicznik])
            {
                txtWymiarEtatuLicznik.Value = (System.UInt16)dane.Licznik;
            }
            if (wartosciPoczatkowe[txtWymiarEtatuMianownik])
            {
                txtWymiarEtatuMianownik.Value = (System.UInt16)dane.Mianownik;
            }

            // The values just loaded become the new baseline, so the next reload compares against
            // them.
            wartosciPoczatkowe.ZapamietanieWartosciPocz(this);
        }
        protected override bool SprawdzKontrolke(object sender)
        {
            // Every control passes, so Control_Validating never cancels validation.
            bool ret = true;
            string nazwakontrolki = ((Control)sender).Name;
            return ret;
        }

        protected override void Control_Validating(object sender, CancelEventArgs e)
        {
            if (!SprawdzKontrolke(sender))
            {
                e.Cancel = true;
            }
        }

        protected override void buttonOK_Click(object sender, EventArgs e)
        {
            // Stops before touching the record if any field fails validation.
            if (!InfraFormExtender.Validate(this))
            {
                return;
            }

            KPKHP kphp = this.refctrlKPZATRUPANEKS.WybranyZapisKPKHP;

            // The minimum date is captured before dataZmiany is overwritten: null in add mode, the
            // record's original date in modify mode.
            DateTime? dataminimalno;
            if (trybpracyDopiszModyfikuj == TrybPracyDopiszModyfikujEnum.NaDataDodawanePowyzej)
            {
                dataminimalno = null;
            }
            else
            {
                dataminimalno = kphp.dataZmiany;
            }

            kphp.kodUmowy = this.ReferencjaCtrl.ReferencjaKPKUPiC.kodUmowy;

            // Only the date part of the edited value is stored.
            kphp.dataZmiany = datazmianyDateEdit.Value.Date;

            // The counter and denominator are rebuilt into etat text through WymiarEtatu.ToString,
            // the write-side counterpart of FromString00L00M used when loading.
            WymiarEtatu szablonEtat = new WymiarEtatu
            {
                Licznik = Convert.ToInt32((UInt16)txtWymiarEtatuLicznik.Value),
                Mianownik = Convert.ToInt32((UInt16)txtWymiarEtatuMianownik.Value)
            };
            kphp.etat = szablonEtat.ToString();

            // An empty calendar field stores number 0 with an empty name.
            KPSlKalen kalen = (KPSlKalen)kalendarzProstySlownik.Wartosc;
            if (kalen == null)
            {
                kphp.kalendarz = 0;
                kphp.nzKalendarz = "";
            }
            else
            {
                kphp.kalendarz = kalen.nrKal;

                // Keeps at most 30 characters of the short name; for example a 45-character name
                // stores its first 30.
                kphp.nzKalendarz = kalen.nazwaSkr.Substring(0, System.Math.Min(kalen.nazwaSkr.Length, 30));
            }

            // Unit, payment place, position, pay system and plant overwrite the record only when
            // their control holds an object. Otherwise the record keeps its previous code and
            // name. Place of work is always overwritten with the text.
            KPSlKOrg kOrg = this.komorkaProstySlStrukt.Wartosc as KPSlKOrg;
            if (kOrg != null)
            {
                kphp.komorka = kOrg.kod;
                kphp.nzKomorka = kOrg.nazwa;
            }
            kphp.miejscePracy = miejscepracyText.Text;

            KPSlMWyp wyp = this.miejscewyplatyProstySlownik.Wartosc as KPSlMWyp;
            if (wyp != null)
            {
                kphp.miejsceWypl = wyp.nrMWyp;
                kphp.nzMiejsceWypl = wyp.nazwaSkr;
            }

            KPSlStPr stanowisko = this.stanowiskoProstySlStrukt.Wartosc as KPSlStPr;
            if (stanowisko != null)
            {
                kphp.stanowPr = stanowisko.kod;

                // The position name is cut to the size of column NzStanowPr in table KPKHP as read
                // from the database. For example, with size 40 a 55-character name keeps 40.
                DefPolTabeli objdpt = new AnalizaBazySql(UprawnieniaOperatora.DajDostepBd()).DajDefKolumnyTabeli("KPKHP", "NzStanowPr");
                kphp.nzStanowPr = stanowisko.nazwa.Substring(0, stanowisko.nazwa.Length > objdpt.rozmiar ? objdpt.rozmiar : stanowisko.nazwa.Length);
            }

            KPSlSysPl system = this.systemplacyProstySlownik.Wartosc as KPSlSysPl;
            if (system != null)
            {
                kphp.sysWynagr = system.kod;
                kphp.nzSysWynagr = system.nazwaSkr.Substr(0, 30, false);
            }
            // Only add mode stamps the change type, with the first character of the annex symbol.
            // Modification keeps the record's existing type.
            if (trybpracyDopiszModyfikuj == TrybPracyDopiszModyfikujEnum.NaDataDodawanePowyzej)
            {
                kphp.typZmiany = TypZmianyHistoriaPracy.Aneks.Symbol[0];
            }
            XZaklady zaklad = this.zakladProstySlStrukt.Wartosc as XZaklady;
            if (zaklad != null)
            {
                kphp.zaklad = zaklad.syZak;
                kphp.nzZaklad = zaklad.naZak;
            }

            // Inside one transaction the record is saved with the minimum date. If that succeeds,
            // the dataset is refreshed and commit is requested on dispose, whatever the refresh
            // returns. The window closes only if zatwierdzDataSet ends up true.
            bool zatwierdzDataSet = false;
            try
            {
                using (ITransakcjaBD td = IoC.DajObiekt<ITransakcjaBD>())
                {
                    zatwierdzDataSet = this.refctrlKPZATRUPANEKS.ZapisanieKPKHPDoBazy(dataminimalno);

                    if (zatwierdzDataSet)
                    {
                        zatwierdzDataSet = this.refctrlKPZATRUPANEKS.ZapamietanieKPKHPDataSet();
                        td.ZatwierdzPrzyDispose();
                    }
                }
            }
            catch (Exception_NieokreslonyKPKalenNorRok x)
            {
                // Missing calendar norm for the year: the message is shown and the window still
                // closes. The other two exceptions show their message and leave the window open.
                OknaDialogowe.AsteriskSzablon(x.Message);
                zatwierdzDataSet = true;
            }
            catch (Exception_NieokreslonyObiektUmowy ex)
            {
                OknaDialogowe.AsteriskSzablon(ex.Message);
            }
            catch (Exception_NieokreslonyObiektKPKHP ex)
            {
                OknaDialogowe.AsteriskSzablon(ex.Message);
            }
            if (zatwierdzDataSet)
            {
                Close();
            }
        }

        /// <summary>
        /// Also wired to buttonOK.Click in InitializeComponent. It checks the contract's change
        /// history and only warns about gaps; it does not stop saving. int.Parse throws if
        /// nrewidText is not an integer.
        /// </summary>
        private void buttonOK_Click_1(object sender, EventArgs e)
        {
            CntrlKPKUPICKontrola ctrlKPKUPICKontrola = new CntrlKPKUPICKontrola(this.uprawnienia);
            KPKUPiC kpkupic = this.ReferencjaCtrl.ReferencjaKPKUPiC;

            bool bylyBrakiWHistoriiZmian = !ctrlKPKUPICKontrola.KPKUPIC_Kontrola_Umowa(this.refctrlKPZATRUPANEKS.CtrlKontekstowa.UprawnieniaOperatora.Login, int.Parse(this.nrewidText.Text), kpkupic.nrUmowy);

            if (bylyBrakiWHistoriiZmian)
            {
                OknaDialogowe.WarningSzablon("Historia zmian warunków umowy zawiera braki niektórych danych.");
            }
        }


        protected override void buttonAnuluj_Click(object sender, EventArgs e)
        {
            // Closes without writing anything back into the record.
            this.Close();
        }

        /// <summary>
        /// Wartosci wersji okna
        /// </summary>
        public KPZATR_ANEKS_DATA()
        {
            InitializeComponent();
            this.Text = "Edycja danych";
            // Fixed dictionary prefixes for unit, position and pay system. The plant prefix
            // depends on the period and is set during loading.
            komorkaProstySlStrukt.CzlonPrzed = XKPConst.SymbolSlKOrg;
            komorkaProstySlStrukt.CzlonPo = "";
            stanowiskoProstySlStrukt.CzlonPrzed = XKPConst.SymbolSlStPr;
            stanowiskoProstySlStrukt.CzlonPo = "";
            systemplacyProstySlownik.CzlonPrzed = XKPConst.SymbolSlSysPl;
            systemplacyProstySlownik.CzlonPo = "";

            // Replaces the designer's int type with UInt16, which the casts in loading, saving and
            // validation rely on.
            txtWymiarEtatuLicznik.DataType = typeof(System.UInt16);
            txtWymiarEtatuMianownik.DataType = typeof(System.UInt16);

            // Must come after InitializeComponent, because the snapshot reads the controls' Name
            // values.
            wartosciPoczatkowe = new WartosciPoczatkowe(this);
            // Store and repeat handlers are attached here, not in InitializeComponent.
            buttonPowtorzZestaw.Click += new EventHandler(buttonPowtorzZestaw_Click);
            buttonZapamietajZestaw.Click += new EventHandler(buttonZapamietajZestaw_Click);

            infraFormExtender.ExtendForm();
        }

        /// <summary>
        /// Tracks nine fields by control Name. SortedList orders the keys alphabetically, and slot
        /// i of both ArrayLists belongs to Keys[i] in that order. Adding two controls with the same
        /// Name would throw.
        /// </summary>
        internal class WartosciPoczatkowe
        {
            private ArrayList alistPocz;
            private ArrayList alistNowe;
            private SortedList<string, bool> slistModif;
            private int rozmiartablic;

            /// <summary>
            /// True when the field was unchanged at the last Sprawdzenie_ModyfikacjaWartosci,
            /// meaning it may be refilled. A control not among the nine throws
            /// KeyNotFoundException.
            /// </summary>
            public bool this[Control kontrolka]
            {
                get
                {
                    return slistModif[kontrolka.Name];
                }
            }

            /// <summary>
            /// Place-of-work text equal to this value is recorded as null.
            /// </summary>
            private string miejscepracyDefault = "";

            internal WartosciPoczatkowe(KPZATR_ANEKS_DATA ref_src)
            {
                slistModif = new SortedList<string, bool>();
                slistModif.Add(ref_src.txtWymiarEtatuLicznik.Name, false);
                slistModif.Add(ref_src.txtWymiarEtatuMianownik.Name, false);
                slistModif.Add(ref_src.kalendarzProstySlownik.Name, false);
                slistModif.Add(ref_src.komorkaProstySlStrukt.Name, false);
                slistModif.Add(ref_src.miejscepracyText.Name, false);
                slistModif.Add(ref_src.miejscewyplatyProstySlownik.Name, false);
                slistModif.Add(ref_src.stanowiskoProstySlStrukt.Name, false);
                slistModif.Add(ref_src.systemplacyProstySlownik.Name, false);
                slistModif.Add(ref_src.zakladProstySlStrukt.Name, false);
                rozmiartablic = slistModif.Count;

                // Both lists are filled with nulls so the indexed assignments in
                // ZapamietanieWartosci have slots to write to; capacity alone creates no elements.
                alistPocz = new ArrayList(rozmiartablic);
                alistNowe = new ArrayList(rozmiartablic);
                for (int i = 0; i < rozmiartablic; i++)
                {
                    alistNowe.Add(null);
                    alistPocz.Add(null);
                }
            }

            /// <summary>
            /// Writes a normalised value for each field into the given list at its key's index.
            /// Null or zero counters and denominators become null, other numbers become their text
            /// (for example 3 gives "3"). Dictionary controls give their Wartosc object.
            /// </summary>
            private void ZapamietanieWartosci(ArrayList ref_alist, KPZATR_ANEKS_DATA ref_src)
            {
                string nazwa;
                int index;
                nazwa = ref_src.txtWymiarEtatuLicznik.Name;
                index = slistModif.IndexOfKey(nazwa);
                ref_alist[index] = ((ref_src.txtWymiarEtatuLicznik.ValueIsDbNull) || ((UInt16)ref_src.txtWymiarEtatuLicznik.Value) == 0) ? null : ref_src.txtWymiarEtatuLicznik.Value.ToString();

                nazwa = ref_src.txtWymiarEtatuMianownik.Name;
                index = slistModif.IndexOfKey(nazwa);
                ref_alist[index] = ((ref_src.txtWymiarEtatuMianownik.ValueIsDbNull) || ((UInt16)ref_src.txtWymiarEtatuMianownik.Value) == 0) ? null : ref_src.txtWymiarEtatuMianownik.Value.ToString();

                nazwa = ref_src.kalendarzProstySlownik.Name;
                index = slistModif.IndexOfKey(nazwa);
                ref_alist[index] = ref_src.kalendarzProstySlownik.Wartosc;

                nazwa = ref_src.komorkaProstySlStrukt.Name;
                index = slistModif.IndexOfKey(nazwa);
                ref_alist[index] = ref_src.komorkaProstySlStrukt.Wartosc;

                nazwa = ref_src.miejscepracyText.Name;
                index = slistModif.IndexOfKey(nazwa);
                ref_alist[index] = (ref_src.miejscepracyText.Text == miejscepracyDefault) ? null : ref_src.miejscepracyText.Text;

                nazwa = ref_src.miejscewyplatyProstySlownik.Name;
                index = slistModif.IndexOfKey(nazwa);
                ref_alist[index] = ref_src.miejscewyplatyProstySlownik.Wartosc;

                nazwa = ref_src.stanowiskoProstySlStrukt.Name;
                index = slistModif.IndexOfKey(nazwa);
                ref_alist[index] = ref_src.stanowiskoProstySlStrukt.Wartosc;

                nazwa = ref_src.systemplacyProstySlownik.Name;
                index = slistModif.IndexOfKey(nazwa);
                ref_alist[index] = ref_src.systemplacyProstySlownik.Wartosc;

                nazwa = ref_src.zakladProstySlStrukt.Name;
                index = slistModif.IndexOfKey(nazwa);
                ref_alist[index] = ref_src.zakladProstySlStrukt.Wartosc;

            }

            internal void ZapamietanieWartosciPocz(KPZATR_ANEKS_DATA ref_src)
            {
                // Fills the baseline list that later checks compare against.
                ZapamietanieWartosci(alistPocz, ref_src);
            }

            /// <summary>
            /// Captures current values and compares them slot by slot with the baseline: a null
            /// baseline matches only null, otherwise Equals decides. For example, a counter
            /// snapshotted as "1" and now "2" sets that flag false, and the method returns true.
            /// </summary>
            internal bool Sprawdzenie_ModyfikacjaWartosci(KPZATR_ANEKS_DATA ref_src)
            {
                ZapamietanieWartosci(alistNowe, ref_src);

                bool equa = false, modif = false;
                string keyname;
                for (int index = 0; index < rozmiartablic; index++)
                {
                    keyname = slistModif.Keys[index];
                    if (alistPocz[index] == null)
                    {
                        equa = (alistNowe[index] == null);
                    }
                    else
                    {
                        equa = (alistPocz[index].Equals(alistNowe[index]));
                    }
                    slistModif[keyname] = equa;
                    // Once any field differs, the result stays true for the rest of the loop.
                    if (!modif) modif = !equa;
                }

                return modif;
            }
        }

        private void datazmianyDateEdit_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // A change date outside the contract period is a critical error that blocks
            // validation.
            if (!ReferencjaCtrl.ReferencjaKPKUPiC.SprawdzDateWOkresieUmowy(datazmianyDateEdit.Value))
            {
                e.ErrorMessage = "Data zmiany poza okresem umowy.";
                e.CriticalError = true;
            }
        }

        private void txtWymiarEtatuMianownik__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // Both parts of the fraction are required. A null in either is reported on the
            // denominator.
            if (txtWymiarEtatuMianownik.ValueIsDbNull || txtWymiarEtatuLicznik.ValueIsDbNull)
            {
                e.CriticalError = true;
                e.ErrorMessage = "Wymiar etatu musi być wypełniony";
            }
            else
            {
                // Pushes the typed text into Value before it is read, so the check sees what is on
                // screen.
                txtWymiarEtatuMianownik.UpdateValueWithCurrentText();

                WymiarEtatu szablonEtat = new WymiarEtatu
                {
                    Licznik = Convert.ToInt32((UInt16)txtWymiarEtatuLicznik.Value),
                    Mianownik = Convert.ToInt32((UInt16)txtWymiarEtatuMianownik.Value)
                };
                // Denominator 0 is checked first: 1/0 gives the denominator message, and 0/1 gives
                // the greater-than-zero message.
                if (szablonEtat.Mianownik == 0)
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Mianownik wymairu etatu nie może być liczbą 0";
                }
                else if (szablonEtat.Licznik == 0)
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Wymiar etatu musi być liczbą większą od zera";
                }
            }
        }

        private void txtWymiarEtatuLicznik_Leave(object sender, EventArgs e)
        {
            // Commits the typed counter when focus leaves, so the denominator's validation reads
            // the current number.
            txtWymiarEtatuLicznik.UpdateValueWithCurrentText();
        }

        private void datazmianyDateEdit_Validated(object sender, EventArgs e)
        {
            // Runs only when the user could edit the date, which happens only in add mode.
            if (!datazmianyDateEdit.ReadOnly && datazmianyDateEdit.Enabled)
            {
                okresObrach = XOkresy.DajOkresDlaDaty(datazmianyDateEdit.Value, true);
                zakladProstySlStrukt.CzlonPrzed = XZaklady.CzlonPrzed(okresObrach.okresO);

                // Previous conditions for the new date are loaded through the controller before
                // the refill, because WczytanieDanychWgWartosciPocz reads WybranyZapisKPKHP.
                refctrlKPZATRUPANEKS.WczytaniePoprzWarZatrudnienia(datazmianyDateEdit.Value, refctrlKPZATRUPANEKS.WybranyZapisKPKHP, TypZmianyHistoriaPracy.MaskaAPU);

                WczytanieDanychWgWartosciPocz();
            }
        }

        /// <summary>
        /// Fills plant, unit and position from an element picked in the basic structure model of
        /// the current period. Nothing happens when there is no model number or no element is
        /// chosen.
        /// </summary>
        private void SlStrukt_OnStrukturaClick(object sender, EventArgs args)
        {
            int nr = XSOUser.DajNrDef(okresObrach.okresO, XKPConst.SymbolModulu, TypModeluXSO.Podstawowy.Symbol[0]);
            if (nr < 0)
            {
                return;
            }
            XSOWykaz xsowykaz = XSOWykaz.DajObiekt(nr, okresObrach.okresO);

            CntrlXSODef cndef = CntrlXSODef.DajUchwyt(this.uprawnienia);

            XSODef xsodef = null;
            if (xsowykaz != null)
            {
                xsodef = cndef.SzukajElementuWDefinicji(xsowykaz, this);
            }

            if (xsodef == null)
            {
                return;
            }

            // Position of the plant symbol inside the parent address. A negative value means the
            // address names no plant.
            int ipadres = xsodef.adresPop.IndexOf(XKPConst.SymbolXZaklad);
            XZaklady zaklad = null;
            string skod = "";
            string skodpop = xsodef.sySlowPop;
            string kodpop = xsodef.kodPop;
            string nrslowstrukt = xsodef.sySlowSegm;
            string strukt = xsodef.kodElem;
            // When the element is itself a plant with a code, that plant is set directly and the
            // local zaklad stays null, so the final assignment is skipped.
            if (nrslowstrukt == XKPConst.SymbolXZaklad && strukt.Length > 0)
            {
                zakladProstySlStrukt.Wartosc = (IKlasaDziedzinowa)XZaklady.DajObiekt(okresObrach.okresO, strukt);
            }
            else if (ipadres < 0)
            {
                // No plant in the address: the first plant of the period, found during loading, is
                // used.
                zaklad = pierwszyZaklad;
            }
            else
            {
                // Reads seven characters starting three after the match and trims them; for
                // example a match at index 10 reads characters 13 to 19. It throws if fewer than
                // seven characters follow.
                skod = xsodef.adresPop.Substring(ipadres + 3, 7).Trim();
                zaklad = XZaklady.DajObiekt(okresObrach.okresO, skod);
            }
            // For a unit element, the parent code gives the plant and the element gives the unit.
            // For a position element, the parent gives the unit and the element gives the
            // position.
            if (nrslowstrukt == XKPConst.SymbolSlKOrg)
            {
                if (kodpop.Length > 0)
                {
                    zakladProstySlStrukt.Wartosc = (IKlasaDziedzinowa)XZaklady.DajObiekt(okresObrach.okresO, kodpop);
                }
                if (strukt.Length > 0)
                {
                    komorkaProstySlStrukt.Wartosc = (IKlasaDziedzinowa)KPSlKOrg.DajObiekt(nrslowstrukt, strukt);
                }
            }
            else if (nrslowstrukt == XKPConst.SymbolSlStPr)
            {
                if (kodpop.Length > 0)
                {
                    komorkaProstySlStrukt.Wartosc = (IKlasaDziedzinowa)KPSlKOrg.DajObiekt(skodpop, kodpop);
                }

                if (strukt.Length > 0)
                {
                    stanowiskoProstySlStrukt.Wartosc = (IKlasaDziedzinowa)KPSlStPr.DajObiekt(nrslowstrukt, strukt);
                }

            }
            // A plant resolved from the address or the fallback is applied last, so it overrides a
            // plant set from kodpop above.
            if (zaklad != null)
            {
                zakladProstySlStrukt.Wartosc = (IKlasaDziedzinowa)zaklad;
            }
        }

        /// <summary>
        /// The plant field reuses the shared structure handler. Unit and position are wired to it
        /// directly in InitializeComponent.
        /// </summary>
        private void zakladProstySlStrukt_OnStrukturaClick(object sender, EventArgs args)
        {
            SlStrukt_OnStrukturaClick(sender, args);
        }

        /// <summary>
        /// Each lookup handler follows the same pattern: create the controller on first use, open
        /// the search and assign the result. An exception leaves the field unchanged. Afterwards
        /// the whole dictionary is reloaded into the controller's dataset, in a separate try.
        /// </summary>
        private void zakladProstySlStrukt_OnSzukajClick(object sender, EventArgs args)
        {
            try
            {
                if (refctrlXZaklady == null)
                {
                    refctrlXZaklady = CntrlXZaklady.DajUchwyt(UprawnieniaOperatora);
                }
                zakladProstySlStrukt.Wartosc = (IKlasaDziedzinowa)refctrlXZaklady.Szukaj(okresObrach, this);
            }
            catch
            {
            }
            try
            {
                XZaklady.DajWszystko(refctrlKPZATRUPANEKS.ZATRANEKSDataSet);
            }
            catch
            {
            }
        }

        private void komorkaProstySlStrukt_OnSzukajClick(object sender, EventArgs args)
        {
            try
            {
                if (refctrlKPSlKOrg == null)
                {
                    refctrlKPSlKOrg = CtrlKPSlKOrg.DajUchwyt(UprawnieniaOperatora);
                }
                // The null argument is passed through to the unit lookup unchanged.
                komorkaProstySlStrukt.Wartosc = (IKlasaDziedzinowa)refctrlKPSlKOrg.WywolanieSlKOrgPomocZPelnaObsluga(okresObrach.okresO, this, null);
            }
            catch
            {
            }
            try
            {
                KPSlKOrg.DajWszystko(refctrlKPZATRUPANEKS.ZATRANEKSDataSet);
            }
            catch
            {
            }
        }

        private void stanowiskoProstySlStrukt_OnSzukajClick(object sender, EventArgs args)
        {
            try
            {
                if (refctrlKPSlStPr == null)
                {
                    refctrlKPSlStPr = CtrlKPSlStPr.DajUchwyt(UprawnieniaOperatora);
                }
                stanowiskoProstySlStrukt.Wartosc = (IKlasaDziedzinowa)refctrlKPSlStPr.WywolanieSlStPrPomocZPelnaObsluga(okresObrach.okresO, this);
            }
            catch
            {
            }
            try
            {
                KPSlStPr.DajWszystko(refctrlKPZATRUPANEKS.ZATRANEKSDataSet);
            }
            catch
            {
            }
        }

        private void kalendarzProstySlownik_OnSzukajClick(object sender, EventArgs args)
        {
            try
            {
                if (refctrlKPKalendarze == null)
                {
                    refctrlKPKalendarze = CtrlKPKalendarze.DajUchwyt(UprawnieniaOperatora);
                }
                // The calendar search uses the year of the change date. It starts at the typed
                // number when the text parses, otherwise it starts with no number.
                int rok = datazmianyDateEdit.Value.Year;
                int? nrKal;
                int lnrkal;
                if (Int32.TryParse(kalendarzProstySlownik.Text, out lnrkal))
                {
                    nrKal = lnrkal;
                }
                else
                {
                    nrKal = null;
                }

                KPSlKalen sobj_retkalendarz;
                sobj_retkalendarz = refctrlKPKalendarze.WywolanieKPSlKalendarzePomocZPelnaObsluga(rok, nrKal, this);

                if (sobj_retkalendarz != null)
                {
                    // The pick is written as two-digit text, not through Wartosc.
                    kalendarzProstySlownik.Text = sobj_retkalendarz.nrKal.ToString("00");
                }
            }
            catch
            {
            }
        }

        private void systemplacyProstySlownik_OnSzukajClick(object sender, EventArgs args)
        {
            try
            {
                if (refctrlKPSlSysPl == null)
                {
                    refctrlKPSlSysPl = CtrlKPSlSysPl.DajUchwyt(UprawnieniaOperatora);
                }
                systemplacyProstySlownik.Wartosc = (IKlasaDziedzinowa)refctrlKPSlSysPl.WywolanieSlSysPlPomocZPelnaObsluga(okresObrach.okresO, this, null);
            }
            catch
            {
            }
            try
            {
                KPSlSysPl.DajWszystko(refctrlKPZATRUPANEKS.ZATRANEKSDataSet);
            }
            catch
            {
            }
        }

        private void miejscewyplatyProstySlownik_OnSzukajClick(object sender, EventArgs args)
        {
            try
            {
                if (refctrlKPSlMWyp == null)
                {
                    refctrlKPSlMWyp = CtrlKPSlMWyp.DajUchwyt(UprawnieniaOperatora);
                }
                miejscewyplatyProstySlownik.Wartosc = (IKlasaDziedzinowa)refctrlKPSlMWyp.WywolanieSlMWypPomocZPelnaObsluga(okresObrach.okresO, this);
            }
            catch
            {
            }
            try
            {
                KPSlMWyp.DajWszystko(refctrlKPZATRUPANEKS.ZATRANEKSDataSet);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Before opening the place-of-work helper, the unit and plant symbols are set, each reset
        /// to an empty string when its field has no object. Only a non-empty result replaces the
        /// text.
        /// </summary>
        private void helpButton_Click(object sender, EventArgs e)
        {
            string skod = "";
            try
            {
                if (refctrlKPSlMPracy == null)
                {
                    refctrlKPSlMPracy = CtrlKPSlMPracy.DajUchwyt(UprawnieniaOperatora);
                }
                KPSlKOrg kOrg = this.komorkaProstySlStrukt.Wartosc as KPSlKOrg;
                if (kOrg != null)
                {
                    skod = kOrg.kod;
                }
                refctrlKPSlMPracy.ZnacznikiFunkcje.MiejscaPracyInformacjeBazowe.SymbolKomorki = skod;
                skod = "";
                XZaklady xz = this.zakladProstySlStrukt.Wartosc as XZaklady;
                if (xz != null)
                {
                    skod = xz.syZak;
                }
                refctrlKPSlMPracy.ZnacznikiFunkcje.MiejscaPracyInformacjeBazowe.SymbolZakladu = skod;

                string mpracy = refctrlKPSlMPracy.WywolanieSlMPracyPomoc(this);
                if (mpracy != null && mpracy.Length > 0)
                {
                    miejscepracyText.Text = mpracy;
                }
            }
            catch
            {
            }

        }

        private void buttonZapamietajZestaw_Click(object sender, EventArgs e)
        {
            Int16 kalendarz;
            // Unparsable calendar text stores 0.
            Int16.TryParse(kalendarzProstySlownik.Text, out kalendarz);
            CtrlKPZATR.WarZatrud_KPZATRANEKS.Kalendarz = kalendarz;
            // The set holds the displayed texts of the fields. A null counter or denominator is
            // stored as 0.
            CtrlKPZATR.WarZatrud_KPZATRANEKS.Komorka = komorkaProstySlStrukt.Text;
            CtrlKPZATR.WarZatrud_KPZATRANEKS.MiejscePracy = miejscepracyText.Text;
            CtrlKPZATR.WarZatrud_KPZATRANEKS.MiejsceWypl = miejscewyplatyProstySlownik.Text;
            CtrlKPZATR.WarZatrud_KPZATRANEKS.StanowPr = stanowiskoProstySlStrukt.Text;
            CtrlKPZATR.WarZatrud_KPZATRANEKS.SystemWynagr = systemplacyProstySlownik.Text;
            WymiarEtatu szablonWymiarEtatu = new WymiarEtatu
            {
                Licznik = txtWymiarEtatuLicznik.ValueIsDbNull ? 0 : Convert.ToInt32((UInt16)txtWymiarEtatuLicznik.Value),
                Mianownik = txtWymiarEtatuMianownik.ValueIsDbNull ? 0 : Convert.ToInt32((UInt16)txtWymiarEtatuMianownik.Value)
            };
            CtrlKPZATR.WarZatrud_KPZATRANEKS.WymEtatu = szablonWymiarEtatu;
            CtrlKPZATR.WarZatrud_KPZATRANEKS.Zaklad = zakladProstySlStrukt.Text;

            // Marks the set as usable by this and later windows.
            CtrlKPZATR.WarZatrud_KPZATRANEKS.DaneReady = true;
            buttonPowtorzZestaw.Enabled = true;
        }
        private void buttonPowtorzZestaw_Click(object sender, EventArgs e)
        {
            // Writes the stored texts back between SuspendLayout and ResumeLayout so the layout
            // updates once. Calendar 7 returns as "07".
            if (CtrlKPZATR.WarZatrud_KPZATRANEKS.DaneReady)
            {
                SuspendLayout();
                kalendarzProstySlownik.Text = CtrlKPZATR.WarZatrud_KPZATRANEKS.Kalendarz.ToString("00");
                komorkaProstySlStrukt.Text = CtrlKPZATR.WarZatrud_KPZATRANEKS.Komorka;
                miejscepracyText.Text = CtrlKPZATR.WarZatrud_KPZATRANEKS.MiejscePracy;
                miejscewyplatyProstySlownik.Text = CtrlKPZATR.WarZatrud_KPZATRANEKS.MiejsceWypl;
                stanowiskoProstySlStrukt.Text = CtrlKPZATR.WarZatrud_KPZATRANEKS.StanowPr;
                systemplacyProstySlownik.Text = CtrlKPZATR.WarZatrud_KPZATRANEKS.SystemWynagr;
                txtWymiarEtatuLicznik.Value = (UInt16)CtrlKPZATR.WarZatrud_KPZATRANEKS.WymEtatu.Licznik;
                txtWymiarEtatuMianownik.Value = (UInt16)CtrlKPZATR.WarZatrud_KPZATRANEKS.WymEtatu.Mianownik;
                zakladProstySlStrukt.Text = CtrlKPZATR.WarZatrud_KPZATRANEKS.Zaklad;
                ResumeLayout();
            }
        }

        private void datazmianyDateEdit_ReadOnlyChanged(object sender, EventArgs e)
        {
            // A read-only date is skipped by Tab.
            datazmianyDateEdit.TabStop = !datazmianyDateEdit.ReadOnly;
        }

        private void btnKopiuj_Click(object sender, EventArgs e)
        {
            // Takes the last record before the contract start date for the same person and
            // podstDodat, limited to the record types the method's name shows.
            KPKHP poprzedni = KPKHP.DajObiektOstatniPrzedDataDla_PodstDodat_NrEwid_TylkoUA(refctrlKPZATRUPANEKS.WybranyZapisKPKHP.nrEwid, refctrlKPZATRUPANEKS.ReferencjaKPKUPiC.podstDodat, refctrlKPZATRUPANEKS.ReferencjaKPKUPiC.dataUmowyOd);
            if (poprzedni != null)
            {
                zakladProstySlStrukt.Text = poprzedni.zaklad;
                komorkaProstySlStrukt.Text = poprzedni.komorka;
                stanowiskoProstySlStrukt.Text = poprzedni.stanowPr;
                miejscepracyText.Text = poprzedni.miejscePracy;
                // The calendar number is copied without two-digit padding; 7 gives "7".
                kalendarzProstySlownik.Text = poprzedni.kalendarz.ToString();
                try
                {
                    // Splits etat on '/'; for example "1/2" gives counter "1" and denominator "2".
                    // Text without a slash sets the counter, then throws on index 1; the catch
                    // leaves the denominator as it was.
                    txtWymiarEtatuLicznik.Text = poprzedni.etat.Split('/')[0];
                    txtWymiarEtatuMianownik.Text = poprzedni.etat.Split('/')[1];
                }
                catch
                {
                }
                systemplacyProstySlownik.Text = poprzedni.sysWynagr;
                miejscewyplatyProstySlownik.Text = poprzedni.miejsceWypl;
            }
            else
            {
                MessageBox.Show("Brak odpowiadającego poprzedniego wpisu");
            }
        }

        #region kontrola dirty
        public override void TrybReadOnlyZmiana()
        {
            // Applies the read-only state to the nine editable fields but not to the change date,
            // whose state is set during loading.
            zakladProstySlStrukt.ReadOnly = komorkaProstySlStrukt.ReadOnly = stanowiskoProstySlStrukt.ReadOnly = miejscepracyText.ReadOnly = kalendarzProstySlownik.ReadOnly = txtWymiarEtatuLicznik.ReadOnly = txtWymiarEtatuMianownik.ReadOnly = systemplacyProstySlownik.ReadOnly = miejscewyplatyProstySlownik.ReadOnly = this.TrybReadOnly;

            buttonOK.Enabled = !this.TrybReadOnly;

            // In read-only mode the cancel button reads "Koniec" and becomes the form's
            // CancelButton, so Esc closes the window. Otherwise Esc has no button bound.
            if (TrybReadOnly)
            {
                buttonAnuluj.Text = "Koniec";
                this.CancelButton = buttonAnuluj;
                buttonAnuluj.DialogResult = DialogResult.Cancel;
            }
            else
            {
                buttonAnuluj.Text = "Anuluj";
                this.CancelButton = null;
                buttonAnuluj.DialogResult = DialogResult.None;
            }
            return;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Releases the designer components before the base disposes the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring. It also hooks buttonOK_Click_1, the validation
        /// handlers, and the date's Validated and ReadOnlyChanged handlers that the code above
        /// depends on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KPZATR_ANEKS_DATA));
            this.datazmianyDateEdit = new Infra.Formy.InfraDateEdit();
            this.labelDataZmiany = new System.Windows.Forms.Label();
            this.labelZaklad = new System.Windows.Forms.Label();
            this.zakladProstySlStrukt = new Infra.Formy.ProstySlownikStruktKontrolka();
            this.komorkaProstySlStrukt = new Infra.Formy.ProstySlownikStruktKontrolka();
            this.labelKomorka = new System.Windows.Forms.Label();
            this.stanowiskoProstySlStrukt = new Infra.Formy.ProstySlownikStruktKontrolka();
            this.labelStanowisko = new System.Windows.Forms.Label();
            this.labelmiejscepracy = new System.Windows.Forms.Label();
            this.miejscepracyText = new Infra.Formy.InfraTextBox();
            this.labelKalendarz = new System.Windows.Forms.Label();
            this.kalendarzProstySlownik = new Infra.Formy.ProstySlownikKontrolka();
            this.labelWymiarEtatu = new System.Windows.Forms.Label();
            this.labelSystemPlacy = new System.Windows.Forms.Label();
            this.systemplacyProstySlownik = new Infra.Formy.ProstySlownikKontrolka();
            this.miejscewyplatyProstySlownik = new Infra.Formy.ProstySlownikKontrolka();
            this.labelMiejsceWyplaty = new System.Windows.Forms.Label();
            this.helpButton = new Infra.KP.Komponent.HelpButton();
            this.buttonZapamietajZestaw = new System.Windows.Forms.Button();
            this.buttonPowtorzZestaw = new System.Windows.Forms.Button();
            this.txtWymiarEtatuLicznik = new Infra.Formy.InfraTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtWymiarEtatuMianownik = new Infra.Formy.InfraTextBox();
            this.btnKopiuj = new System.Windows.Forms.Button();
            this.groupDaneDoEdycji.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imionanazwiskoText)).BeginInit();
            this.panelPrzyciski.SuspendLayout();
            this.groupWybranaOsoba.SuspendLayout();
            this.panelMid.SuspendLayout();
            this.groupUmowa.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.symbolnazwaumowyText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sposobzakonczText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okreswaznosciodDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okreswaznoscidoDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datazakonczDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datazmianyDateEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.miejscepracyText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWymiarEtatuLicznik)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWymiarEtatuMianownik)).BeginInit();
            this.SuspendLayout();
            // 
            // groupDaneDoEdycji
            // 
            this.groupDaneDoEdycji.Controls.Add(this.btnKopiuj);
            this.groupDaneDoEdycji.Controls.Add(this.txtWymiarEtatuMianownik);
            this.groupDaneDoEdycji.Controls.Add(this.label3);
            this.groupDaneDoEdycji.Controls.Add(this.txtWymiarEtatuLicznik);
            this.groupDaneDoEdycji.Controls.Add(this.helpButton);
            this.groupDaneDoEdycji.Controls.Add(this.miejscewyplatyProstySlownik);
            this.groupDaneDoEdycji.Controls.Add(this.labelMiejsceWyplaty);
            this.groupDaneDoEdycji.Controls.Add(this.systemplacyProstySlownik);
            this.groupDaneDoEdycji.Controls.Add(this.labelSystemPlacy);
            this.groupDaneDoEdycji.Controls.Add(this.labelWymiarEtatu);
            this.groupDaneDoEdycji.Controls.Add(this.kalendarzProstySlownik);
            this.groupDaneDoEdycji.Controls.Add(this.labelKalendarz);
            this.groupDaneDoEdycji.Controls.Add(this.miejscepracyText);
            this.groupDaneDoEdycji.Controls.Add(this.labelmiejscepracy);
            this.groupDaneDoEdycji.Controls.Add(this.stanowiskoProstySlStrukt);
            this.groupDaneDoEdycji.Controls.Add(this.labelStanowisko);
            this.groupDaneDoEdycji.Controls.Add(this.komorkaProstySlStrukt);
            this.groupDaneDoEdycji.Controls.Add(this.labelKomorka);
            this.groupDaneDoEdycji.Controls.Add(this.zakladProstySlStrukt);
            this.groupDaneDoEdycji.Controls.Add(this.labelZaklad);
            this.groupDaneDoEdycji.Controls.Add(this.labelDataZmiany);
            this.groupDaneDoEdycji.Controls.Add(this.datazmianyDateEdit);
            this.groupDaneDoEdycji.Size = new System.Drawing.Size(573, 288);
            this.groupDaneDoEdycji.Text = "Warunki zatrudnienia";
            // 
            // imionanazwiskoText
            // 
            this.imionanazwiskoText.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.imionanazwiskoText.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.imionanazwiskoText.ErrorInfo.ShowErrorMessage = false;
            this.imionanazwiskoText.Size = new System.Drawing.Size(250, 20);
            // 
            // panelPrzyciski
            // 
            this.panelPrzyciski.Controls.Add(this.buttonPowtorzZestaw);
            this.panelPrzyciski.Controls.Add(this.buttonZapamietajZestaw);
            this.panelPrzyciski.Location = new System.Drawing.Point(0, 474);
            this.panelPrzyciski.Size = new System.Drawing.Size(589, 37);
            this.panelPrzyciski.Controls.SetChildIndex(this.infraFormExtender, 0);
            this.panelPrzyciski.Controls.SetChildIndex(this.buttonOK, 0);
            this.panelPrzyciski.Controls.SetChildIndex(this.buttonAnuluj, 0);
            this.panelPrzyciski.Controls.SetChildIndex(this.buttonZapamietajZestaw, 0);
            this.panelPrzyciski.Controls.SetChildIndex(this.buttonPowtorzZestaw, 0);
            // 
            // buttonAnuluj
            // 
            this.buttonAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAnuluj.Location = new System.Drawing.Point(495, 7);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Location = new System.Drawing.Point(409, 7);
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click_1);
            // 
            // groupWybranaOsoba
            // 
            this.groupWybranaOsoba.Size = new System.Drawing.Size(573, 53);
            // 
            // infraFormExtender
            // 
            this.infraFormExtender.Location = new System.Drawing.Point(12, 14);
            // 
            // panelMid
            // 
            this.panelMid.Size = new System.Drawing.Size(573, 288);
            // 
            // groupUmowa
            // 
            this.groupUmowa.Size = new System.Drawing.Size(573, 109);
            // 
            // symbolnazwaumowyText
            // 
            this.symbolnazwaumowyText.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.symbolnazwaumowyText.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.symbolnazwaumowyText.ErrorInfo.ShowErrorMessage = false;
            this.symbolnazwaumowyText.Size = new System.Drawing.Size(406, 20);
            // 
            // sposobzakonczText
            // 
            this.sposobzakonczText.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.sposobzakonczText.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.sposobzakonczText.ErrorInfo.ShowErrorMessage = false;
            this.sposobzakonczText.Size = new System.Drawing.Size(289, 20);
            // 
            // okreswaznosciodDate
            // 
            this.okreswaznosciodDate.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.okreswaznosciodDate.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage1")));
            this.okreswaznosciodDate.Calendar.UIStrings.Content = new string[] {
            "&Clear:&Wyczyść",
            "&Today:&Dziś"};
            // 
            // okreswaznoscidoDate
            // 
            this.okreswaznoscidoDate.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage2")));
            this.okreswaznoscidoDate.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage2")));
            this.okreswaznoscidoDate.Calendar.UIStrings.Content = new string[] {
            "&Clear:&Wyczyść",
            "&Today:&Dziś"};
            // 
            // datazakonczDate
            // 
            this.datazakonczDate.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage3")));
            this.datazakonczDate.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage3")));
            this.datazakonczDate.Calendar.UIStrings.Content = new string[] {
            "&Clear:&Wyczyść",
            "&Today:&Dziś"};
            // 
            // datazmianyDateEdit
            // 
            this.datazmianyDateEdit._NazwaPola = "Data zmiany";
            this.datazmianyDateEdit._Wymagane = true;
            this.datazmianyDateEdit.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.datazmianyDateEdit.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.datazmianyDateEdit.Calendar.UIStrings.Content = new string[] {
            "&Clear:&Wyczyść",
            "&Today:&Dziś"};
            this.datazmianyDateEdit.CustomFormat = "dd-MM-yyyy";
            this.datazmianyDateEdit.EmptyAsNull = true;
            this.datazmianyDateEdit.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.datazmianyDateEdit.Location = new System.Drawing.Point(108, 25);
            this.datazmianyDateEdit.MaxLength = 10;
            this.datazmianyDateEdit.Name = "datazmianyDateEdit";
            this.datazmianyDateEdit.Size = new System.Drawing.Size(115, 20);
            this.datazmianyDateEdit.TabIndex = 1;
            this.datazmianyDateEdit.Tag = null;
            this.datazmianyDateEdit.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.datazmianyDateEdit._CustomValidation += new Infra.Formy.ValidateControl(this.datazmianyDateEdit_CustomValidation);
            this.datazmianyDateEdit.ReadOnlyChanged += new System.EventHandler(this.datazmianyDateEdit_ReadOnlyChanged);
            this.datazmianyDateEdit.Validated += new System.EventHandler(this.datazmianyDateEdit_Validated);
            // 
            // labelDataZmiany
            // 
            this.labelDataZmiany.AutoSize = true;
            this.labelDataZmiany.Location = new System.Drawing.Point(9, 28);
            this.labelDataZmiany.Name = "labelDataZmiany";
            this.labelDataZmiany.Size = new System.Drawing.Size(68, 13);
            this.labelDataZmiany.TabIndex = 0;
            this.labelDataZmiany.Text = "Data zmiany:";
            // 
            // labelZaklad
            // 
            this.labelZaklad.AutoSize = true;
            this.labelZaklad.Location = new System.Drawing.Point(9, 60);
            this.labelZaklad.Name = "labelZaklad";
            this.labelZaklad.Size = new System.Drawing.Size(45, 13);
            this.labelZaklad.TabIndex = 2;
            this.labelZaklad.Text = "Zakład:";
            // 
            // zakladProstySlStrukt
            // 
            this.zakladProstySlStrukt._MaskaInfra = false;
            this.zakladProstySlStrukt._NazwaPola = "Zakład";
            this.zakladProstySlStrukt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.zakladProstySlStrukt.CzlonPo = "";
            this.zakladProstySlStrukt.CzlonPrzed = "";
            this.zakladProstySlStrukt.EditMask = null;
            this.zakladProstySlStrukt.KlasaDziedzinowa = "Infra.GarmeTor.XZaklady";
            this.zakladProstySlStrukt.Location = new System.Drawing.Point(108, 56);
            this.zakladProstySlStrukt.MaxLength = 3;
            this.zakladProstySlStrukt.Name = "zakladProstySlStrukt";
            this.zakladProstySlStrukt.NullText = null;
            this.zakladProstySlStrukt.PlikDLL = "garmetor.dll";
            this.zakladProstySlStrukt.Size = new System.Drawing.Size(454, 20);
            this.zakladProstySlStrukt.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.zakladProstySlStrukt.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.zakladProstySlStrukt.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.zakladProstySlStrukt.TabIndex = 3;
            this.zakladProstySlStrukt.Wartosc = null;
            this.zakladProstySlStrukt.OnStrukturaClick += new Infra.Formy.ProstySlownikStruktKontrolka.Struktura(this.zakladProstySlStrukt_OnStrukturaClick);
            this.zakladProstySlStrukt.OnSzukajClick += new Infra.Formy.Szukaj(this.zakladProstySlStrukt_OnSzukajClick);
            // 
            // komorkaProstySlStrukt
            // 
            this.komorkaProstySlStrukt._MaskaInfra = false;
            this.komorkaProstySlStrukt._NazwaPola = "Komórka";
            this.komorkaProstySlStrukt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.komorkaProstySlStrukt.CzlonPo = "";
            this.komorkaProstySlStrukt.CzlonPrzed = "";
            this.komorkaProstySlStrukt.EditMask = null;
            this.komorkaProstySlStrukt.KlasaDziedzinowa = "Infra.KP.Slowniki.KPSlKOrg";
            this.komorkaProstySlStrukt.Location = new System.Drawing.Point(108, 78);
            this.komorkaProstySlStrukt.MaxLength = 7;
            this.komorkaProstySlStrukt.Name = "komorkaProstySlStrukt";
            this.komorkaProstySlStrukt.NullText = null;
            this.komorkaProstySlStrukt.PlikDLL = "kpnet.dll";
            this.komorkaProstySlStrukt.Size = new System.Drawing.Size(454, 20);
            this.komorkaProstySlStrukt.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.komorkaProstySlStrukt.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.komorkaProstySlStrukt.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.komorkaProstySlStrukt.TabIndex = 5;
            this.komorkaProstySlStrukt.Wartosc = null;
            this.komorkaProstySlStrukt.Wymagane = false;
            this.komorkaProstySlStrukt.OnStrukturaClick += new Infra.Formy.ProstySlownikStruktKontrolka.Struktura(this.SlStrukt_OnStrukturaClick);
            this.komorkaProstySlStrukt.OnSzukajClick += new Infra.Formy.Szukaj(this.komorkaProstySlStrukt_OnSzukajClick);
            // 
            // labelKomorka
            // 
            this.labelKomorka.AutoSize = true;
            this.labelKomorka.Location = new System.Drawing.Point(9, 82);
            this.labelKomorka.Name = "labelKomorka";
            this.labelKomorka.Size = new System.Drawing.Size(92, 13);
            this.labelKomorka.TabIndex = 4;
            this.labelKomorka.Text = "Komórka organiz.:";
            // 
            // stanowiskoProstySlStrukt
            // 
            this.stanowiskoProstySlStrukt._MaskaInfra = false;
            this.stanowiskoProstySlStrukt._NazwaPola = "Stanowisko";
            this.stanowiskoProstySlStrukt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.stanowiskoProstySlStrukt.CzlonPo = "";
            this.stanowiskoProstySlStrukt.CzlonPrzed = "";
            this.stanowiskoProstySlStrukt.EditMask = null;
            this.stanowiskoProstySlStrukt.KlasaDziedzinowa = "Infra.KP.Slowniki.KPSlStPr";
            this.stanowiskoProstySlStrukt.Location = new System.Drawing.Point(108, 100);
            this.stanowiskoProstySlStrukt.MaxLength = 7;
            this.stanowiskoProstySlStrukt.Name = "stanowiskoProstySlStrukt";
            this.stanowiskoProstySlStrukt.NullText = null;
            this.stanowiskoProstySlStrukt.PlikDLL = "kpnet.dll";
            this.stanowiskoProstySlStrukt.Size = new System.Drawing.Size(454, 20);
            this.stanowiskoProstySlStrukt.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.stanowiskoProstySlStrukt.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.stanowiskoProstySlStrukt.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.stanowiskoProstySlStrukt.TabIndex = 7;
            this.stanowiskoProstySlStrukt.Wartosc = null;
            this.stanowiskoProstySlStrukt.OnStrukturaClick += new Infra.Formy.ProstySlownikStruktKontrolka.Struktura(this.SlStrukt_OnStrukturaClick);
            this.stanowiskoProstySlStrukt.OnSzukajClick += new Infra.Formy.Szukaj(this.stanowiskoProstySlStrukt_OnSzukajClick);
            // 
            // labelStanowisko
            // 
            this.labelStanowisko.AutoSize = true;
            this.labelStanowisko.Location = new System.Drawing.Point(9, 104);
            this.labelStanowisko.Name = "labelStanowisko";
            this.labelStanowisko.Size = new System.Drawing.Size(97, 13);
            this.labelStanowisko.TabIndex = 6;
            this.labelStanowisko.Text = "Stanowisko służb.:";
            // 
            // labelmiejscepracy
            // 
            this.labelmiejscepracy.AutoSize = true;
            this.labelmiejscepracy.Location = new System.Drawing.Point(9, 143);
            this.labelmiejscepracy.Name = "labelmiejscepracy";
            this.labelmiejscepracy.Size = new System.Drawing.Size(75, 13);
            this.labelmiejscepracy.TabIndex = 8;
            this.labelmiejscepracy.Text = "Miejsce pracy:";
            // 
            // miejscepracyText
            // 
            this.miejscepracyText._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.miejscepracyText._NazwaPola = "Miejsce pracy";
            this.miejscepracyText._PoleWymagane = false;
            this.miejscepracyText._PowiekszajPierwszaLitere = false;
            this.miejscepracyText.EditMask = null;
            this.miejscepracyText.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.miejscepracyText.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.miejscepracyText.ErrorInfo.ShowErrorMessage = false;
            this.miejscepracyText.Location = new System.Drawing.Point(108, 140);
            this.miejscepracyText.Name = "miejscepracyText";
            this.miejscepracyText.NullText = null;
            this.miejscepracyText.Size = new System.Drawing.Size(429, 20);
            this.miejscepracyText.TabIndex = 9;
            this.miejscepracyText.Tag = null;
            this.miejscepracyText.Value = "";
            // 
            // labelKalendarz
            // 
            this.labelKalendarz.AutoSize = true;
            this.labelKalendarz.Location = new System.Drawing.Point(9, 182);
            this.labelKalendarz.Name = "labelKalendarz";
            this.labelKalendarz.Size = new System.Drawing.Size(57, 13);
            this.labelKalendarz.TabIndex = 11;
            this.labelKalendarz.Text = "Kalendarz:";
            // 
            // kalendarzProstySlownik
            // 
            this.kalendarzProstySlownik._MaskaInfra = false;
            this.kalendarzProstySlownik._NazwaPola = "Kalendarz";
            this.kalendarzProstySlownik.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.kalendarzProstySlownik.CzlonPo = "";
            this.kalendarzProstySlownik.CzlonPrzed = "";
            this.kalendarzProstySlownik.EditMask = "aa";
            this.kalendarzProstySlownik.KlasaDziedzinowa = "Infra.GarmeTor.XKPSlowniki.KPSlKalen";
            this.kalendarzProstySlownik.Location = new System.Drawing.Point(108, 178);
            this.kalendarzProstySlownik.MaxLength = 2;
            this.kalendarzProstySlownik.Name = "kalendarzProstySlownik";
            this.kalendarzProstySlownik.NullText = null;
            this.kalendarzProstySlownik.PlikDLL = "GarmeTor.dll";
            this.kalendarzProstySlownik.Size = new System.Drawing.Size(454, 20);
            this.kalendarzProstySlownik.StosunekDlugosci = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.kalendarzProstySlownik.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.kalendarzProstySlownik.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.kalendarzProstySlownik.TabIndex = 12;
            this.kalendarzProstySlownik.Wartosc = null;
            this.kalendarzProstySlownik.Wymagane = false;
            this.kalendarzProstySlownik.OnSzukajClick += new Infra.Formy.Szukaj(this.kalendarzProstySlownik_OnSzukajClick);
            // 
            // labelWymiarEtatu
            // 
            this.labelWymiarEtatu.AutoSize = true;
            this.labelWymiarEtatu.Location = new System.Drawing.Point(9, 205);
            this.labelWymiarEtatu.Name = "labelWymiarEtatu";
            this.labelWymiarEtatu.Size = new System.Drawing.Size(72, 13);
            this.labelWymiarEtatu.TabIndex = 13;
            this.labelWymiarEtatu.Text = "Wymiar etatu:";
            // 
            // labelSystemPlacy
            // 
            this.labelSystemPlacy.AutoSize = true;
            this.labelSystemPlacy.Location = new System.Drawing.Point(9, 230);
            this.labelSystemPlacy.Name = "labelSystemPlacy";
            this.labelSystemPlacy.Size = new System.Drawing.Size(74, 13);
            this.labelSystemPlacy.TabIndex = 17;
            this.labelSystemPlacy.Text = "System płacy:";
            // 
            // systemplacyProstySlownik
            // 
            this.systemplacyProstySlownik._MaskaInfra = false;
            this.systemplacyProstySlownik._NazwaPola = "System płacy";
            this.systemplacyProstySlownik.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.systemplacyProstySlownik.CzlonPo = "";
            this.systemplacyProstySlownik.CzlonPrzed = "";
            this.systemplacyProstySlownik.EditMask = "aaaaaaa";
            this.systemplacyProstySlownik.KlasaDziedzinowa = "Infra.KP.Slowniki.KPSlSysPl";
            this.systemplacyProstySlownik.Location = new System.Drawing.Point(108, 226);
            this.systemplacyProstySlownik.MaxLength = 7;
            this.systemplacyProstySlownik.Name = "systemplacyProstySlownik";
            this.systemplacyProstySlownik.NullText = null;
            this.systemplacyProstySlownik.PlikDLL = "kpnet.dll";
            this.systemplacyProstySlownik.Size = new System.Drawing.Size(454, 20);
            this.systemplacyProstySlownik.StosunekDlugosci = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.systemplacyProstySlownik.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.systemplacyProstySlownik.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.systemplacyProstySlownik.TabIndex = 18;
            this.systemplacyProstySlownik.Wartosc = null;
            this.systemplacyProstySlownik.Wymagane = false;
            this.systemplacyProstySlownik.OnSzukajClick += new Infra.Formy.Szukaj(this.systemplacyProstySlownik_OnSzukajClick);
            // 
            // miejscewyplatyProstySlownik
            // 
            this.miejscewyplatyProstySlownik._MaskaInfra = false;
            this.miejscewyplatyProstySlownik._NazwaPola = "Miejsce wypłaty";
            this.miejscewyplatyProstySlownik.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.miejscewyplatyProstySlownik.CzlonPo = "";
            this.miejscewyplatyProstySlownik.CzlonPrzed = "";
            this.miejscewyplatyProstySlownik.EditMask = null;
            this.miejscewyplatyProstySlownik.KlasaDziedzinowa = "Infra.KP.Slowniki.KPSlMWyp";
            this.miejscewyplatyProstySlownik.Location = new System.Drawing.Point(108, 250);
            this.miejscewyplatyProstySlownik.MaxLength = 2;
            this.miejscewyplatyProstySlownik.Name = "miejscewyplatyProstySlownik";
            this.miejscewyplatyProstySlownik.NullText = null;
            this.miejscewyplatyProstySlownik.PlikDLL = "kpnet.dll";
            this.miejscewyplatyProstySlownik.Size = new System.Drawing.Size(454, 20);
            this.miejscewyplatyProstySlownik.StosunekDlugosci = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.miejscewyplatyProstySlownik.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.miejscewyplatyProstySlownik.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.miejscewyplatyProstySlownik.TabIndex = 20;
            this.miejscewyplatyProstySlownik.Wartosc = null;
            this.miejscewyplatyProstySlownik.Wymagane = false;
            this.miejscewyplatyProstySlownik.OnSzukajClick += new Infra.Formy.Szukaj(this.miejscewyplatyProstySlownik_OnSzukajClick);
            // 
            // labelMiejsceWyplaty
            // 
            this.labelMiejsceWyplaty.AutoSize = true;
            this.labelMiejsceWyplaty.Location = new System.Drawing.Point(9, 254);
            this.labelMiejsceWyplaty.Name = "labelMiejsceWyplaty";
            this.labelMiejsceWyplaty.Size = new System.Drawing.Size(86, 13);
            this.labelMiejsceWyplaty.TabIndex = 19;
            this.labelMiejsceWyplaty.Text = "Miejsce wypłaty:";
            // 
            // helpButton
            // 
            this.helpButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.helpButton.Location = new System.Drawing.Point(538, 140);
            this.helpButton.Name = "helpButton";
            this.helpButton.Size = new System.Drawing.Size(24, 20);
            this.helpButton.TabIndex = 10;
            this.helpButton.Text = "...";
            this.helpButton.UseVisualStyleBackColor = true;
            this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
            // 
            // buttonZapamietajZestaw
            // 
            this.buttonZapamietajZestaw.Image = global::Infra.KP.Properties.Resources.Zapisz;
            this.buttonZapamietajZestaw.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonZapamietajZestaw.Location = new System.Drawing.Point(10, 7);
            this.buttonZapamietajZestaw.Name = "buttonZapamietajZestaw";
            this.buttonZapamietajZestaw.Size = new System.Drawing.Size(175, 23);
            this.buttonZapamietajZestaw.TabIndex = 3;
            this.buttonZapamietajZestaw.Text = "&Zapamiętaj zestaw danych";
            this.buttonZapamietajZestaw.UseVisualStyleBackColor = true;
            // 
            // buttonPowtorzZestaw
            // 
            this.buttonPowtorzZestaw.Image = global::Infra.KP.Properties.Resources.otworz;
            this.buttonPowtorzZestaw.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonPowtorzZestaw.Location = new System.Drawing.Point(191, 7);
            this.buttonPowtorzZestaw.Name = "buttonPowtorzZestaw";
            this.buttonPowtorzZestaw.Size = new System.Drawing.Size(175, 23);
            this.buttonPowtorzZestaw.TabIndex = 4;
            this.buttonPowtorzZestaw.Text = "&Powtórz zestaw danych";
            this.buttonPowtorzZestaw.UseVisualStyleBackColor = true;
            // 
            // txtWymiarEtatuLicznik
            // 
            this.txtWymiarEtatuLicznik._AktualizujWartosc = false;
            this.txtWymiarEtatuLicznik._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtWymiarEtatuLicznik._NazwaPola = "Wymiar etatu - licznik";
            this.txtWymiarEtatuLicznik._PoleWymagane = false;
            this.txtWymiarEtatuLicznik._PowiekszajPierwszaLitere = false;
            this.txtWymiarEtatuLicznik._WyswietlajBledy = false;
            this.txtWymiarEtatuLicznik.DataType = typeof(int);
            this.txtWymiarEtatuLicznik.DisplayFormat.CustomFormat = "000";
            this.txtWymiarEtatuLicznik.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtWymiarEtatuLicznik.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)((((C1.Win.C1Input.FormatInfoInheritFlags.NullText | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull)
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart)
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.txtWymiarEtatuLicznik.EditFormat.CustomFormat = "###";
            this.txtWymiarEtatuLicznik.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtWymiarEtatuLicznik.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)((((C1.Win.C1Input.FormatInfoInheritFlags.NullText | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull)
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart)
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.txtWymiarEtatuLicznik.EditMask = null;
            this.txtWymiarEtatuLicznik.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtWymiarEtatuLicznik.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtWymiarEtatuLicznik.ErrorInfo.ShowErrorMessage = false;
            this.txtWymiarEtatuLicznik.Location = new System.Drawing.Point(108, 202);
            this.txtWymiarEtatuLicznik.Name = "txtWymiarEtatuLicznik";
            this.txtWymiarEtatuLicznik.NullText = null;
            this.txtWymiarEtatuLicznik.Size = new System.Drawing.Size(44, 20);
            this.txtWymiarEtatuLicznik.TabIndex = 14;
            this.txtWymiarEtatuLicznik.Tag = null;
            this.txtWymiarEtatuLicznik.TextDetached = false;
            this.txtWymiarEtatuLicznik.Value = 0;
            this.txtWymiarEtatuLicznik.Leave += new System.EventHandler(this.txtWymiarEtatuLicznik_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(155, 205);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(12, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "/";
            // 
            // txtWymiarEtatuMianownik
            // 
            this.txtWymiarEtatuMianownik._AktualizujWartosc = false;
            this.txtWymiarEtatuMianownik._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtWymiarEtatuMianownik._NazwaPola = "Wymiar etatu - mianownik";
            this.txtWymiarEtatuMianownik._PoleWymagane = false;
            this.txtWymiarEtatuMianownik._PowiekszajPierwszaLitere = false;
            this.txtWymiarEtatuMianownik.DataType = typeof(int);
            this.txtWymiarEtatuMianownik.DisplayFormat.CustomFormat = "000";
            this.txtWymiarEtatuMianownik.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtWymiarEtatuMianownik.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)((((C1.Win.C1Input.FormatInfoInheritFlags.NullText | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull)
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart)
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.txtWymiarEtatuMianownik.EditFormat.CustomFormat = "###";
            this.txtWymiarEtatuMianownik.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtWymiarEtatuMianownik.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)((((C1.Win.C1Input.FormatInfoInheritFlags.NullText | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull)
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart)
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.txtWymiarEtatuMianownik.EditMask = null;
            this.txtWymiarEtatuMianownik.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtWymiarEtatuMianownik.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtWymiarEtatuMianownik.ErrorInfo.ShowErrorMessage = false;
            this.txtWymiarEtatuMianownik.Location = new System.Drawing.Point(172, 202);
            this.txtWymiarEtatuMianownik.Name = "txtWymiarEtatuMianownik";
            this.txtWymiarEtatuMianownik.NullText = null;
            this.txtWymiarEtatuMianownik.Size = new System.Drawing.Size(44, 20);
            this.txtWymiarEtatuMianownik.TabIndex = 16;
            this.txtWymiarEtatuMianownik.Tag = null;
            this.txtWymiarEtatuMianownik.TextDetached = false;
            this.txtWymiarEtatuMianownik.Value = 0;
            this.txtWymiarEtatuMianownik._CustomValidation += new Infra.Formy.ValidateControl(this.txtWymiarEtatuMianownik__CustomValidation);
            // 
            // btnKopiuj
            // 
            this.btnKopiuj.Image = global::Infra.KP.Properties.Resources.otworz;
            this.btnKopiuj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnKopiuj.Location = new System.Drawing.Point(247, 23);
            this.btnKopiuj.Name = "btnKopiuj";
            this.btnKopiuj.Size = new System.Drawing.Size(175, 23);
            this.btnKopiuj.TabIndex = 21;
            this.btnKopiuj.TabStop = false;
            this.btnKopiuj.Text = "Kopiuj z poprzedniej umowy";
            this.btnKopiuj.UseVisualStyleBackColor = true;
            this.btnKopiuj.Click += new System.EventHandler(this.btnKopiuj_Click);
            // 
            // KPZATR_ANEKS_DATA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(589, 511);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "KPZATR_ANEKS_DATA";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edycja danych umowy / aneksu";
            this.groupDaneDoEdycji.ResumeLayout(false);
            this.groupDaneDoEdycji.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imionanazwiskoText)).EndInit();
            this.panelPrzyciski.ResumeLayout(false);
            this.groupWybranaOsoba.ResumeLayout(false);
            this.groupWybranaOsoba.PerformLayout();
            this.panelMid.ResumeLayout(false);
            this.groupUmowa.ResumeLayout(false);
            this.groupUmowa.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.symbolnazwaumowyText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sposobzakonczText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okreswaznosciodDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okreswaznoscidoDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datazakonczDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datazmianyDateEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.miejscepracyText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWymiarEtatuLicznik)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWymiarEtatuMianownik)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
