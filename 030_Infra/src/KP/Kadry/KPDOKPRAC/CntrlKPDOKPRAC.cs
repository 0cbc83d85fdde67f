/*
 * Builds, prints, previews, edits and deletes employee documents made from templates, and fills
 * each template with named markers drawn from personnel, contract, payroll, company and seniority
 * data. A caller first sets the person and contract, either through the full constructor or
 * through PokazSlownik or TworzNowyDokument, which copy their arguments into the instance fields.
 * The KPZnaczniki_* methods then read those fields rather than parameters.
 * TworzNowyDokumentInternal numbers the document, runs the marker methods against one SyvaTia.Druk
 * object, sets the static Druk options, and stores both the file and the KPDokPrac record. Edycja,
 * Podglad, DrukujDokument and Usun reopen stored files by category, type and name after pointing
 * SyvaTia at the environment read from a global parameter. Most marker values that cannot be read
 * are written as empty strings or as rows of bare separators, so the template still receives those
 * fields.
 */
using System;
using System.Data;

namespace Infra.KP.Kadry.KPDOKPRAC
{
    /// <summary>
    /// szablon/KPDOKPRAC/CntrlKPDOKPRAC.cs
    /// Generacja automatyczna klasy sterujacej do Infra.Kp.KPDokPrac : KPDOKPRAC
    /// </summary>
    [Infra.Formy.InfraExecutable("Infra", "Wzorce dokumentów")]
    public class CntrlKPDOKPRAC : Infra.KP.Kadry.KPDOKPRAC.ICntrlKPDOKPRAC
    {

        /// <summary>
        ///  Uprawnienia
        /// </summary>
        public Infra.Bezpieczenstwo.Uprawnienia upr;

        /// <summary>
        /// Id - Nr ewidencyjny
        /// </summary>
        private int nrEwid;

        /// <summary>
        /// Typ umowy dokumentu/słowa
        /// </summary>
        internal string typUmowy;

        /// <summary>
        /// Nr umowy dokumentu/słowa
        /// </summary>
        private string nrUmowy;

        /// <summary>
        /// Typ dokumentu
        /// </summary>
        private string typDok;

        /// <summary>
        /// Data dokumentu
        /// </summary>
        private System.Nullable<System.DateTime> dataDok;

        /// <summary>
        /// Kategoria dokumentu
        /// </summary>
        private string kategoria;

        /// <summary>
        /// słownik (Typ umowy - Typ umowy dokumentu/słowa, Nr umowy - Nr umowy dokumentu/słowa,
        /// Nr ewid. osoby - Id - Nr ewidencyjny, Typ dok. - Typ dokumentu, Data dok. - Data dokumentu,
        /// Kategoria - Kategoria dokumentu,Sym.zew.os. - Symbol zewnętrznej osoby)
        /// </summary>
        private string sySlow = "";

        public string RejestrLp = "";

        private object ICntrlZatrudnienei;

        /// <summary>
        /// Date format for marker dates: two-digit day, two-digit month and four-digit year joined
        /// by hyphens, so day 5 of month 3 prints as 05-03- followed by the year. Several marker
        /// methods declare a local with the same name and value, so changing only this field does
        /// not change their output.
        /// </summary>
        private string DateToMagicWord_FormatString = "dd-MM-yyyy";

      /// <summary>
      /// With this constructor only the permissions are set. nrEwid stays 0, sySlow stays empty,
      /// and typUmowy, nrUmowy, typDok and kategoria stay null until PokazSlownik,
      /// TworzNowyDokument or UstawSySlowNrEwid fill them. The marker methods index typUmowy[0], so
      /// they throw on an instance that was never given a contract type.
      /// </summary>
      public CntrlKPDOKPRAC(Infra.Bezpieczenstwo.Uprawnienia upr)
      {
          this.upr = upr;
      }


      /// <summary>
      /// Konstruktor kontrolki do komponentu
      /// </summary>
      /// <param name="pUpr"> uprawnienia</param>
      /// <param name="pNrEwid"> Id - Nr ewidencyjny</param>
      /// <param name="pTypUmowy"> Typ umowy dokumentu/umowy</param>
      /// <param name="pNrUmowy"> Nr umowy dokumentu/umowy</param>
      /// <param name="pTypDok"> ID typ dokumentu</param>
      /// <param name="pDataDok"> Data dokumentu</param>
      /// <param name="pKategoria"> Kategoria dokumentu</param>
      public CntrlKPDOKPRAC(Infra.Bezpieczenstwo.Uprawnienia pUpr, int pNrEwid, char pTypUmowy, string pNrUmowy, string pTypDok, System.DateTime pDataDok, string pKategoria, string pSySlow, string pRejestrLp)
      {
          upr = pUpr;
          nrEwid = pNrEwid;
          // The char contract type is stored as a one-character string. Later code reads it back
          // with typUmowy[0] and passes the string to DajKategorie. Here kategoria is taken as
          // given rather than derived from the type, unlike in PokazSlownik and TworzNowyDokument.
          typUmowy = pTypUmowy.ToString();
          nrUmowy = pNrUmowy;
          typDok = pTypDok;
          dataDok = pDataDok;
          kategoria = pKategoria;
          sySlow = pSySlow;
          RejestrLp = pRejestrLp;

      }

      /// <summary>
      /// Ustawia symbol słownika i nr ewidencyjny
      /// </summary>
      /// <param name="sySlow"></param>
      /// <param name="nrEwid"></param>
      public void UstawSySlowNrEwid(string sySlow, int nrEwid)
      {
          // Only the dictionary symbol and the person id change here. The contract number,
          // contract type, document type and date keep whatever values they had before.
          this.sySlow = sySlow;
          this.nrEwid = nrEwid;
      }

      /// <summary>
      /// Each call returns a fresh instance with only permissions set, so filter state from an
      /// earlier instance is not carried over.
      /// </summary>
      public static CntrlKPDOKPRAC DajUchwyt(Infra.Bezpieczenstwo.Uprawnienia upr)
      {
          return new CntrlKPDOKPRAC(upr);
      }

      /// <summary>
      /// Definiuje wzorce
      /// </summary>
      [Infra.Formy.InfraExecutable("FENLANIX", "Definicje wzorców dokumentów")]
      [Infra.Formy.InfraPerm("KP", "DOK", "DEF")]
      public void DefinujWzorce()
      {
            // Without the definition right the standard no-permission dialog is shown and nothing
            // else happens. DefinujWzorce2 repeats the same check, so it is guarded even when
            // called directly.
            if (!upr.CzyUprawniony("KP", "DOK", "DEF"))
            {
                Standardy.OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }
            // Passes null as the parent window for the template selector.
            DefinujWzorce2(null);
      }

      /// <summary>
      /// Definiuje wzorce
      /// </summary>
      public void DefinujWzorce2(System.Windows.Forms.IWin32Window oknoRodzica)
      {
          // The same KP/DOK/DEF right is required here, so direct callers are checked as well.
          if (!upr.CzyUprawniony("KP", "DOK", "DEF"))
          {
              Standardy.OknaDialogowe.BrakUprawnieniaDoFunkcji();
              return;
          }

          FrmTypUmowy f = new FrmTypUmowy();
          string nazwaKategorii;
          string nazwaDok;

          // FrmTypUmowy returns the chosen category and document names through out parameters. An
          // empty document name ends the method without touching the SyvaTia environment.
          f.Pokaz(out nazwaKategorii, out nazwaDok, null);

          if (nazwaDok != "")
          {
              // The SyvaTia environment string comes from the global parameter stored under this
              // key for the company's current period. When that parameter is missing, this method
              // shows an error and returns before starting any template operation.
              Infra.GarmeTor.XParGlob xpa = Infra.GarmeTor.XParGlob.DajObiekt(Infra.GarmeTor.CntrlXOkresy.okresFirmy.okresO, "10ConStr");
              if (xpa == null)
              {
                  Standardy.OknaDialogowe.ErrorSzablon("Proszę zainstalować parametry domyślne systemu INFRA");
                  return;
              }
              // The environment is set first, with the application's start-up folder. Only then is
              // the chosen template opened for selection under the given parent window.
              SyvaTia.Start.UstawSrodowisko(xpa.tekstParam, System.Windows.Forms.Application.StartupPath);
              SyvaTia.Start.WybierzWzorzec(nazwaDok, nazwaKategorii, oknoRodzica);
          }
      }

      /// <summary>
      /// komponent gridu wszystkich dokumentow 
      /// </summary>
      /// <param name="nrEwid"></param>
      /// <param name="typUmowy"></param>
      /// <param name="nrUmowy"></param>
      /// <param name="typDok"></param>
      /// <param name="dataDok"></param>
      /// <param name="sySlow"></param>
      /// <param name="oknoRodzica"></param>
      public void PokazSlownik(int nrEwid, string typUmowy, string nrUmowy,
        string typDok, System.Nullable<System.DateTime> dataDok, string sySlow, TypUmowy typUmowyEnum, System.Windows.Forms.IWin32Window oknoRodzica)
      {
          // Modal overload: forwards every argument to the other overload with modal set to true.
          PokazSlownik(true, nrEwid, typUmowy, nrUmowy, typDok, dataDok, sySlow, typUmowyEnum, oknoRodzica);
      }

      /// <summary>
      /// komponent gridu wszystkich dokumentow 
      /// </summary>
      /// <param name="modal"></param>
      /// <param name="nrEwid"></param>
      /// <param name="typUmowy"></param>
      /// <param name="nrUmowy"></param>
      /// <param name="typDok"></param>
      /// <param name="dataDok"></param>
      /// <param name="sySlow"></param>
      /// <param name="oknoRodzica"></param>
      public void PokazSlownik(bool modal, int nrEwid, string typUmowy, string nrUmowy,
        string typDok, System.Nullable<System.DateTime> dataDok, string sySlow, TypUmowy typUmowyEnum, System.Windows.Forms.IWin32Window oknoRodzica)
      {
          // Either the EDYCJA or the AKCEPT right is enough to open the list. With neither, the
          // no-permission dialog is shown and no instance field changes.
          if (upr.CzyUprawniony("KP", "DOK", "WYD", "EDYCJA") ||
          upr.CzyUprawniony("KP", "DOK", "WYD", "AKCEPT"))
          {
              // The filter values are copied into instance fields because GetData, NowyDok and the
              // marker methods read them from there, not from parameters. They stay set after the
              // form closes.
              this.nrEwid = nrEwid;
              this.typUmowy = typUmowy;
              this.nrUmowy = nrUmowy;
              this.typDok = typDok;
              this.dataDok = dataDok;
              this.sySlow = sySlow;

              // The category follows the contract type: "1", an empty string or null gives NKPDOK,
              // and any other value gives NKCDOK.
              kategoria = DajKategorie(typUmowy);

              // The form's boolean argument is true only on the path where dataDok has a value, so
              // the list opens either with or without a date filter.
              Infra.KP.Kadry.KPDOKPRAC.FrmKPDOKPRAC f;
              if (typDok != "" || typDok != null)
                  if (dataDok != null)
                      f = new FrmKPDOKPRAC(upr, this, true, typUmowyEnum);
                  else
                      f = new FrmKPDOKPRAC(upr, this, false, typUmowyEnum);
              else
                  f = new FrmKPDOKPRAC(upr, this, false, typUmowyEnum);

              // A modal form blocks until it closes. The non-modal branch returns at once while
              // the form keeps using this instance, so a later call on the same instance changes
              // the fields the open form queries through GetData.
              if (modal)
                  f.ShowDialog(oknoRodzica);
              else
                  f.Show(oknoRodzica);
          }
          else
              Standardy.OknaDialogowe.BrakUprawnieniaDoFunkcji();
      }

      public KPDokPrac TworzNowyDokument(int nrEwid, string typUmowy, string nrUmowy, string typDok, System.DateTime dataDok, string sySlow, string wzorDok, string symbolDziennika, bool drukowac, bool podglad, bool tylkoOdczyt, string nazwaDrukarki, System.Windows.Forms.IWin32Window oknoRodzica)
      {
          // When neither right is held, the no-permission dialog is shown and null is returned.
          // TworzNowyDokumentInternal also returns null for a cancelled or unsaved document, so
          // the result alone does not tell these cases apart.
          if (upr.CzyUprawniony("KP", "DOK", "WYD", "EDYCJA") ||
          upr.CzyUprawniony("KP", "DOK", "WYD", "AKCEPT"))
          {
              // The fields are overwritten before the internal call because the marker methods
              // read nrEwid, typUmowy, nrUmowy and sySlow from the instance. The date and type are
              // passed on directly as well.
              this.nrEwid = nrEwid;
              this.typUmowy = typUmowy;
              this.nrUmowy = nrUmowy;
              this.typDok = typDok;
              this.dataDok = dataDok;
              this.sySlow = sySlow;

              kategoria = DajKategorie(typUmowy);

              return TworzNowyDokumentInternal(dataDok, typDok, wzorDok, symbolDziennika, nazwaDrukarki, drukowac, podglad, tylkoOdczyt, oknoRodzica);
          }
          else
          {
              Standardy.OknaDialogowe.BrakUprawnieniaDoFunkcji();
              return null;
          }
      }

    /// <summary>
    /// Kept out of IntelliSense. It expects kategoria, typUmowy, nrEwid, nrUmowy and sySlow to be
    /// set already, because it reads them from the instance and receives only the date, type and
    /// output options as arguments.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    internal KPDokPrac TworzNowyDokumentInternal(System.DateTime dataDok, string typDok, string wzorDok, string symbolDziennika, string nazwaDrukarki, bool drukowac, bool podglad, bool tylkoOdczyt, System.Windows.Forms.IWin32Window oknoRodzica)
        {

            // The sequence number comes from KPDokPrac for this journal symbol and date. The file
            // name is symbol, underscore, year, underscore, then the number padded to ten digits,
            // so journal AB with number 42 gives AB_<year>_0000000042. The same name is used for
            // the record, the stored file and the dialog's save name.
            int Lp = KPDokPrac.DajNastepnyNumer(symbolDziennika, dataDok);
            string nazwaDok = symbolDziennika + "_" + dataDok.Year.ToString() + "_" + Lp.ToString().PadLeft(10, '0');

            // The template metadata supplies the description stored on the record. A null result
            // would throw at wzorce.opis before any marker is written.
            SyvaTia.Wzorce wzorce = SyvaTia.Wzorce.DajObiekt(kategoria, typDok, wzorDok);

            // The record stores the first character of the contract type, the year of the document
            // date, the sequence number, two timestamps from DateTime.Now and the current login.
            // The nulls, false and empty strings leave its remaining fields unset at creation.
            KPDokPrac ent = new KPDokPrac(
                  typDok,
                  wzorDok,
                  nazwaDok,
                  typUmowy[0],
                  nrEwid,
                  nrUmowy,
                  dataDok.Year,
                  symbolDziennika,
                   Lp,
                  dataDok,
                  System.DateTime.Now,
                  null,
                  null,
                  null,
                  null,
                  null,
                  false,
                  "",
                  "",
                  wzorce.opis,
                  upr.Login,
                  System.DateTime.Now
            );

            // The template file path is resolved from category, type and template name. The Druk
            // object built on it collects every marker value before the document is shown or
            // saved.
            string sciezka = SyvaTia.Wzorce.DajDokument(kategoria, typDok, wzorDok);
            SyvaTia.Druk obDruk = new SyvaTia.Druk(sciezka );

            // Each marker group writes its own names into obDruk. KPU, KPO, KPK and KPC take the
            // person and contract from the instance fields, and KPO and KPK write nothing unless
            // sySlow equals SymbolXNagObEw. An exception escaping any of these calls ends creation
            // before any file or record is stored.
            KPZnaczniki_XOSOB(obDruk, dataDok);
            KPZnaczniki_KPU(obDruk, dataDok, ent);
            KPZnaczniki_KPO(obDruk);
            KPZnaczniki_KPK(obDruk);
            KPZnaczniki_KPC(obDruk, dataDok, ent);
            KPZnaczniki_XFC(obDruk);
            KPZnaczniki_ROZNE(obDruk, dataDok, typDok, sciezka, nazwaDok);

            // Druk options are static, so every operation sets them again. Here the preview flag
            // also controls the splash screen, the document is kept, and leaving without saving is
            // allowed.
            SyvaTia.Druk.PokazDokument = podglad;
            SyvaTia.Druk.Zapamietaj = true;
            SyvaTia.Druk.TylkoOdczyt = tylkoOdczyt;
            SyvaTia.Druk.PozwolNaWyjscieBezZapamietania = true;
            SyvaTia.Druk.ZapamietajDokumentJako = nazwaDok;
            SyvaTia.Druk.PokazacSplash = podglad;

            // Category and type are handed to SyvaTia.Dokumenty before the file is stored. Edycja,
            // Podglad and Usun set the same pair before they reach a stored file.
            SyvaTia.Dokumenty.SetKategoria(kategoria);
            SyvaTia.Dokumenty.SetTyp(typDok);


            // A printer name turns off printer choice and fixes the Word print settings to that
            // printer. A null or empty name leaves the choice to the user.
            if (!string.IsNullOrEmpty(nazwaDrukarki))
            {
                SyvaTia.Druk.WyborDrukarki = false;
                SyvaTia.Druk.UstawieniaDrukowania = new SyvaTia.UstawieniaDrukowaniaWorda { Printer = nazwaDrukarki };
            }
            else
            {
                SyvaTia.Druk.WyborDrukarki = true;
            }
            // Without preview no editing step happens: the document is printed and saved when
            // drukowac is set, and only saved otherwise. With preview the Druk dialog is shown,
            // and an Ignore result drops the record, so nothing is stored afterwards.
            if (podglad == false)  // jak mam wywolywac funkcje do zapisu dokumentu na dysk
            {
                if (drukowac)
                {
                    obDruk.DrukujIZapiszBezEdycji();
                }
                else
                {
                    obDruk.ZapiszBezEdycji();
                }
            }
            else
            {
                if (obDruk.ShowDialog(oknoRodzica) == System.Windows.Forms.DialogResult.Ignore)
                {
                    ent = null;
                }
            }

            // The record is inserted only after SyvaTia reports that it stored the file under
            // nazwaDok. If storing fails, the method returns null and writes no record, so on this
            // path a record is never written without its stored file.
            if (ent != null)
            {
                if (SyvaTia.Dokumenty.ZapiszDokument(nazwaDok, obDruk.NazwaDokumentyDoZapisuNaDysk))
                    ent.Dopisz();
                else
                    ent = null;
            }


            return ent;
        }

        /// <summary>
        /// Drukowanie wzorca dokumentu z katalogu wzorca
        /// </summary>
        /// <param name="typDok"></param>
        /// <param name="kategoria"></param>
        /// <param name="nazwaDok"></param>
        /// <param name="nazwaDrukarki"></param>
        public void DrukujDokument(string typDok, string kategoria, string nazwaDok, string nazwaDrukarki)
        {
            // Unlike DefinujWzorce2, a missing parameter here only shows the message. Printing
            // then goes on with whatever SyvaTia environment an earlier call set.
            Infra.GarmeTor.XParGlob xpa = Infra.GarmeTor.XParGlob.DajObiekt(Infra.GarmeTor.CntrlXOkresy.okresFirmy.okresO, "10ConStr");
            if (xpa == null)
            {
                Standardy.OknaDialogowe.ErrorSzablon("Proszę zainstalować parametry domyślne systemu INFRA");
            }
            else
            {
                SyvaTia.Start.UstawSrodowisko(xpa.tekstParam, System.Windows.Forms.Application.StartupPath);
            }

            // Type and category are set before the stored file is fetched by name. Edycja, Podglad
            // and Usun use the same pairing.
            SyvaTia.Dokumenty.SetTyp(typDok);
            SyvaTia.Dokumenty.SetKategoria(kategoria);

            SyvaTia.Druk obDruk = new SyvaTia.Druk(SyvaTia.Dokumenty.DajDokument(kategoria, typDok, nazwaDok));

            if (!string.IsNullOrEmpty(nazwaDrukarki))
            {
                SyvaTia.Druk.WyborDrukarki = false;
                SyvaTia.Druk.UstawieniaDrukowania = new SyvaTia.UstawieniaDrukowaniaWorda { Printer = nazwaDrukarki };
            }
            else
            {
                SyvaTia.Druk.WyborDrukarki = true;
            }

            // Printing runs read-only, without showing the document and without storing it again.
            // PozwolNaWyjscieBezZapamietania is not set here, so it keeps whatever value an
            // earlier operation left in the static options.
            SyvaTia.Druk.PokazDokument = false;
            SyvaTia.Druk.TylkoOdczyt = true;
            SyvaTia.Druk.Zapamietaj = false;

            SyvaTia.Druk.ZapamietajDokumentJako = nazwaDok;

            obDruk.DrukujBezEdycji();
        }

        internal System.Data.DataSet GetData(System.Data.DataSet ds)
        {
            // The KPDokPrac table is cleared first, so each refresh replaces the grid rows rather
            // than appending to them.
            ds.Tables["KPDokPrac"].Clear();
            // When dataDok has a value, the query also filters by document type and date.
            // Otherwise it returns all documents of the person and contract held in the fields.
            if (typDok != null || typDok != "")
                if (dataDok != null)
                    KPDokPrac.DajWszystkoFrmKPDOKPRACNrEwidTypUmowyNrUmowyTypDokDataDok(ds, nrEwid, typUmowy, nrUmowy, typDok, dataDok.Value);
                else
                    KPDokPrac.DajWszystkoFrmKPDOKPRACNrEwidTypUmowyNrUmowy(ds, nrEwid, typUmowy, nrUmowy);
            else
                KPDokPrac.DajWszystkoFrmKPDOKPRACNrEwidTypUmowyNrUmowy(ds, nrEwid, typUmowy, nrUmowy);


            return ds;
        }

        /// <summary>
        /// utworzenie nowego dokumentu
        /// </summary>
        /// <param name="oknoRodzica"></param>
        /// <param name="czyStaz"></param>
        internal KPDokPrac NowyDok(System.Windows.Forms.IWin32Window oknoRodzica, bool czyStaz = false)
        {
            // The typDok field itself is overwritten: "S" for the seniority variant, null
            // otherwise. The new value stays on the instance after the detail form closes, and the
            // form receives it together with the other filter fields.
            if (czyStaz)
                typDok = "S";
            else
                typDok = null;

            FrmKPDOKPRACD f = new FrmKPDOKPRACD(upr, this, nrEwid, typUmowy, nrUmowy, typDok, dataDok, kategoria);
            return f.Pokaz(oknoRodzica);
        }

        /// <summary>
        /// edycja dokumentu
        /// </summary>
        /// <param name="ent"></param>
        /// <param name="oknoRodzica"></param>
        /// <returns></returns>
        internal KPDokPrac Edycja(KPDokPrac ent, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            // This uses the same environment lookup as the other file operations. A missing
            // parameter only shows the message, and editing still goes ahead.
            Infra.GarmeTor.XParGlob xpa = Infra.GarmeTor.XParGlob.DajObiekt(Infra.GarmeTor.CntrlXOkresy.okresFirmy.okresO, "10ConStr");
            if (xpa == null)
            {
                Standardy.OknaDialogowe.ErrorSzablon("Proszę zainstalować parametry domyślne systemu INFRA");
            }
            else
            {
                SyvaTia.Start.UstawSrodowisko(xpa.tekstParam, System.Windows.Forms.Application.StartupPath);
            }

            SyvaTia.Dokumenty.SetTyp(ent.typDok);
            // The category comes from the instance field set by PokazSlownik, TworzNowyDokument or
            // the constructor. Podglad instead derives it from the record's own contract type.
            SyvaTia.Dokumenty.SetKategoria(kategoria);

            SyvaTia.Druk obDruk = new SyvaTia.Druk(SyvaTia.Dokumenty.DajDokument(kategoria, ent.typDok, ent.nazwaDok)); 

            // Editing mode: printer choice is offered, and the document is shown, writable and
            // kept on exit. Leaving without saving is allowed.
            SyvaTia.Druk.WyborDrukarki = true;
            SyvaTia.Druk.PokazDokument = true;
            SyvaTia.Druk.TylkoOdczyt = false;
            SyvaTia.Druk.Zapamietaj = true;
            SyvaTia.Druk.PozwolNaWyjscieBezZapamietania = true;
            SyvaTia.Druk.ZapamietajDokumentJako = ent.nazwaDok;

            // Any dialog result other than Ignore is taken as accepted: the record gets a new
            // timestamp and operator and is updated. A failed update shows a message, but the file
            // is still stored afterwards, and the same record object is returned in every case.
            if (obDruk.ShowDialog(oknoRodzica) != System.Windows.Forms.DialogResult.Ignore)
            {
                try
                {
                    ent.dataCzas = System.DateTime.Now;
                    ent.oper = upr.Login;
                    ent.Modyfikuj();
                }
                catch (System.Exception ex)
                {
                    Infra.Standardy.OknaDialogowe.ModyfikacjaNiePowiodlaSie(null, ex);
                }
                SyvaTia.Dokumenty.ZapiszDokument(ent.nazwaDok, obDruk.NazwaDokumentyDoZapisuNaDysk);
            }

            return ent;
        }

        public string DajKategorie(string typUmowy)
        {
            // Only the contract type "1", an empty string or null maps to NKPDOK. "2", "3" or any
            // other value maps to NKCDOK.
            return typUmowy == "1" || typUmowy == "" || typUmowy == null ? "NKPDOK" : "NKCDOK";
        }

        /// <summary>
        /// podgląd wydruku dokumentu 
        /// </summary>
        /// <param name="ent"></param>
        /// <param name="oknoRodzica"></param>
        /// <returns></returns>
        public KPDokPrac Podglad(KPDokPrac ent, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            // The category is derived from the record's own contract type. A record without a type
            // throws here on .Value.
            string kat = DajKategorie(ent.typUmowy.Value.ToString());

            Infra.GarmeTor.XParGlob xpa = Infra.GarmeTor.XParGlob.DajObiekt(Infra.GarmeTor.CntrlXOkresy.okresFirmy.okresO, "10ConStr");
            if (xpa == null)
            {
                Standardy.OknaDialogowe.ErrorSzablon("Proszę zainstalować parametry domyślne systemu INFRA");
            }
            else
            {
                SyvaTia.Start.UstawSrodowisko(xpa.tekstParam, System.Windows.Forms.Application.StartupPath);
            }

            SyvaTia.Dokumenty.SetTyp(ent.typDok);
            SyvaTia.Dokumenty.SetKategoria(kat);
            
            SyvaTia.Druk obDruk = new SyvaTia.Druk(SyvaTia.Dokumenty.DajDokument(kat, ent.typDok, ent.nazwaDok));

            // Preview mode: printer choice is offered, and the document is shown read-only and not
            // kept on exit.
            SyvaTia.Druk.WyborDrukarki = true;
            SyvaTia.Druk.PokazDokument = true;
            SyvaTia.Druk.TylkoOdczyt = true;
            SyvaTia.Druk.Zapamietaj = false;
            SyvaTia.Druk.ZapamietajDokumentJako = ent.nazwaDok;

            obDruk.ShowDialog(oknoRodzica);

            // ZapiszDokument is still called after the dialog, whatever its result, with the name
            // Druk reports for saving.
            SyvaTia.Dokumenty.ZapiszDokument(ent.nazwaDok, obDruk.NazwaDokumentyDoZapisuNaDysk);

            return ent;
        }

        /// <summary>
        /// akceptacja dokumentu 
        /// </summary>
        /// <param name="ent"></param>
        public KPDokPrac Akceptacja(KPDokPrac ent)
        {
            // Acceptance locks further editing and stamps both the acceptor fields and the
            // last-change fields with the current login and time. The record is then saved through
            // Modyfikuj and returned. No permission check is made here.
            ent.blokadaEdycji = true;
            ent.operAkcept = upr.Login;
            ent.dataAkcept = System.DateTime.Now;
            ent.oper = upr.Login;
            ent.dataCzas = System.DateTime.Now;
            return Modyfikuj(ent);
        }

        /// <summary>
        /// metoda, modyfikuje obiekt na podstawie: ent
        /// </summary>
        /// <param name="ent"></param>
        internal KPDokPrac Modyfikuj(KPDokPrac ent)
        {
            // The record is saved through the entity's own Modyfikuj. Exceptions are not caught
            // here, unlike in Edycja.
            ent.Modyfikuj();
            return ent;
        }

      /// <summary>
      /// szczegóły obiektu
      /// </summary>
      /// <param name="ent"></param>
      /// <param name="oknoRodzica"></param>
      /// <returns></returns>
      internal KPDokPrac Szczegoly(KPDokPrac ent, System.Windows.Forms.IWin32Window oknoRodzica)
      {
          // The details form edits the record using this controller and its permissions, and its
          // Modyfikuj result is returned unchanged.
          FrmKPDOKPRACSzczegoly f = new FrmKPDOKPRACSzczegoly(this, upr);
          return f.Modyfikuj(ent, oknoRodzica);
      }

        /// <summary>
        /// usuwa do dokumentu 
        /// </summary>
        /// <param name="ent"></param>
        internal void Usun(KPDokPrac ent)
        {
            // This uses the same environment lookup as Edycja. A missing parameter only shows the
            // message, and deletion still goes ahead.
            Infra.GarmeTor.XParGlob xpa = Infra.GarmeTor.XParGlob.DajObiekt(Infra.GarmeTor.CntrlXOkresy.okresFirmy.okresO, "10ConStr");
            if (xpa == null)
            {
                Standardy.OknaDialogowe.ErrorSzablon("Proszę zainstalować parametry domyślne systemu INFRA");
            }
            else
            {
                SyvaTia.Start.UstawSrodowisko(xpa.tekstParam, System.Windows.Forms.Application.StartupPath);
            }

            SyvaTia.Dokumenty.SetTyp(ent.typDok);
            SyvaTia.Dokumenty.SetKategoria(kategoria);

            // The stored file is removed first and the record second. An exception from the file
            // removal leaves the record in place.
            SyvaTia.Dokumenty.UsunDokument(ent.nazwaDok);
            ent.Usun();
        }

        /// <summary>
        /// Prezentacja etatu
        /// </summary>
        /// <param name="etat"></param>
        /// <returns></returns>
        private string PrezentacjaEtat(string etat)
        {
            // Strips leading zeros from each part of a fraction written with '/', but keeps zeros
            // that come after a part's first non-zero digit. st counts the parts, pl marks that
            // the first part has started and er marks that any later part has started. "001/002"
            // gives "1/2" and "010/100" gives "10/100". A part made only of zeros disappears, so
            // "000/001" gives "/1". er is shared by all parts after the first, so "1/2/003" stays
            // "1/2/003". An empty input gives "".
            string es = "";  // Prezentacja Etat String

            bool pl = false;
            bool er = false;
            int st = 1;
            for (int i = 0; i < etat.Length; i++)
            {
                switch (etat[i])
                {
                    case '/':
                        es += etat[i];
                        st++;
                        break;
                    case '0':
                        if (st == 1)
                        {
                            if (pl)
                            {
                                es += etat[i];
                            }
                        }
                        else
                        {
                            if (er)
                            {
                                es += etat[i];
                            }
                        }
                        break;
                    default:
                        if (st == 1)
                        {
                            pl = true;
                        }
                        else
                        {
                            er = true;
                        }
                        es += etat[i];
                        break;
                }
            }
            return es;
        }


        #region DrukPlus

        /// <summary>
        /// The company record is read outside any try, so an exception from that call leaves the
        /// method. A null record only empties the stamp marker, because it is dereferenced inside a
        /// try.
        /// </summary>
        public void KPZnaczniki_ROZNE(SyvaTia.Druk obDruk, System.DateTime data, string typDok, string symbolDok, string nazwaDok)
        {
            Infra.GarmeTor.XFirmaCechy xfc = Infra.GarmeTor.DaneFirmy.CntrlDaneFirmy.DajDomyslneXFirmaCechy();

            // DATABIEZ is today's date, not the document date.
            try { obDruk.ZapamietajZnacznik("DATABIEZ", System.DateTime.Today.ToString(DateToMagicWord_FormatString)); }
            catch { obDruk.ZapamietajZnacznik("DATABIEZ", ""); }

            // DATADOK prefers the creation date of an existing KPDokPrac found by type, symbol and
            // name. When the lookup fails or that date is null, the cast throws and the date
            // passed in is written instead.
            try
            {
                KPDokPrac obKPDOKPRAC = KPDokPrac.DajObiekt(typDok, symbolDok, nazwaDok);
                obDruk.ZapamietajZnacznik("DATADOK", ((System.DateTime)obKPDOKPRAC.dataUtworzenia).ToString(DateToMagicWord_FormatString));
            }
            catch { obDruk.ZapamietajZnacznik("DATADOK", data.ToString(DateToMagicWord_FormatString)); }

            // PIECZATKA is written once for each of the first two company name lines, and for the
            // third and fourth only when they are not empty. Throughout this class, repeated calls
            // under one marker name are how multi-line and table values are passed.
            try
            {
                obDruk.ZapamietajZnacznik("PIECZATKA", xfc.naFirmy1);
                obDruk.ZapamietajZnacznik("PIECZATKA", xfc.naFirmy2);
                if (xfc.naFirmy3 != "")
                {
                    obDruk.ZapamietajZnacznik("PIECZATKA", xfc.naFirmy3);
                }
                if (xfc.naFirmy4 != "")
                {
                    obDruk.ZapamietajZnacznik("PIECZATKA", xfc.naFirmy4);
                }
            }
            catch { obDruk.ZapamietajZnacznik("PIECZATKA", ""); }

            try
            {
                // The signature placeholder is two entries under one name: a dotted line and the
                // caption beneath it.
                obDruk.ZapamietajZnacznik("PODPIS", "...........................................");
                obDruk.ZapamietajZnacznik("PODPIS", "(podpis i pieczęć)");
            }
            catch { obDruk.ZapamietajZnacznik("PODPIS", ""); }

            try
            {
                // The journal symbol comes from the domain parameter with index 0 under this key.
                // When it cannot be read, SYDZIENNIK is empty.
                Infra.GarmeTor.XKP.Dziedzinowa.KPParGlob xpa = Infra.GarmeTor.XKP.Dziedzinowa.KPParGlob.DajObiekt(0, "GFDZIENNIK");
                obDruk.ZapamietajZnacznik("SYDZIENNIK", xpa.tekstParam);
            }
            catch { obDruk.ZapamietajZnacznik("SYDZIENNIK", ""); }


        }

        public void KPZnaczniki_XFC(SyvaTia.Druk obDruk)
        {
            // The company record and both city lookups run outside any try, so an exception from
            // them leaves the method. A null city only empties its own markers, because its
            // dereference happens inside a try.
            Infra.GarmeTor.XFirmaCechy xfc = Infra.GarmeTor.DaneFirmy.CntrlDaneFirmy.DajDomyslneXFirmaCechy();
            Infra.GarmeTor.XSlMiast miejscowosc, poczMiast;

            miejscowosc = Infra.GarmeTor.XSlMiast.DajObiekt(xfc.idMiejscowosc);
            poczMiast = Infra.GarmeTor.XSlMiast.DajObiekt(xfc.idPocztaMiejsc);

            try { obDruk.ZapamietajZnacznik("XFMIASTO", miejscowosc.nMiasta); }
            catch { obDruk.ZapamietajZnacznik("XFMIASTO", ""); }

            // XFNAZWAP joins all four name lines with single spaces, so empty third and fourth
            // lines leave two trailing spaces.
            try { obDruk.ZapamietajZnacznik("XFNAZWAP", xfc.naFirmy1 + " " + xfc.naFirmy2 + " " + xfc.naFirmy3 + " " + xfc.naFirmy4); }
            catch { obDruk.ZapamietajZnacznik("XFNAZWAP", ""); }

            try { obDruk.ZapamietajZnacznik("XFNAZWAS", xfc.naSkrFirmy); }
            catch { obDruk.ZapamietajZnacznik("XFNAZWAS", ""); }

            try
            {
                // The address is postcode and post-office city, a comma, then street and house
                // number. "/flat" is added whenever the flat number is not an empty string, so a
                // null flat number still adds a lone "/".
                obDruk.ZapamietajZnacznik("XFADRES", xfc.kodPoczt + " " + poczMiast.nMiasta + ", " +
                    xfc.ulica + " " + xfc.nrDomu + (xfc.nrLokalu != "" ? "/" + xfc.nrLokalu : ""));
            }
            catch { obDruk.ZapamietajZnacznik("XFADRES", ""); }

            try { obDruk.ZapamietajZnacznik("XFNRNIP", xfc.nIP); }
            catch { obDruk.ZapamietajZnacznik("XFNRNIP", ""); }

            try { obDruk.ZapamietajZnacznik("XFNRNIPUE", xfc.nIPUE); }
            catch { obDruk.ZapamietajZnacznik("XFNRNIPUE", ""); }

            try { obDruk.ZapamietajZnacznik("XFNRREGON", xfc.regon); }
            catch { obDruk.ZapamietajZnacznik("XFNRREGON", ""); }

            try { obDruk.ZapamietajZnacznik("XFNRKRS", xfc.dokRejestr); }
            catch { obDruk.ZapamietajZnacznik("XFNRKRS", ""); }

            try { obDruk.ZapamietajZnacznik("XFNRPESEL", xfc.pESEL); }
            catch { obDruk.ZapamietajZnacznik("XFNRPESEL", ""); }

            // The default account is fetched outside any try, so a lookup that throws ends the
            // method. A null account only empties the two bank markers.
            Infra.GarmeTor.XKontaBankowe xkb = Infra.GarmeTor.XKontaBankowe.DajKontoDomyslne(xfc.sySlow, xfc.syPodm);
            try { obDruk.ZapamietajZnacznik("XFRBANKNR", xkb.nrKonta); }
            catch { obDruk.ZapamietajZnacznik("XFRBANKNR", ""); }

            try
            {
                Infra.GarmeTor.XSlBank xsb = Infra.GarmeTor.XSlBank.DajObiekt(xkb.nrBanku);
                obDruk.ZapamietajZnacznik("XFRBANKNZ", xsb.nazwaSkr);
            }
            catch { obDruk.ZapamietajZnacznik("XFRBANKNZ", ""); }

            // For every account title code, a default account and its bank are looked up, giving
            // the markers XFRBANKNRP_<code> and XFRBANKNZP_<code>. A template can use any title,
            // and titles without an account get empty values. The per-title account lookup is
            // outside the try.
            System.Data.DataSet tk = new System.Data.DataSet();
            Infra.GarmeTor.XTytulKonta.DajWszystko(tk);
            foreach (System.Data.DataRow dtr in tk.Tables[0].Rows)
            {
                Infra.GarmeTor.XKontaBankowe xkbx = Infra.GarmeTor.XKontaBankowe.DajKontoDomyslneKodTytuluKonta(xfc.sySlow, xfc.syPodm, dtr["KodTytuluKonta"].ToString());
                try { obDruk.ZapamietajZnacznik("XFRBANKNRP_" + dtr["KodTytuluKonta"].ToString(), xkbx.nrKonta); }
                catch { obDruk.ZapamietajZnacznik("XFRBANKNRP_" + dtr["KodTytuluKonta"].ToString(), ""); }

                try
                {
                    Infra.GarmeTor.XSlBank xsb = Infra.GarmeTor.XSlBank.DajObiekt(xkbx.nrBanku);
                    obDruk.ZapamietajZnacznik("XFRBANKNZP_" + dtr["KodTytuluKonta"].ToString(), xsb.nazwaSkr);
                }
                catch { obDruk.ZapamietajZnacznik("XFRBANKNZP_" + dtr["KodTytuluKonta"].ToString(), ""); }
            }

        }

        internal void KPZnaczniki_KPC(SyvaTia.Druk obDruk, System.DateTime data, KPDokPrac ent)
        {
            // Fills civil-contract markers (bill, contributions, tax, payout and contract data)
            // for the contract in the instance fields and the bill dated data. The lookups before
            // the first try are unguarded, so a missing contract record throws out of this method
            // and out of document creation.
            string DateToMagicWord_FormatString = "dd-MM-yyyy"; ;

            Infra.GarmeTor.XKP.XKOP xk = Infra.GarmeTor.XKP.XKOP.DajObiekt(this.sySlow, this.nrEwid);
            Infra.KP.Dziedzinowa.KPKUPiC kup = Infra.KP.Dziedzinowa.KPKUPiC.DajObiekt(this.typUmowy[0], this.nrEwid, this.nrUmowy);
            Infra.KP.Dziedzinowa.KPKHP dzKHP = Infra.KP.Dziedzinowa.KPKHP.DajObiekt(this.nrEwid, this.typUmowy[0], this.nrUmowy, data);
            DSKPDOKPRACZnaczniki dsZnaczniki = new DSKPDOKPRACZnaczniki();
            Infra.KP.Dziedzinowa.KPKUPlace.DajWszystkoNrEwidTypUmowyNrUmowyDataZmiany(this.nrEwid, this.typUmowy[0], this.nrUmowy, data.Date, dsZnaczniki);
            Infra.GarmeTor.XSlSkPl.DajObszarSlownika(Infra.GarmeTor.XKP.StrukturyDanychKP.TypSlownikaSklPlac.Absencja.Symbol, dsZnaczniki);
            Infra.GarmeTor.KPSlTypSkPl.DajObszarSlownika(Infra.GarmeTor.XKP.StrukturyDanychKP.TypSlownikaSklPlac.Absencja.Symbol, dsZnaczniki);
            Infra.KP.Dziedzinowa.KPUCRachunki[] kupRach = Infra.KP.Dziedzinowa.KPUCRachunki.DajRachunkiDlaUmowy(kup.nrEwid, kup.nrUmowy, kup.typUmowy);

            // rachunek is this contract's bill for the given date. If it is missing, building
            // rachSumy fails and rachSumy stays null, so every marker that reads it falls into its
            // catch and is written empty.
            Infra.KP.Dziedzinowa.KPUCRachunki rachunek = Infra.KP.Dziedzinowa.KPUCRachunki.DajObiekt(kup.nrEwid, kup.typUmowy, kup.nrUmowy, data);
            Infra.KP.Kadry.KPZATR_UC_UMOWA.KP_UC_RACH_SUMY rachSumy = null;
            try
            {
                rachSumy = new Infra.KP.Kadry.KPZATR_UC_UMOWA.KP_UC_RACH_SUMY(upr, kup, rachunek.nrRachunku.Value, data);
            }
            catch { }

            // Amounts use the "f2" format: two decimals with the current culture's separator, so
            // 1234.5 prints as 1234.50 under a culture that uses a dot.
            try { obDruk.ZapamietajZnacznik("UCRZUSUEPL", "Składka emerytalna płatnika = " + rachSumy.zusePlatnik.Value.ToString("f2")); }
            catch { obDruk.ZapamietajZnacznik("UCRZUSUEPL", ""); }

            try { obDruk.ZapamietajZnacznik("UCRZUSURPL", "Składka rentowa płatnika = " + rachSumy.zusrPlatnik.Value.ToString("f2")); }
            catch { obDruk.ZapamietajZnacznik("UCRZUSURPL", ""); }

            try { obDruk.ZapamietajZnacznik("UCRZUSUW", "Składka wypadkowa płatnika = " + rachSumy.zusw.Value.ToString("f2")); }
            catch { obDruk.ZapamietajZnacznik("UCRZUSUW", ""); }

            try { obDruk.ZapamietajZnacznik("UCRFEP", "Składka na FEP = " + rachSumy.fePlatnik.Value.ToString("f2")); }
            catch { obDruk.ZapamietajZnacznik("UCRFEP", ""); }

            // The contract detail record supplies the contract's own number and its conclusion
            // date. It is read outside a try; a null record only empties those two markers.
            Infra.KP.Dziedzinowa.KPKUPiCDaneUmowy umDane = Infra.KP.Dziedzinowa.KPKUPiCDaneUmowy.DajObiekt(this.typUmowy[0], this.nrEwid, this.nrUmowy);
            try
            { obDruk.ZapamietajZnacznik("KPNRUMNASZ", umDane.nrWlasnyUmowy); }
            catch { obDruk.ZapamietajZnacznik("KPNRUMNASZ", ""); }

            try { obDruk.ZapamietajZnacznik("UCRZUSFP", "Składka na F.Pracy = " + rachSumy.zusFP.Value.ToString("f2")); }
            catch { obDruk.ZapamietajZnacznik("UCRZUSFP", ""); }

            try { obDruk.ZapamietajZnacznik("UCRZUSFGSP", "Składka na F.GŚP = " + rachSumy.zusFGSP.Value.ToString("f2")); }
            catch { obDruk.ZapamietajZnacznik("UCRZUSFGSP", ""); }

            try { obDruk.ZapamietajZnacznik("KPUDTUMOWY", umDane.dataZawarcia.Value.ToString(DateToMagicWord_FormatString)); }
            catch { obDruk.ZapamietajZnacznik("KPUDTUMOWY", ""); }

            try { obDruk.ZapamietajZnacznik("KPUCPRZEDM", kup.przedmUC.Trim()); }
            catch { obDruk.ZapamietajZnacznik("KPUCPRZEDM", ""); }

            // KPUCILERAT describes the payment plan. For contract type '1' nothing is written.
            // With an end date whose year is above 1900, it says single payment for at most one
            // instalment and "płatne w N ratach" otherwise, so three instalments give "płatne w 3
            // ratach". Without such a date it gives the repeat interval in months.
            try
            {
                string s = "";
                if (kup.typUmowy == '1')
                {
                    s = "";
                }
                else
                {

                    if (kup.dataUmowyDo.Year > 1900)
                    {
                        if (kup.iloscRatUC <= 1)
                        {
                            s = "płatne jednorazowo";
                            obDruk.ZapamietajZnacznik("KPUCILERAT", s);
                        }
                        else
                        {
                            s = kup.iloscRatUC.ToString();
                            obDruk.ZapamietajZnacznik("KPUCILERAT", "płatne w " + s + " ratach");
                        }
                    }
                    else
                    {
                        s = "płatne co " + kup.ilMcyPowt.ToString() + " miesięcy";
                        obDruk.ZapamietajZnacznik("KPUCILERAT", s);
                    }

                }
            }
            catch { obDruk.ZapamietajZnacznik("KPUCILERAT", ""); }

            // KPUCBRUTTO is the contract-level gross sum from KP_UC_BRUTTO_SUMA for this contract
            // and date. UCRBRUTTO below shows only the selected bill.
            try { obDruk.ZapamietajZnacznik("KPUCBRUTTO", Infra.KP.Kadry.KPZATR_UC_UMOWA.KP_UC_RACH_SUMY.KP_UC_BRUTTO_SUMA(kup, data, upr).ToString("f2")); }
            catch { obDruk.ZapamietajZnacznik("KPUCBRUTTO", ""); }


            // UCRATY lists the dates of all the contract's bills in array order, joined by "; " in
            // the current culture's short date format. A contract without bills gives an empty
            // string.
            try
            {
                string tmp = "";
                foreach (Infra.KP.Dziedzinowa.KPUCRachunki rchn in kupRach)
                {
                    if (tmp != "") { tmp += "; "; }
                    tmp += rchn.dataRachunku.Value.ToShortDateString();
                }
                obDruk.ZapamietajZnacznik("UCRATY", tmp);
            }
            catch { obDruk.ZapamietajZnacznik("UCRATY", ""); }

            // The gross line ends with the currency symbol of the selected bill.
            try { obDruk.ZapamietajZnacznik("UCRBRUTTO", "wynagrodzenie brutto = " + rachSumy.brutto.Value.ToString("f2") + " " + Infra.KP.Dziedzinowa.KPUCRachSkl.DajSymbolWalutyRachunku(rachunek.nrEwid, rachunek.typUmowy, rachunek.nrUmowy, rachunek.nrRachunku)); }
            catch { obDruk.ZapamietajZnacznik("UCRBRUTTO", ""); }

            try { obDruk.ZapamietajZnacznik("UCRZUSUE", "Składka emerytalna = " + rachSumy.zuse.Value.ToString("f2")); }
            catch { obDruk.ZapamietajZnacznik("UCRZUSUE", ""); }

            try { obDruk.ZapamietajZnacznik("UCRZUSUR", "Składka rentowa = " + rachSumy.zusr.Value.ToString("f2")); }
            catch { obDruk.ZapamietajZnacznik("UCRZUSUR", ""); }

            try { obDruk.ZapamietajZnacznik("UCRZUSUC", "Składka chorobowa = " + rachSumy.zusc.Value.ToString("f2")); }
            catch { obDruk.ZapamietajZnacznik("UCRZUSUC", ""); }

            // The cost rate is printed only when positive. A rate of 20 with costs of 200 gives
            // "Koszty uzyskania 20.00% = 200.00"; a zero rate puts six spaces before the amount.
            try { obDruk.ZapamietajZnacznik("UCRKUP", "Koszty uzyskania " + (rachSumy.stopaKUP.Value > 0 ? rachSumy.stopaKUP.Value.ToString("f2") + "% = " : "      ") + rachSumy.kup.Value.ToString("f2")); }
            catch { obDruk.ZapamietajZnacznik("UCRKUP", ""); }

            // The tax base is rounded to whole units with Math.Round's default banker's rounding
            // before two decimals are printed. So 1234.50 becomes 1234.00 and 1235.50 becomes
            // 1236.00.
            try { obDruk.ZapamietajZnacznik("UCRDOPODAT", "Podstawa podatku = " + Math.Round(rachSumy.doPodatku.Value, 0).ToString("f2")); }
            catch { obDruk.ZapamietajZnacznik("UCRDOPODAT", ""); }

            try { obDruk.ZapamietajZnacznik("UCRUZ", "Składka zdrowotna = " + rachSumy.uz.Value.ToString("f2")); }
            catch { obDruk.ZapamietajZnacznik("UCRUZ", ""); }

            try { obDruk.ZapamietajZnacznik("UCRPODATEK", "Podatek dochodowy " + rachSumy.stopaPodatku.Value.ToString("f2") + "% = " + rachSumy.podatek.Value.ToString("f2")); }
            catch { obDruk.ZapamietajZnacznik("UCRPODATEK", ""); }

            try { obDruk.ZapamietajZnacznik("UCRUZODLI", "Odliczenie od podatku = " + rachSumy.uzOdlicz.Value.ToString("f2")); }
            catch { obDruk.ZapamietajZnacznik("UCRUZODLI", ""); }

            try { obDruk.ZapamietajZnacznik("UCRWYPLATA", "Do wypłaty = " + rachSumy.doWyplaty.Value.ToString("f2")); }
            catch { obDruk.ZapamietajZnacznik("UCRWYPLATA", ""); }


            // UCRROZLICZ is a two-column table: a header row, then label|amount rows for each bill
            // whose date equals data exactly, time included. Each row has its own empty catch, so
            // a missing value drops only that row. Percentages appear only when present and
            // positive.
            try
            {
                obDruk.ZapamietajZnacznik("UCRROZLICZ", "Wyszczególnienie|Kwota");
                foreach (Infra.KP.Dziedzinowa.KPUCRachunki rachunekR in kupRach)
                {
                    if (data == rachunekR.dataRachunku)
                    {
                        Infra.KP.Kadry.KPZATR_UC_UMOWA.KP_UC_RACH_SUMY rachSumyR = new Infra.KP.Kadry.KPZATR_UC_UMOWA.KP_UC_RACH_SUMY(upr, kup, rachunekR.nrRachunku.Value, rachunekR.dataRachunku.Value);
                        try { obDruk.ZapamietajZnacznik("UCRROZLICZ", "Wynagrodzenie brutto =|" + rachSumyR.brutto.Value.ToString("f2")); }
                        catch { }
                        try { obDruk.ZapamietajZnacznik("UCRROZLICZ", "Składka emerytalna " + (rachSumyR.zuseProc.HasValue && rachSumyR.zuseProc.Value > 0 ? rachSumyR.zuseProc.Value.ToString("f2") + "%" : "") + " =|" + rachSumyR.zuse.Value.ToString("f2")); }
                        catch { }
                        try { obDruk.ZapamietajZnacznik("UCRROZLICZ", "Składka rentowa " + (rachSumyR.zusrProc.HasValue && rachSumyR.zusrProc.Value > 0 ? rachSumyR.zusrProc.Value.ToString("f2") + "%" : "") + " =|" + rachSumyR.zusr.Value.ToString("f2")); }
                        catch { }
                        try { obDruk.ZapamietajZnacznik("UCRROZLICZ", "Składka chorobowa " + (rachSumyR.zuscProc.HasValue && rachSumyR.zuscProc.Value > 0 ? rachSumyR.zuscProc.Value.ToString("f2") + "%" : "") + " =|" + rachSumyR.zusc.Value.ToString("f2")); }
                        catch { }
                        try { obDruk.ZapamietajZnacznik("UCRROZLICZ", "Koszty uzyskania " + (rachSumyR.stopaKUP.Value > 0 ? rachSumyR.stopaKUP.Value.ToString("f2") + "% =" : "      ") + "|" + rachSumyR.kup.Value.ToString("f2")); }
                        catch { }
                        try { obDruk.ZapamietajZnacznik("UCRROZLICZ", "Podstawa podatku =|" + Math.Round(rachSumyR.doPodatku.Value, 0).ToString("f2")); }
                        catch { }
                        try { obDruk.ZapamietajZnacznik("UCRROZLICZ", "Składka zdrowotna " + (rachSumyR.uzProc.HasValue && rachSumyR.uzProc.Value > 0 ? rachSumyR.uzProc.Value.ToString("f2") + "%" : "") + " =|" + rachSumyR.uz.Value.ToString("f2")); }
                        catch { }
                        try { obDruk.ZapamietajZnacznik("UCRROZLICZ", "Odliczenie od podatku " + (rachSumyR.uzOdliczProc.HasValue && rachSumyR.uzOdliczProc.Value > 0 ? rachSumyR.uzOdliczProc.Value.ToString("f2") + "%" : "") + " =|" + rachSumyR.uzOdlicz.Value.ToString("f2")); }
                        catch { }
                        try { obDruk.ZapamietajZnacznik("UCRROZLICZ", "Podatek dochodowy " + rachSumyR.stopaPodatku.Value.ToString("f2") + "% =|" + rachSumyR.podatek.Value.ToString("f2")); }
                        catch { }
                        try { obDruk.ZapamietajZnacznik("UCRROZLICZ", "Do wypłaty =|" + rachSumyR.doWyplaty.Value.ToString("f2")); }
                        catch { }
                    }
                }
            }
            catch { obDruk.ZapamietajZnacznik("UCRROZLICZ", ""); }

            // Only the code 'P' selects the transfer wording and the account number. Any other
            // code gives the cash wording and an empty account, and a missing code empties both
            // through the catch.
            try { obDruk.ZapamietajZnacznik("UCRSPWYPL", rachunek.sposobWyplaty.Value == 'P' ? "przelewem na konto" : "gotówką"); }
            catch { obDruk.ZapamietajZnacznik("UCRSPWYPL", ""); }

            try { obDruk.ZapamietajZnacznik("UCRKONTOB", rachunek.sposobWyplaty.Value == 'P' ? rachunek.kontoBank : ""); }
            catch { obDruk.ZapamietajZnacznik("UCRKONTOB", ""); }

            try { obDruk.ZapamietajZnacznik("UCRNRRACH", rachunek.nrRachunku.Value.ToString()); }
            catch { obDruk.ZapamietajZnacznik("UCRNRRACH", ""); }

            try { obDruk.ZapamietajZnacznik("UCRDRACH", rachunek.dataRachunku.Value.ToString(DateToMagicWord_FormatString)); }
            catch { obDruk.ZapamietajZnacznik("UCRDRACH", ""); }

            // Month and year of the bill, with the month padded to two digits, so month 3 gives
            // "03/" followed by the year.
            try { obDruk.ZapamietajZnacznik("UCRMCRACH", rachunek.dataRachunku.Value.Month.ToString().PadLeft(2, '0') + "/" + rachunek.dataRachunku.Value.Year.ToString()); }
            catch { obDruk.ZapamietajZnacznik("UCRMCRACH", ""); }

            try { obDruk.ZapamietajZnacznik("UCRROKRACH", rachunek.dataRachunku.Value.Year.ToString()); }
            catch { obDruk.ZapamietajZnacznik("UCRROKRACH", ""); }

            try
            {
                string s = "";
                // Contract types '2' and '3' get their own wording. Any other type, including '1',
                // writes an empty string.
                switch (kup.typUmowy)
                {
                    case '2': s = "zlecenia"; break;
                    case '3': s = "o dzieło"; break;
                    default: s = ""; break;
                }
                obDruk.ZapamietajZnacznik("UCTYPUM", s);
            }
            catch { obDruk.ZapamietajZnacznik("UCTYPUM", ""); }

            // Gross amounts in words: UCRBRUTTOS for the selected bill in its currency, and
            // UCBRUTTOS for the contract-level sum in the currency from KPUCPlaceWzor.
            try { obDruk.ZapamietajZnacznik("UCRBRUTTOS", Infra.Konwersje.KwotaSlownie.DajKwoteSlownie(rachSumy.brutto.Value, Infra.KP.Dziedzinowa.KPUCRachSkl.DajSymbolWalutyRachunku(rachunek.nrEwid, rachunek.typUmowy, rachunek.nrUmowy, rachunek.nrRachunku))); }
            catch { obDruk.ZapamietajZnacznik("UCRBRUTTOS", ""); }

            try { obDruk.ZapamietajZnacznik("UCBRUTTOS", Infra.Konwersje.KwotaSlownie.DajKwoteSlownie(Infra.KP.Kadry.KPZATR_UC_UMOWA.KP_UC_RACH_SUMY.KP_UC_BRUTTO_SUMA(kup, data, upr), Infra.KP.Dziedzinowa.KPUCPlaceWzor.DajSymbolWalutyRachunku(kup.nrEwid, kup.typUmowy, kup.nrUmowy))); }
            catch { obDruk.ZapamietajZnacznik("UCBRUTTOS", ""); }
        }

        internal void KPZnaczniki_KPK(SyvaTia.Druk obDruk)
        {
            // Personnel-file tables are written only for persons from the dictionary named by
            // SymbolXNagObEw. For any other sySlow, this method writes no marker at all.
            if (sySlow != Infra.GarmeTor.XKP.XKPConst.SymbolXNagObEw) return;

            Infra.GarmeTor.XKP.XKOP xk = Infra.GarmeTor.XKP.XKOP.DajObiekt(sySlow, nrEwid);
            Infra.GarmeTor.XKP.KPKOP kp = Infra.GarmeTor.XKP.KPKOP.DajObiekt(sySlow, nrEwid);

            System.Data.DataTable tableKK = null;
            string DateToMagicWord_FormatString = "dd-MM-yyyy"; ;

            try  //jezyki
            {
                tableKK = null;
                // Every table section follows one pattern. An empty result, or a failure, writes
                // one row of bare separators, one fewer than the column count, so template tables
                // keep their column layout. Languages have two columns, so the placeholder is a
                // single "|".
                tableKK = Infra.KP.Dziedzinowa.KPKOPJezyki.DajKPKJEZYKI(xk.nrEwid);
                if (tableKK.Rows.Count < 1)
                {
                    obDruk.ZapamietajZnacznik("KPKJEZYKI", "|");
                }
                else
                {
                    foreach (System.Data.DataRow dtr in tableKK.Rows)
                    {
                        obDruk.ZapamietajZnacznik("KPKJEZYKI", dtr["Nazwa"].ToString() + "|" + dtr["Stopien"].ToString());
                    }
                }
            }
            catch { obDruk.ZapamietajZnacznik("KPKJEZYKI", "|"); }

            try   // invalidztwa
            {
                tableKK = null;
                tableKK = Infra.KP.Dziedzinowa.KPKOPInwal.DajKPKINWAL(xk.nrEwid);

                if (tableKK.Rows.Count < 1)
                {
                    obDruk.ZapamietajZnacznik("KPKINWAL", "|||||||");
                }
                else
                {
                    foreach (System.Data.DataRow dtr in tableKK.Rows)
                    {
                        // Eight columns: grant and validity dates (validity blank when DBNull),
                        // decision number, degree code and name, illness code and name, and
                        // Tak/Nie for the psychiatric flag. A DBNull grant date makes
                        // Convert.ToDateTime throw, and the catch then appends the placeholder
                        // after any rows already written.
                        obDruk.ZapamietajZnacznik("KPKINWAL",
                              Convert.ToDateTime(dtr["DataPrzyznania"]).ToString(DateToMagicWord_FormatString) + "|" +
                              (dtr["DataWaznosci"] == System.DBNull.Value ? "" : Convert.ToDateTime((dtr["DataWaznosci"])).ToString(DateToMagicWord_FormatString)) + "|" +
                              dtr["NrOrzeczenia"].ToString() + "|" +
                              dtr["StopNiepelnospr"]?.ToString() + "|" + dtr["StopNiepelnosprNazwa"]?.ToString() + "|" +
                              dtr["KodSchorzenia"]?.ToString() + "|" + dtr["KodSchorzeniaNazwa"]?.ToString() + "|" +
                              (Convert.ToBoolean(dtr["CzyPsychiczne"]) ? "Tak" : "Nie")
                              );
                    }
                }
            }
            catch { obDruk.ZapamietajZnacznik("KPKINWAL", "|||||||"); }

            try  // kursy
            {
                tableKK = null;
                tableKK = Infra.KP.Dziedzinowa.KPKOPKursy.DajKPKKURSY(xk.nrEwid);

                if (tableKK.Rows.Count < 1)
                {
                    obDruk.ZapamietajZnacznik("KPKKURSY", "||||||||||");
                }
                else
                {
                    foreach (System.Data.DataRow dtr in tableKK.Rows)
                    {
                        // Eleven columns. Completion and validity dates print blank when DBNull;
                        // the start date must be present.
                        obDruk.ZapamietajZnacznik("KPKKURSY",
                              dtr["KodKursu"]?.ToString() + "|" + dtr["KodKursuNazwa"]?.ToString() + "|" +
                              Convert.ToDateTime(dtr["DataRozpoczecia"]).ToString(DateToMagicWord_FormatString) + "|" +
                              (dtr["DataUkonczenia"] == System.DBNull.Value ? "" : Convert.ToDateTime((dtr["DataUkonczenia"])).ToString(DateToMagicWord_FormatString)) + "|" +
                              (dtr["DataWaznosci"] == System.DBNull.Value ? "" : Convert.ToDateTime((dtr["DataWaznosci"])).ToString(DateToMagicWord_FormatString)) + "|" +
                              dtr["NrDokumentu"]?.ToString() + "|" + dtr["KodSpecjalizacji"]?.ToString() + "|" + dtr["KodSpecjalizacjiNazwa"]?.ToString() + "|" +
                              dtr["KodNastKursu"]?.ToString() + "|" + dtr["KodNastKursuNazwa"]?.ToString() + "|" + dtr["NazwaPodmiotu"]?.ToString()

                              );
                    }
                }
            }
            catch { obDruk.ZapamietajZnacznik("KPKKURSY", "||||||||||"); }

            try  // wykszt i zawody
            {
                // One query feeds both the education and profession sections. If it throws,
                // tableKK stays null, and both following sections fail on it and write their
                // placeholders.
                tableKK = null;
                tableKK = Infra.KP.Dziedzinowa.KPKOPWykszt.DajKPK_WYKSZT_ZAWODY(xk.nrEwid);
            }
            catch { }

            try  //wykszt
            {
                if (tableKK.Rows.Count < 1)
                {
                    obDruk.ZapamietajZnacznik("KPKWYKSZT", "||||||||");
                }
                else
                {
                    foreach (System.Data.DataRow dtr in tableKK.Rows)
                    {
                        // Nine columns. 'G' in GlowneRownol prints as Główne and anything else as
                        // Równoległe. Start and end dates are both converted without a DBNull
                        // check, so a missing end date sends the section to its placeholder.
                        obDruk.ZapamietajZnacznik("KPKWYKSZT",
                              (dtr["GlowneRownol"].ToString() == "G" ? "Główne" : "Równoległe") + "|" +
                              dtr["KodWykszt"]?.ToString() + "|" + dtr["KodWyksztNazwa"]?.ToString() + "|" +
                              Convert.ToDateTime(dtr["DataRozpoczecia"]).ToString(DateToMagicWord_FormatString) + "|" +
                              Convert.ToDateTime((dtr["DataUkonczenia"])).ToString(DateToMagicWord_FormatString) + "|" +
                              dtr["NazwaSzkoly"]?.ToString() + "|" + dtr["NrSwiadectwa"]?.ToString() + "|" + dtr["TytulNaukowy"]?.ToString() + "|" +
                              dtr["LataStazUrlop"].ToString()

                              );
                    }
                }
            }
            catch { obDruk.ZapamietajZnacznik("KPKWYKSZT", "||||||||"); }

            try   //zawody
            {
                System.Data.DataView zawody = new System.Data.DataView(tableKK);
                zawody.Sort = "DataRozpoczecia";

                if (zawody.Table.Rows.Count < 1)
                {
                    obDruk.ZapamietajZnacznik("KPKZAWODY", "|||||||");
                }
                else
                {
                    foreach (System.Data.DataRow dtr in zawody.Table.Rows)
                    {

                        // Eight columns: profession code and name, specialisation code and name,
                        // start and end dates, school, and Tak/Nie for whether the profession is
                        // practised.
                        obDruk.ZapamietajZnacznik("KPKZAWODY",
                                   dtr["KodZawoduWyucz"]?.ToString() + "|" + dtr["KodZawoduNazwa"]?.ToString() + "|" + dtr["KodSpecjalizacji"]?.ToString() + "|" + dtr["KodSpecjalizacjiNazwa"]?.ToString()
                                   + "|" + Convert.ToDateTime(dtr["DataRozpoczecia"]).ToString(DateToMagicWord_FormatString)
                                   + "|" + Convert.ToDateTime((dtr["DataUkonczenia"])).ToString(DateToMagicWord_FormatString) + "|" +
                                   dtr["NazwaSzkoly"]?.ToString() + "|" + (Convert.ToBoolean(dtr["CzyZawodWykonywany"]) ? "Tak" : "Nie")

                                   );
                    }
                }
            }
            catch { obDruk.ZapamietajZnacznik("KPKZAWODY", "|||||||"); }

            try  // uprawnienia zawodow
            {
                tableKK = null;
                tableKK = Infra.KP.Dziedzinowa.KPKOPUprZawod.DajKPKUPRZAWOD(xk.nrEwid);

                if (tableKK.Rows.Count < 1)
                {
                    obDruk.ZapamietajZnacznik("KPKUPRZAW", "||||||");
                }
                else
                {
                    foreach (System.Data.DataRow dtr in tableKK.Rows)
                    {
                        // Seven columns. Only the validity date may be DBNull; the acquisition and
                        // document dates must be present.
                        obDruk.ZapamietajZnacznik("KPKUPRZAW",
                                              dtr["KodUprZawod"]?.ToString() + "|" + dtr["KodUprZawodNazwa"]?.ToString() + "|" +
                                              Convert.ToDateTime((dtr["DataNabycia"])).ToString(DateToMagicWord_FormatString) + "|" +
                                              (dtr["DataWaznosci"] == System.DBNull.Value ? "" : Convert.ToDateTime((dtr["DataWaznosci"])).ToString(DateToMagicWord_FormatString)) + "|" +
                                              dtr["NrDokumentu"]?.ToString() + "|" + Convert.ToDateTime((dtr["DataDokum"])).ToString(DateToMagicWord_FormatString) + "|" +
                                              dtr["NazwaPodmiotu"]?.ToString()

                                              );
                    }
                }
            }
            catch { obDruk.ZapamietajZnacznik("KPKUPRZAW", "||||||"); }

            try   // kary
            {
                tableKK = null;
                tableKK = Infra.KP.Dziedzinowa.KPKOPKary.DajKPKKARY(xk.nrEwid);

                if (tableKK.Rows.Count < 1)
                {
                    obDruk.ZapamietajZnacznik("KPKKARY", "|||||");

                }
                else
                {
                    foreach (System.Data.DataRow dtr in tableKK.Rows)
                    {
                        // Six columns. RodzajKary 'P' prints as Pieniężna and anything else as
                        // Inna. The amount uses decimal ToString in the current culture.
                        obDruk.ZapamietajZnacznik("KPKKARY",
                                                       dtr["KodKary"]?.ToString() + "|" + dtr["KodKaryNazwa"]?.ToString() + "|" +
                                                          Convert.ToDateTime((dtr["DataKary"])).ToString(DateToMagicWord_FormatString) + "|" +
                                                          (dtr["RodzajKary"].ToString() == "P" ? "Pieniężna" : "Inna") + "|" +
                                                          Convert.ToDecimal((dtr["Kwota"])).ToString() + "|" + dtr["Uzasadnienie"]?.ToString()
                                                          );

                    }
                }
            }
            catch { obDruk.ZapamietajZnacznik("KPKKARY", "|||||"); }

            try  // naggrody
            {
                tableKK = null;
                tableKK = Infra.KP.Dziedzinowa.KPKOPNagrody.DajKPKNAGR(xk.nrEwid);

                if (tableKK.Rows.Count < 1)
                {
                    obDruk.ZapamietajZnacznik("KPKNAGR", "|||||");
                }
                else
                {
                    foreach (System.Data.DataRow dtr in tableKK.Rows)
                    {
                        // The awards table uses the same six-column layout and the same 'P' rule
                        // as the penalties table.
                        obDruk.ZapamietajZnacznik("KPKNAGR",
                                             dtr["KodNagrody"]?.ToString() + "|" + dtr["KodNagrodyNazwa"]?.ToString() + "|" +
                                               Convert.ToDateTime((dtr["DataNagrody"])).ToString(DateToMagicWord_FormatString) + "|" +
                                                 (dtr["RodzajNagrody"].ToString() == "P" ? "Pieniężna" : "Inna") + "|" +
                                                Convert.ToDecimal((dtr["Kwota"])).ToString() + "|" + dtr["Uzasadnienie"]?.ToString()
                                                 );
                    }
                }
            }
            catch
            {
                obDruk.ZapamietajZnacznik("KPKNAGR", "|||||");
            }

            try  //badania
            {
                tableKK = null;
                tableKK = Infra.KP.Dziedzinowa.KPKOPBadania.DajKPKBAD(xk.nrEwid);

                if (tableKK.Rows.Count < 1)
                {
                    obDruk.ZapamietajZnacznik("KPKBAD", "||||||");
                }
                else
                {
                    foreach (System.Data.DataRow dtr in tableKK.Rows)
                    {
                        // Seven columns. The next examination date may be blank; the examination
                        // date itself must be present.
                        obDruk.ZapamietajZnacznik("KPKBAD",
                                              dtr["KodBadania"]?.ToString() + "|" + dtr["KodBadaniaNazwa"]?.ToString() + "|" +
                                                 Convert.ToDateTime((dtr["DataBadania"])).ToString(DateToMagicWord_FormatString) + "|" +
                                              dtr["WynikBadania"]?.ToString() + "|" + dtr["KodNastBad"]?.ToString() + "|" + dtr["KodNastBadNazwa"]?.ToString() + "|" +
                                                 (dtr["DataNastBad"] == System.DBNull.Value ? "" : Convert.ToDateTime((dtr["DataNastBad"])).ToString(DateToMagicWord_FormatString))
                                              );
                    }
                }
            }
            catch
            {
                obDruk.ZapamietajZnacznik("KPKBAD", "||||||");
            }

            try   //kursy bhp
            {
                tableKK = null;
                tableKK = Infra.KP.Dziedzinowa.KPKOPKursBHP.DajKPKBHP(xk.nrEwid);

                if (tableKK.Rows.Count < 1)
                {
                    obDruk.ZapamietajZnacznik("KPKBHP", "|||||||");
                }
                else
                {

                    foreach (System.Data.DataRow dtr in tableKK.Rows)
                    {
                        // Eight columns. Only the next course date may be blank.
                        obDruk.ZapamietajZnacznik("KPKBHP",
                                                      dtr["KodKursu"]?.ToString() + "|" + dtr["KodKursuNazwa"]?.ToString() + "|" +
                                                         Convert.ToDateTime(dtr["DataKursu"]).ToString(DateToMagicWord_FormatString) + "|" +
                                                         (dtr["DataNastKursu"] == System.DBNull.Value ? "" : Convert.ToDateTime((dtr["DataNastKursu"])).ToString(DateToMagicWord_FormatString)) + "|" +
                                                         dtr["KodNastKursu"]?.ToString() + "|" + dtr["KodNastKursuNazwa"]?.ToString() + "|" +
                                                         dtr["NrSwiadectwa"]?.ToString() + "|" + dtr["NazwaPodmiotu"]?.ToString()
                                                      );
                    }
                }
            }

            catch
            {
                obDruk.ZapamietajZnacznik("KPKBHP", "|||||||");
            }

            try  //prac wczesniej
            {
                tableKK = null;
                tableKK = Infra.KP.Dziedzinowa.KPObcyPrac.DajKPKPPRAC(xk.nrEwid);

                if (tableKK.Rows.Count < 1)
                {
                    obDruk.ZapamietajZnacznik("KPKPPRAC", "|||||||||");
                }
                else
                {
                    foreach (System.Data.DataRow dtr in tableKK.Rows)
                    {
                        // Ten columns for earlier employment. Both period dates are optional, and
                        // the row ends with the length as stored in LLMMDD.
                        obDruk.ZapamietajZnacznik("KPKPPRAC",
                                                  (dtr["DzZatrOd"] == System.DBNull.Value ? "" : Convert.ToDateTime((dtr["DzZatrOd"])).ToString(DateToMagicWord_FormatString)) + "|" +
                                                  (dtr["DzZatrDo"] == System.DBNull.Value ? "" : Convert.ToDateTime((dtr["DzZatrDo"])).ToString(DateToMagicWord_FormatString)) + "|" +
                                                   dtr["NZaklad"]?.ToString() + "|" + dtr["KodZwoln"]?.ToString() + "|" + dtr["KodZwolnNazwa"]?.ToString() + "|" +
                                                  dtr["StPracy"]?.ToString() + "|" + dtr["Etat"]?.ToString() + "|" +
                                                  dtr["KodZawodu"]?.ToString() + "|" + dtr["KodZawoduNazwa"]?.ToString() + "|" + dtr["LLMMDD"]?.ToString()
                                                  );
                    }
                }
            }
            catch
            {
                obDruk.ZapamietajZnacznik("KPKPPRAC", "|||||||||");
            }

        }

        internal void KPZnaczniki_KPO(SyvaTia.Druk obDruk)
        {
            // Personal-data markers. Like KPZnaczniki_KPK, this returns without writing anything
            // unless sySlow is SymbolXNagObEw. The two record lookups run outside any try; a null
            // KPKOP only empties markers, because every access is inside a try.
            if (sySlow != Infra.GarmeTor.XKP.XKPConst.SymbolXNagObEw) return;

            Infra.GarmeTor.XKP.XKOP xk = Infra.GarmeTor.XKP.XKOP.DajObiekt(sySlow, nrEwid);
            Infra.GarmeTor.XKP.KPKOP kp = Infra.GarmeTor.XKP.KPKOP.DajObiekt(sySlow, nrEwid);

            string DateToMagicWord_FormatString = "dd-MM-yyyy";

            try { obDruk.ZapamietajZnacznik("KPONAZROD", kp.nazRodowe); }
            catch { obDruk.ZapamietajZnacznik("KPONAZROD", ""); }

            try { obDruk.ZapamietajZnacznik("KPONAZRODM", kp.nazRodMatki); }
            catch { obDruk.ZapamietajZnacznik("KPONAZRODM", ""); }

            try { obDruk.ZapamietajZnacznik("KPOIMMATKI", kp.imieMatki); }
            catch { obDruk.ZapamietajZnacznik("KPOIMMATKI", ""); }

            try { obDruk.ZapamietajZnacznik("KPOIMOJCA", kp.imieOjca); }
            catch { obDruk.ZapamietajZnacznik("KPOIMOJCA", ""); }

            try { obDruk.ZapamietajZnacznik("KPOMURODZ", kp.miejsceUrodz); }
            catch { obDruk.ZapamietajZnacznik("KPOMURODZ", ""); }

            // Marital status shows the dictionary name, falling back to the stored code and then
            // to an empty string.
            try { obDruk.ZapamietajZnacznik("KPOSTANCYW", Infra.KP.Dziedzinowa.KPSlRozne.DajObiekt(Infra.GarmeTor.XKP.XKPConst.KPSlRozneSymbSlowStanCywilny, kp.stanCyw)?.nazwa ?? kp.stanCyw ?? ""); }
            catch { obDruk.ZapamietajZnacznik("KPOSTANCYW", ""); }

            try
            { 
                // A missing dictionary entry is replaced by a new KPSlRozne, so the marker
                // receives its default nazwa instead of passing through the catch. The same
                // replacement is used for professions and education below.
                Infra.KP.Dziedzinowa.KPSlRozne xpa = Infra.KP.Dziedzinowa.KPSlRozne.DajObiekt(Infra.GarmeTor.XKP.XKPConst.KPSlRozneSymbSlowNarodowosc, kp.narodowosc);
                if (xpa == null)
                    xpa = new Infra.KP.Dziedzinowa.KPSlRozne();
                obDruk.ZapamietajZnacznik("KPONAROD", xpa.nazwa);
            }
            catch { obDruk.ZapamietajZnacznik("KPONAROD", ""); }

            try
            {
                // Citizenship prints the country code, two spaces, then the Polish name. An
                // unknown code writes an empty marker.
                Infra.GarmeTor.XPanstwa xpa = Infra.GarmeTor.XPanstwa.DajObiekt(kp.obywKraj);
                if (xpa == null)
                    obDruk.ZapamietajZnacznik("KPOOBYWKR", "");
                else
                    obDruk.ZapamietajZnacznik("KPOOBYWKR", kp.obywKraj + "  " + xpa.naPL);
            }
            catch { obDruk.ZapamietajZnacznik("KPOOBYWKR", ""); }

            try
            {
                Infra.KP.Dziedzinowa.KPSlRozne xpa = Infra.KP.Dziedzinowa.KPSlRozne.DajObiekt(Infra.GarmeTor.XKP.XKPConst.KPSlRozneSymbSlowKodZawodu, kp.kodZawoduWyucz);
                if (xpa == null)
                    xpa = new Infra.KP.Dziedzinowa.KPSlRozne();
                obDruk.ZapamietajZnacznik("KPOZAWWYU", xpa.nazwa);
            }
            catch { obDruk.ZapamietajZnacznik("KPOZAWWYU", ""); }

            try
            {
                Infra.KP.Dziedzinowa.KPSlRozne xpa = Infra.KP.Dziedzinowa.KPSlRozne.DajObiekt(Infra.GarmeTor.XKP.XKPConst.KPSlRozneSymbSlowKodZawodu, kp.kodZawoduWykon);
                if (xpa == null)
                    xpa = new Infra.KP.Dziedzinowa.KPSlRozne();
                obDruk.ZapamietajZnacznik("KPOZAWWYK", xpa.nazwa);
            }
            catch { obDruk.ZapamietajZnacznik("KPOZAWWYK", ""); }

            try
            {
                Infra.KP.Dziedzinowa.KPSlRozne xpa = Infra.KP.Dziedzinowa.KPSlRozne.DajObiekt(Infra.GarmeTor.XKP.XKPConst.KPSlRozneSymbSlowKodWykszt, kp.kodWykszt);
                if (xpa == null)
                    xpa = new Infra.KP.Dziedzinowa.KPSlRozne();
                obDruk.ZapamietajZnacznik("KPOWYKSZT", xpa.nazwa);
            }
            catch { obDruk.ZapamietajZnacznik("KPOWYKSZT", ""); }

            try
            {
                // The pension date is printed only when it is later than DataMinimalna; equal or
                // earlier values count as not set.
                if (Infra.GarmeTor.XKP.XKPConst.DataMinimalna < kp.dataEmRen)
                    obDruk.ZapamietajZnacznik("KPOEMRENDU", kp.dataEmRen.ToString(DateToMagicWord_FormatString));
                else
                    obDruk.ZapamietajZnacznik("KPOEMRENDU", "");

            }
            catch { obDruk.ZapamietajZnacznik("KPOEMRENDU", ""); }

            try
            {
                // 'E' prints Emeryt, 'R' prints Rencista, and any other code prints an empty
                // string.
                obDruk.ZapamietajZnacznik("KPOEMREN", kp.emRen == 'E' ? "Emeryt" : kp.emRen == 'R' ? "Rencista" : "");

            }
            catch { obDruk.ZapamietajZnacznik("KPOEMREN", ""); }

            try { obDruk.ZapamietajZnacznik("KPOTYTUL", kp.tytulNauk); }
            catch { obDruk.ZapamietajZnacznik("KPOTYTUL", ""); }
        }

        internal void KPZnaczniki_KPU(SyvaTia.Druk obDruk, System.DateTime data, KPDokPrac ent)
        {
            // Fills employment-contract markers: dates, contract kind, end reason, contract list,
            // working time, position, seniority, pay components, absences and leave. Several
            // lookups before the large try block are unguarded. Everything after that block's
            // start shares one empty catch, so a failure part-way ends the method silently and
            // leaves every later marker unwritten.
            Infra.GarmeTor.XKP.XKOP xk = Infra.GarmeTor.XKP.XKOP.DajObiekt(sySlow, nrEwid);
			
            Infra.KP.Dziedzinowa.KPKUPiC kup = Infra.KP.Dziedzinowa.KPKUPiC.DajObiekt(this.typUmowy[0], this.nrEwid, this.nrUmowy);
            // dzKHP is the last history entry before data. dzKHPtmp comes from the TylkoUA variant
            // of the same lookup and supplies workplace, unit, position, calendar and the anchor
            // for the previous-position lookup.
            Infra.KP.Dziedzinowa.KPKHP dzKHP = Infra.KP.Dziedzinowa.KPKHP.DajObiektOstatniPrzedData(this.nrEwid, this.typUmowy[0], this.nrUmowy, data);
            Infra.KP.Dziedzinowa.KPKHP dzKHPtmp = Infra.KP.Dziedzinowa.KPKHP.DajObiektOstatniPrzedDataTylkoUA(this.nrEwid, this.typUmowy[0], this.nrUmowy, data);
            DSKPDOKPRACZnaczniki dsZnaczniki = new DSKPDOKPRACZnaczniki();
            // Pay rows for the contract at data and both absence dictionaries are loaded into one
            // typed dataset. It drives the pay and absence sections near the end.
            Infra.KP.Dziedzinowa.KPKUPlace.DajWszystkoNrEwidTypUmowyNrUmowyDataZmiany(this.nrEwid, this.typUmowy[0], this.nrUmowy, data.Date, dsZnaczniki);
            Infra.GarmeTor.XSlSkPl.DajObszarSlownika(Infra.GarmeTor.XKP.StrukturyDanychKP.TypSlownikaSklPlac.Absencja.Symbol, dsZnaczniki);
            Infra.GarmeTor.KPSlTypSkPl.DajObszarSlownika(Infra.GarmeTor.XKP.StrukturyDanychKP.TypSlownikaSklPlac.Absencja.Symbol, dsZnaczniki);

            Infra.KP.Dziedzinowa.KPUPStaz[] stazUP = null;

            try { stazUP = Infra.KP.Dziedzinowa.KPUPStaz.DajStazeDlaUmowy(kup.nrEwid, kup.typUmowy, kup.nrUmowy, data); }
            catch { }

            string DateToMagicWord_FormatString = "dd-MM-yyyy";
            System.Data.DataTable tKPUUmowyUP = null;

            Infra.KP.Dziedzinowa.KPKUPiC umowaZOriginal;
            // umowaZOriginal is the contract named by the current contract's nrUmSwiadPr. When it
            // is null, the contract list shows only the current contract, and the absence queries
            // receive null.
            umowaZOriginal = Infra.KP.Dziedzinowa.KPKUPiC.DajObiekt(kup.typUmowy, kup.nrEwid, kup.nrUmSwiadPr);
            // dataOd and dataDo start as DataMaksymalna. If employment contracts exist, dataOd
            // becomes DataUmowyOd of the table's first row and dataDo becomes DataZakoncz of its
            // last row; a failure keeps the defaults. Both bound the absence, special-conditions
            // and sick-leave queries further down.
            DateTime? dataOd = Infra.GarmeTor.XKP.XKPConst.DataMaksymalna;
            DateTime? dataDo = Infra.GarmeTor.XKP.XKPConst.DataMaksymalna;
            try
            {
                tKPUUmowyUP = Infra.KP.Dziedzinowa.KPKUPiC.DajWykazUmowOPrace(kup);
                tKPUUmowyUP.DefaultView.Sort = "DataUmowyOd";
                if (tKPUUmowyUP.Rows.Count > 0)
                {
                    dataOd = Convert.ToDateTime(tKPUUmowyUP.Rows[0]["DataUmowyOd"]);
                    dataDo = Convert.ToDateTime(tKPUUmowyUP.Rows[tKPUUmowyUP.Rows.Count - 1]["DataZakoncz"]);

                    if (dataOd == null) dataOd = Convert.ToDateTime(Infra.GarmeTor.XKP.XKPConst.DataMaksymalna);
                    if (dataDo == null) dataDo = Convert.ToDateTime(DateTime.Now);
                }
            }
            catch
            {
            }

            try
            {
                obDruk.ZapamietajZnacznik("KPUDTZATR", kup.dataUmowyOd.ToString(DateToMagicWord_FormatString));
            }
            catch
            {
                obDruk.ZapamietajZnacznik("KPUDTZATR", "");
            }

            try
            {
                // The employment service comes from the IoC container. It supplies the previous
                // contract and the first contract of the continuous chain, which KPUDTZATCU and
                // the previous-position markers use.
                var m = Infra.Testy.IoC.DajObiekt<Infra.KP.Kadry.KPZATR.Logika.ICntrlZatrudnienie>();

                // data zatrudnienia w firmie

                Infra.GarmeTor.XKP.StrukturyDanychKP.UmowaIdentyfikator umowaIdn = new Infra.GarmeTor.XKP.StrukturyDanychKP.UmowaIdentyfikator(kup.nrEwid, kup.typUmowy, kup.nrUmowy);
                Infra.GarmeTor.XKP.StrukturyDanychKP.UmowaIdentyfikator umowaPerv = m.DajPoprzedniaUmowe(umowaIdn);

                try
                {
                    // KPUDTZATCU is the start date of the first contract in continuity with this
                    // one. Its type is turned back into a character code before that contract is
                    // loaded.
                    Infra.GarmeTor.XKP.StrukturyDanychKP.UmowaIdentyfikator umowaIdnF = m.DajPierwszaUmoweWCiaglosci(umowaIdn);
                    var kupF = Infra.KP.Dziedzinowa.KPKUPiC.DajObiekt(Infra.GarmeTor.XKP.StrukturyDanychKP.KPEnumRozszerzenia.DajKod(umowaIdnF.TypUmowy)[0], umowaIdnF.NrEwid, umowaIdnF.NrUmowy);
                    obDruk.ZapamietajZnacznik("KPUDTZATCU", kupF.dataUmowyOd.ToString(DateToMagicWord_FormatString));
                }
                catch
                {
                    obDruk.ZapamietajZnacznik("KPUDTZATCU", "");
                }

                try
                {
                    // KPUDTZAT1U is the person's earliest employment-contract date, regardless of
                    // continuity.
                    obDruk.ZapamietajZnacznik("KPUDTZAT1U", Infra.KP.Dziedzinowa.KPKUPiC.DajPierwszaDateUmowyOPracePracownika(kup.nrEwid).ToString(DateToMagicWord_FormatString));
                }
                catch
                {
                    obDruk.ZapamietajZnacznik("KPUDTZAT1U", "");
                }
                //// data zakonczenia (ewentualnie umowy jeśli brak daty zakonczenia)

                System.DateTime? dataZawUmowy;

                try
                {
                    // The validity date is the end date unless it equals the sentinel parsed from
                    // the string literal. If it does, the planned end date is used under the same
                    // rule, and if that is also unset, "nie określono" is printed.
                    // DateTime.MinValue also counts as unset.
                    dataZawUmowy = kup.dataZakoncz == System.Convert.ToDateTime("1-1-1753") ? null : (DateTime?)kup.dataZakoncz;
                    if (dataZawUmowy == null) dataZawUmowy = kup.dataUmowyDo == System.Convert.ToDateTime("1-1-1753") ? null : (DateTime?)kup.dataUmowyDo;
                    obDruk.ZapamietajZnacznik("KPUDTWAZN", dataZawUmowy != null && dataZawUmowy != DateTime.MinValue ? dataZawUmowy.Value.ToString(DateToMagicWord_FormatString) : "nie określono");
                }
                catch
                {
                    obDruk.ZapamietajZnacznik("KPUDTWAZN", "");
                }

                // KPUDTZWOLN prints "nadal" while the end date equals the sentinel, and the end
                // date otherwise.
                try { obDruk.ZapamietajZnacznik("KPUDTZWOLN", kup.dataZakoncz == System.Convert.ToDateTime("1-1-1753") ? "nadal" : kup.dataZakoncz.ToString(DateToMagicWord_FormatString)); }
                catch { obDruk.ZapamietajZnacznik("KPUDTZWOLN", ""); }

                // rodzaj umowy
                Infra.KP.Slowniki.KPSlUmowy rodzUmowy;
                try
                {
                    // The contract kind is looked up by the instance's contract type and the
                    // contract's kind code.
                    rodzUmowy = Infra.KP.Slowniki.KPSlUmowy.DajObiekt(this.typUmowy[0], kup.kodUmowy);
                    obDruk.ZapamietajZnacznik("KPURUMOWY", rodzUmowy.nazwa);
                }
                catch { obDruk.ZapamietajZnacznik("KPURUMOWY", ""); }

                //// okreslona lub na czas nieokreslony

                DateTime? dataUmKON;

                try
                {
                    // KPUTUMOWY counts dates at or before DataMinimalna as unset, whereas
                    // KPUDTWAZN compares with the literal sentinel. It takes the end date, then
                    // the planned end date, then "nie określono", always after "do dnia ".
                    dataUmKON = kup.dataZakoncz <= Infra.GarmeTor.XKP.XKPConst.DataMinimalna ? (DateTime?)null : kup.dataZakoncz;
                    if (!dataUmKON.HasValue)
                        dataUmKON = kup.dataUmowyDo <= Infra.GarmeTor.XKP.XKPConst.DataMinimalna ? (DateTime?)null : kup.dataUmowyDo;

                    obDruk.ZapamietajZnacznik("KPUTUMOWY", "do dnia " + (dataUmKON.HasValue ? dataUmKON.Value.ToString(DateToMagicWord_FormatString) : "nie określono"));
                }
                catch { obDruk.ZapamietajZnacznik("KPUTUMOWY", ""); }

                // przyczyna zakończenia
                Infra.KP.Slowniki.KPSlZUmowy przyczZakU;
                string przyczZakUstr;

                try
                {
                    // The end reason name is extended with ". " and the trimmed legal basis when
                    // both exist. A missing reason gives an empty marker.
                    przyczZakU = Infra.KP.Slowniki.KPSlZUmowy.DajObiektKodNrEwid(kup.kodZakoncz, kup.nrEwid);
                    przyczZakUstr = (przyczZakU != null ? przyczZakU.nazwa : "") ?? "";
                    if (przyczZakUstr != "")
                        if (przyczZakU != null)
                            if (przyczZakU.podstPrawna != null)
                                if (!String.IsNullOrEmpty(przyczZakU.podstPrawna))
                                    przyczZakUstr += ". " + przyczZakU.podstPrawna.Trim();
                    obDruk.ZapamietajZnacznik("KPURZUMOWY", przyczZakUstr);
                }
                catch { obDruk.ZapamietajZnacznik("KPURZUMOWY", ""); }

                // wykaz umow
                System.Data.DataTable table;
                string tablewiersz;
                object koldana;
                DateTime? datadana;
                DateTime? datadana1;
                Infra.KP.Slowniki.KPSlZUmowy ZakUmowy;
                Infra.KP.Slowniki.KPSlUmowy RodUmowy;
                string ZakUmowyStr;

                try
                {
                    table = null;
                    // Only the current contract is listed when there is no related original
                    // contract or the current end date is not after DataMinimalna. Otherwise the
                    // full list of employment contracts is used. The working-time history below
                    // makes the same choice.
                    if (umowaZOriginal == null || kup.dataZakoncz <= Infra.GarmeTor.XKP.XKPConst.DataMinimalna)
                        table = Infra.KP.Dziedzinowa.KPKUPiC.DajUmowe(kup.typUmowy, kup.nrEwid, kup.nrUmowy);
                    else
                        table = Infra.KP.Dziedzinowa.KPKUPiC.DajWykazUmowOPrace(kup);

                    tablewiersz = "";
                    koldana = null;
                    datadana = null;
                    datadana1 = null;
                    ZakUmowy = null;
                    RodUmowy = null;

                    if (table.Rows.Count < 1)
                    {
                        obDruk.ZapamietajZnacznik("KPUWYKAZ", "|||");
                    }
                    else
                    {
                        #region WYKAZ

                        // Each row is start|end|kind|end reason, with DBNull dates left blank. A
                        // missing kind entry throws at RodUmowy.nazwa, and the catch then appends
                        // the "|||" row after rows already written.
                        foreach (System.Data.DataRow dtr in table.Rows)
                        {

                            tablewiersz = "";

                            koldana = dtr["DataUmowyOd"];
                            if (koldana == System.DBNull.Value)
                                datadana = null;
                            else
                                datadana = Convert.ToDateTime(koldana);

                            koldana = dtr["DataZakoncz"];
                            if (koldana == System.DBNull.Value)
                                datadana1 = null;
                            else
                                datadana1 = Convert.ToDateTime(koldana);

                            RodUmowy = Infra.KP.Slowniki.KPSlUmowy.DajObiekt(this.typUmowy[0], dtr["KodUmowy"].ToString());
                            ZakUmowy = null;

                            koldana = dtr["KodZakoncz"];
                            if (koldana == System.DBNull.Value)
                                ZakUmowy = null;
                            else
                                ZakUmowy = Infra.KP.Slowniki.KPSlZUmowy.DajObiektKodNrEwid(koldana.ToString(), kup.nrEwid);

                            ZakUmowyStr = (ZakUmowy != null ? ZakUmowy.nazwa : "") ?? "";
                            if (ZakUmowyStr != "")
                                if (ZakUmowy != null)
                                    if (ZakUmowy.podstPrawna != null)
                                        if (!String.IsNullOrEmpty(ZakUmowy.podstPrawna))
                                            ZakUmowyStr += ". " + ZakUmowy.podstPrawna.Trim();



                            if (datadana.HasValue) tablewiersz += datadana.Value.ToString(DateToMagicWord_FormatString);
                            tablewiersz += "|";
                            if (datadana1.HasValue) tablewiersz += datadana1.Value.ToString(DateToMagicWord_FormatString);
                            tablewiersz += "|";
                            tablewiersz += RodUmowy.nazwa;
                            tablewiersz += "|";
                            tablewiersz += ZakUmowyStr;

                            obDruk.ZapamietajZnacznik("KPUWYKAZ", tablewiersz);

                        }

                        #endregion WYKAZ
                    }
                }
                catch { obDruk.ZapamietajZnacznik("KPUWYKAZ", "|||"); }


                // KPUWYPOW holds the shortening text with its basis only when the notice period
                // was shortened.
                try { obDruk.ZapamietajZnacznik("KPUWYPOW", kup.skOkWyp ? "Skrócono okres wypowiedzenia " + kup.skOkWypPodst : ""); }
                catch { obDruk.ZapamietajZnacznik("KPUWYPOW", ""); }

                try { obDruk.ZapamietajZnacznik("KPNRUMOWY", kup.nrUmowy); }
                catch { obDruk.ZapamietajZnacznik("KPNRUMOWY", ""); }

                // The certificate number is this document's own name, written only for document
                // type "Z".
                try { obDruk.ZapamietajZnacznik("KPNRSWIAD", ent.typDok == "Z" ? ent.nazwaDok : ""); }
                catch { obDruk.ZapamietajZnacznik("KPNRSWIAD", ""); }

                // A working-time value that starts and ends with "001" reads "cały etat".
                // Otherwise the cleaned fraction is followed by " etatu", so "001/002" gives "1/2
                // etatu"; an empty fraction gives an empty marker.
                try { obDruk.ZapamietajZnacznik("KPUETAT", dzKHP.etat.EndsWith("001") && dzKHP.etat.StartsWith("001") ? "cały etat" : PrezentacjaEtat(dzKHP.etat) == "" ? "" : PrezentacjaEtat(dzKHP.etat) + " etatu"); }
                catch { obDruk.ZapamietajZnacznik("KPUETAT", ""); }

                try { obDruk.ZapamietajZnacznik("KPUMPRACY", dzKHPtmp.miejscePracy); }
                catch { obDruk.ZapamietajZnacznik("KPUMPRACY", ""); }

                try { obDruk.ZapamietajZnacznik("KPUKOMORKA", dzKHPtmp.nzKomorka); }
                catch { obDruk.ZapamietajZnacznik("KPUKOMORKA", ""); }

                try { obDruk.ZapamietajZnacznik("KPUSTANOW", dzKHPtmp.nzStanowPr); }
                catch { obDruk.ZapamietajZnacznik("KPUSTANOW", ""); }

                try { obDruk.ZapamietajZnacznik("KPUKALEN", dzKHPtmp.nzKalendarz); }
                catch { obDruk.ZapamietajZnacznik("KPUKALEN", ""); }

                try { obDruk.ZapamietajZnacznik("KPUSYPLACY", dzKHP.nzSysWynagr); }
                catch { obDruk.ZapamietajZnacznik("KPUSYPLACY", ""); }

                // KPUDATAZHP and KPUDTZMHP both hold the date of the last history change in short
                // date format. KPUDTZMPL holds the data argument itself.
                try { obDruk.ZapamietajZnacznik("KPUDATAZHP", dzKHP.dataZmiany.ToShortDateString()); }
                catch { obDruk.ZapamietajZnacznik("KPUDATAZHP", ""); }

                try
                {
                    // The suspension period and reason are filled only for history entries of type
                    // 'C'; other types write empty strings.
                    if (dzKHP.typZmiany == 'C')
                        obDruk.ZapamietajZnacznik("KPUOZAWUP", dzKHP.dZawieszOd.ToString(DateToMagicWord_FormatString) + "-" + dzKHP.dZawieszDo.ToString(DateToMagicWord_FormatString));
                    else
                        obDruk.ZapamietajZnacznik("KPUOZAWUP", "");
                }
                catch { obDruk.ZapamietajZnacznik("KPUOZAWUP", ""); }

                try
                {
                    if (dzKHP.typZmiany == 'C')
                        obDruk.ZapamietajZnacznik("KPUPZAWUP", Infra.GarmeTor.XSlSkPl.DajObiekt(dzKHP.kodZawiesz).nazwaSkr);
                    else
                        obDruk.ZapamietajZnacznik("KPUPZAWUP", "");
                }
                catch { obDruk.ZapamietajZnacznik("KPUPZAWUP", ""); }

                try { obDruk.ZapamietajZnacznik("KPUDTZMPL", data.ToShortDateString()); }
                catch { obDruk.ZapamietajZnacznik("KPUDTZMPL", ""); }

                try { obDruk.ZapamietajZnacznik("KPUDTZMHP", dzKHP.dataZmiany.ToShortDateString()); }
                catch { obDruk.ZapamietajZnacznik("KPUDTZMHP", ""); }

                #region STANOWISKO_ZATRUDNIENIA
                try
                {
                    // For a type 'A' entry, the previous position and unit are read for the day
                    // before dzKHPtmp's change date. Otherwise, if a previous contract exists and
                    // the chain's first contract began no later than it, they are read from that
                    // contract at the current contract's start; if the chain began later, they are
                    // blank. With neither case, both markers are left unwritten.
                    if (dzKHP.typZmiany == 'A')
                    {
                        var stpr = Infra.KP.Dziedzinowa.KPKHP.DajStanowiskoPracyPracownika(umowaIdn, dzKHPtmp.dataZmiany.AddDays(-1));
                        obDruk.ZapamietajZnacznik("KPUSTANPOP", (stpr?.Opis ?? ""));

                        var kom = Infra.KP.Dziedzinowa.KPKHP.DajKomorkePracownika(umowaIdn, dzKHPtmp.dataZmiany.AddDays(-1));
                        obDruk.ZapamietajZnacznik("KPUKORGPOP", (kom?.Opis ?? ""));
                    }

                    else if (umowaPerv != null)
                    {
                        Infra.GarmeTor.XKP.StrukturyDanychKP.UmowaIdentyfikator umowaIdnF = m.DajPierwszaUmoweWCiaglosci(umowaIdn);
                        var UmowaIdnF = m.DajUmoweKrotkieDane(umowaIdnF);

                        var ObUmowaPerv = m.DajUmoweKrotkieDane(umowaPerv);
                        if (UmowaIdnF.DataUmowyOd <= ObUmowaPerv.DataUmowyOd)
                        {
                            {
                                var stpr = Infra.KP.Dziedzinowa.KPKHP.DajStanowiskoPracyPracownika(umowaPerv, kup.dataUmowyOd);
                                obDruk.ZapamietajZnacznik("KPUSTANPOP", (stpr?.Opis ?? ""));

                                var kom = Infra.KP.Dziedzinowa.KPKHP.DajKomorkePracownika(umowaPerv, kup.dataUmowyOd);
                                obDruk.ZapamietajZnacznik("KPUKORGPOP", (kom?.Opis ?? ""));
                            }
                        }
                        else
                        {
                            {
                                obDruk.ZapamietajZnacznik("KPUSTANPOP", "");
                                obDruk.ZapamietajZnacznik("KPUKORGPOP", "");
                            }
                        }
                    }
                }
                catch
                {
                }
                #endregion STANOWISKO_ZATRUDNIENIA

                try
                {
                    // KPUSKRWYPU is written only when the end date is neither DataMinimalna nor
                    // DataZerowa. It holds the shortening basis when the notice was shortened, and
                    // "nie" otherwise.
                    if (kup.dataZakoncz != Infra.GarmeTor.XKP.XKPConst.DataMinimalna && kup.dataZakoncz != Infra.GarmeTor.XKP.XKPConst.DataZerowa)
                    {
                        if (kup.skOkWyp)
                            obDruk.ZapamietajZnacznik("KPUSKRWYPU", kup.skOkWypPodst.Trim());
                        else
                            obDruk.ZapamietajZnacznik("KPUSKRWYPU", "nie");
                    }
                }
                catch { obDruk.ZapamietajZnacznik("KPUSKRWYPU", ""); }

                bool stazSkl = false;
                // stazUP is null if loading seniority failed; the loop then has no entries and
                // the later markers are still written.
                foreach (Infra.KP.Dziedzinowa.KPUPStaz stUP in stazUP ?? new Infra.KP.Dziedzinowa.KPUPStaz[0])
                {
                    try
                    {
                        // składnik jako staz
                        ROBDANESTAZ st = new ROBDANESTAZ(stUP, data);
                        // grStaz describes the seniority kind and sets the date rule used below. A
                        // null grStaz sends this entry to the catch when it is dereferenced.
                        var grStaz = Infra.GarmeTor.XKPSlowniki.KPStazNaglowki.DajObiekt(stUP.rodzStazu);
                        try
                        {
                            // KPSTAZSKL gets a row only when the kind has a pay component measured
                            // as 'P'. The percentage uses the custom "###" format, so 20 prints as
                            // "20 %" and 0 prints as " %". The flag ensures one blank row is
                            // written after the loop when no kind qualifies.
                            var ccc = Infra.GarmeTor.XKPSlowniki.KPStazNaglowki.DajKodSklStazu(stUP.rodzStazu);
                            Infra.GarmeTor.XSlSkPl ss = Infra.GarmeTor.XSlSkPl.DajObiekt(ccc);
                            if (ccc.Length > 0 && ss.rodzajMiaryEw == 'P')
                            {
                                obDruk.ZapamietajZnacznik("KPSTAZSKL", grStaz.nazwaSkr + "|" + ((int)st.robWymiarS).ToString("###") + " %");
                                stazSkl = true;
                            }
                        }
                        catch { }

                        Infra.KP.Dziedzinowa.KPKUPiC umTmp = Infra.KP.Dziedzinowa.KPKUPiC.DajObiekt(stUP.typUmowy, this.nrEwid, stUP.nrUmowy);
                        // Markers for each seniority kind carry the kind number as a suffix; kind
                        // 3 writes KPSTLATA_3. A next-step value of 99 or more prints dashes for
                        // the next years, the next date and the next entitlement.
                        obDruk.ZapamietajZnacznik("KPSTLATA_" + stUP.rodzStazu.ToString(), ((int)st.robStaz).ToString());

                        if (st.robStazNast >= 99)
                        {
                            obDruk.ZapamietajZnacznik("KPSTLATAN_" + stUP.rodzStazu.ToString(), "--");
                        }
                        else
                        {
                            obDruk.ZapamietajZnacznik("KPSTLATAN_" + stUP.rodzStazu.ToString(), ((int)st.robStazNast).ToString());
                        }

                        System.DateTime dataStazu;
                        // The next-step date depends on the kind's day rule: '1' gives the first
                        // of that month, '2' the last day of that month, '3' the change date
                        // itself, and anything else the day before. A change on day 15 of a 31-day
                        // month gives day 1, 31, 15 or 14 respectively.
                        switch (grStaz.dzienObliczWymiaruPlace)
                        {
                            case '1': dataStazu = new DateTime(st.robDataZm.Year, st.robDataZm.Month, 1); break;
                            case '2': dataStazu = new DateTime(st.robDataZm.Year, st.robDataZm.Month, 1).AddMonths(1).AddDays(-1); break;
                            case '3': dataStazu = st.robDataZm; break;
                            default: dataStazu = st.robDataZm.AddDays(-1.0); break;
                        }

                        if (st.robStazNast >= 99)
                        {
                            obDruk.ZapamietajZnacznik("KPSDTUPRN_" + stUP.rodzStazu.ToString(), "----");
                        }
                        else
                        {
                            obDruk.ZapamietajZnacznik("KPSDTUPRN_" + stUP.rodzStazu.ToString(), dataStazu.ToString(DateToMagicWord_FormatString));
                        }

                        // The same rule is applied to the last change date, except that kind 3
                        // under rule '3' also moves back one day.
                        switch (grStaz.dzienObliczWymiaruPlace)
                        {
                            case '1': dataStazu = new DateTime(st.robDataOstZm.Year, st.robDataOstZm.Month, 1); break;
                            case '2': dataStazu = new DateTime(st.robDataOstZm.Year, st.robDataOstZm.Month, 1).AddMonths(1).AddDays(-1); break;
                            case '3':
                                dataStazu = st.robDataOstZm;

                                //jezeli staz za nauke nie wyznacz daty na koncu miesiaca bo przechodzi na nie przen
                                if (stUP.rodzStazu == 3)
                                    dataStazu = dataStazu.AddDays(-1);
                                break;
                            default: dataStazu = st.robDataOstZm.AddDays(-1.0); break;
                        }

                        obDruk.ZapamietajZnacznik("KPSDTUPRB_" + stUP.rodzStazu.ToString(), dataStazu.ToString(DateToMagicWord_FormatString));
                        obDruk.ZapamietajZnacznik("KPSNABYTYB_" + stUP.rodzStazu.ToString(), ((int)st.robWymiarS).ToString());
                        if (st.robStazNast >= 99)
                        {
                            obDruk.ZapamietajZnacznik("KPSNABYTYN_" + stUP.rodzStazu.ToString(), "--");
                        }
                        else
                        {
                            obDruk.ZapamietajZnacznik("KPSNABYTYN_" + stUP.rodzStazu.ToString(), ((int)st.robWymiarNast).ToString());
                        }
                        // For kind 5, the period table opens with a line for the education credit
                        // of the main education record dated before data, shown in years as a
                        // length value.
                        if (stUP.rodzStazu == 5) //na podstawie dokumentu związanego z zatrudnieniem
                        {
                            Infra.KP.Dziedzinowa.KPKOPWykszt wykszt = Infra.KP.Dziedzinowa.KPKOPWykszt.DajObiektPrzedDataMaxLataDoUrlopu(this.nrEwid, 'G', data);
                            if (wykszt != null)
                            {
                                Infra.GarmeTor.XKP.StrukturyDanychKP.WymiarCzasuLMD wymCzasu = new Infra.GarmeTor.XKP.StrukturyDanychKP.WymiarCzasuLMD(wykszt.lataStazUrlop.GetValueOrDefault(0), 0, 0);
                                obDruk.ZapamietajZnacznik("KPSTOKRESY_" + stUP.rodzStazu.ToString(), "  Staż za naukę ||" + wymCzasu);
                            }
                        }


                        // The period table is built under one marker name in up to three sections:
                        // company periods, earlier employers and deducted absences. A " ||" row
                        // precedes each later section that has entries.
                        obDruk.ZapamietajZnacznik("KPSTOKRESY_" + stUP.rodzStazu.ToString(), " 1. Okresy zatrudnienia w zakładzie pracy ||");
                        // okresy przepracowane w firmie

                        foreach (Infra.KP.Dziedzinowa.KPUPStaz pracaWfirmie in Infra.KP.Dziedzinowa.KPUPStaz.DajStazeDlaNrEwidRodzStazu(
                          nrEwid, typUmowy[0], stUP.rodzStazu))
                        {
                            // Only periods flagged 'T' are listed, and only when their contract
                            // started no later than data and shares kup's podstDodat. An end in
                            // the sentinel year is replaced by the planned end date, or else by
                            // the contract's end date, and the current contract always ends at
                            // data. Any sentinel text still in the line becomes spaces.
                            if (pracaWfirmie.zalicz == 'T')
                            {
                                Infra.KP.Dziedzinowa.KPKUPiC ttK = Infra.KP.Dziedzinowa.KPKUPiC.DajObiekt(pracaWfirmie.typUmowy, pracaWfirmie.nrEwid, pracaWfirmie.nrUmowy);

                                if (!(ttK.dataUmowyOd > data))
                                {
                                    if (kup.podstDodat == ttK.podstDodat)
                                    {
                                        Infra.KP.Slowniki.KPSlUmowy rodzUmowyT = Infra.KP.Slowniki.KPSlUmowy.DajObiekt(pracaWfirmie.typUmowy, ttK.kodUmowy);
                                        if (pracaWfirmie.zalOkrDo.Year == 1753)
                                        {
                                            if (ttK.dataUmowyDo.Year > 1753)
                                                pracaWfirmie.zalOkrDo = ttK.dataUmowyDo;
                                            else
                                                if (ttK.dataZakoncz.Year > 1753)
                                                pracaWfirmie.zalOkrDo = ttK.dataZakoncz;
                                        }

                                        if (kup.Identyfikator.Equals(ttK.Identyfikator))
                                            pracaWfirmie.zalOkrDo = data;

                                        // The length is computed by WymiarCzasuLMD from the
                                        // adjusted bounds. The period objects are changed in
                                        // memory only; nothing here saves them.
                                        var wymiarCzasu = new Infra.GarmeTor.XKP.StrukturyDanychKP.WymiarCzasuLMD(pracaWfirmie.zalOkrOd, pracaWfirmie.zalOkrDo);

                                        string ss = string.Format("{0} | {1} do {2}{3} | {4}",
                                          rodzUmowyT.nazwa,
                                          pracaWfirmie.zalOkrOd.ToString(DateToMagicWord_FormatString),
                                          pracaWfirmie.zalOkrDo.ToString(DateToMagicWord_FormatString),
                                          (ttK.podstDodat != kup.podstDodat) ? "*" : "",
                                          wymiarCzasu);
                                        ss = ss.Replace("01-01-1753", "          ");
                                        obDruk.ZapamietajZnacznik("KPSTOKRESY_" + stUP.rodzStazu.ToString(), ss);
                                    }
                                }
                            }
                        }

                        Infra.KP.Dziedzinowa.KPObcyPracStaz[] spStaz = Infra.KP.Dziedzinowa.KPObcyPracStaz.DajWszystkoDlaPracIStazu(nrEwid, stUP.rodzStazu);
                        if (spStaz.Length != 0)
                        {
                            obDruk.ZapamietajZnacznik("KPSTOKRESY_" + stUP.rodzStazu.ToString(), " ||");
                            obDruk.ZapamietajZnacznik("KPSTOKRESY_" + stUP.rodzStazu.ToString(), " 2. Poprzednie okresy zatrudnienia ||");
                        }

                        // okresy przepracowane poza firma
                        foreach (Infra.KP.Dziedzinowa.KPObcyPracStaz pracaPozafirma in spStaz)
                        {
                            // A null counting flag counts as 'N', so only periods explicitly
                            // flagged 'T' appear. The length string is left-padded with zeros to
                            // eight characters, so "10203" becomes "00010203".
                            if ((pracaPozafirma.zalicz != null ? pracaPozafirma.zalicz.Value : 'N') == 'T')
                            {
                                Infra.KP.Dziedzinowa.KPObcyPrac spZat = Infra.KP.Dziedzinowa.KPObcyPrac.DajObiekt(nrEwid, pracaPozafirma.lpZapisu);
                                string ss = string.Format("{0} | {1} do {2} | {3}",
                                  spZat != null ? spZat.nZaklad : "",
                                  pracaPozafirma.zaOkrOd.GetValueOrDefault().ToString(DateToMagicWord_FormatString),
                                  pracaPozafirma.zaOkrDo.GetValueOrDefault().ToString(DateToMagicWord_FormatString),
                                  pracaPozafirma.lLMMDD.PadLeft(8, '0')
                                  );
                                obDruk.ZapamietajZnacznik("KPSTOKRESY_" + stUP.rodzStazu.ToString(), ss);
                            }
                        }

                        // wszelkie nieobecności odliczane ze stażu

                        Infra.KP.Dziedzinowa.KPAbsencStaz[] ncStaz = Infra.KP.Dziedzinowa.KPAbsencStaz.DajAbsencjeRodzStazuOdliczTrue(stUP.rodzStazu, nrEwid);
                        if (ncStaz.Length != 0)
                        {
                            obDruk.ZapamietajZnacznik("KPSTOKRESY_" + stUP.rodzStazu.ToString(), " ||");
                            obDruk.ZapamietajZnacznik("KPSTOKRESY_" + stUP.rodzStazu.ToString(), " 3. Okresy odliczone ||");
                        }

                        // Deducted absences are listed only when their start is not after data.
                        // The section heading appears whenever any exist.
                        foreach (Infra.KP.Dziedzinowa.KPAbsencStaz nceStaz in ncStaz)
                        {
                            if (!(nceStaz.odlOkrOd > data))
                            {
                                string ss = string.Format("{0} | {1} do {2} | {3}",
                                  Infra.GarmeTor.XSlSkPl.DajNazweSkr(nceStaz.kodAbsencji),
                                  nceStaz.odlOkrOd.GetValueOrDefault().ToString(DateToMagicWord_FormatString),
                                  nceStaz.odlOkrDo.GetValueOrDefault().ToString(DateToMagicWord_FormatString),
                                  nceStaz.lLMMDD.PadLeft(8, '0')
                                  );
                                obDruk.ZapamietajZnacznik("KPSTOKRESY_" + stUP.rodzStazu.ToString(), ss);
                            }
                        }


                    }
                    catch
                    {
                        // On failure, the generic markers without a kind suffix are written empty.
                        // Markers already written for this kind stay in place.
                        obDruk.ZapamietajZnacznik("KPSTLATA", "");
                        obDruk.ZapamietajZnacznik("KPSDTUPRN", "");
                        obDruk.ZapamietajZnacznik("KPSDTUPRB", "");
                        obDruk.ZapamietajZnacznik("KPSNABYTYB", "");
                        obDruk.ZapamietajZnacznik("KPSNABYTYN", "");
                    }
                }
                if (!stazSkl) // pojedynczy pusty wpis przez okres pracy
                {
                    obDruk.ZapamietajZnacznik("KPSTAZSKL", "|");
                }

                try
                {
                    string es = "";
                    string ez = "";

                    tablewiersz = "";
                    table = null;

                    if (umowaZOriginal == null || kup.dataZakoncz <= Infra.GarmeTor.XKP.XKPConst.DataMinimalna)
                        table = Infra.KP.Dziedzinowa.KPKUPiC.DajUmowe(kup.typUmowy, kup.nrEwid, kup.nrUmowy);
                    else
                        table = Infra.KP.Dziedzinowa.KPKUPiC.DajWykazUmowOPrace(kup);

                    tablewiersz = "";
                    es = "";
                    ez = "";

                    // es and ez hold the last printed working time and position across all history
                    // rows of all listed contracts, so a row is printed only on a change. History
                    // rows 001/001, 001/001, 001/002 produce two KPUHISETAT rows. The flags add
                    // one blank row when nothing was printed.
                    bool czyEtat = false;
                    bool czyST = false;
                    foreach (System.Data.DataRow dtr in table.Rows)  //wszystkie umowy
                    {
                        // The contract keys are read back from the listed rows, with NrEwid going
                        // through int.Parse. A failure outside the per-row try appends the
                        // placeholders through the outer catch.
                        foreach (System.Data.DataRow drKHP in Infra.KP.Dziedzinowa.KPKHP.DajUmowyDlaNrEwidTypUmowyNrUmowy(int.Parse(dtr["NrEwid"].ToString()),
                          dtr["TypUmowy"].ToString(), dtr["NrUmowy"].ToString()).Rows)
                        {
                            try
                            {
                                if (drKHP["Etat"].ToString() != es)
                                {
                                    es = drKHP["Etat"].ToString();
                                    obDruk.ZapamietajZnacznik("KPUHISETAT",
                                      DateTime.Parse(drKHP["DataZmiany"].ToString()).ToString(DateToMagicWord_FormatString) + "|" +
                                      (es.EndsWith("001") && es.StartsWith("001") ? "cały etat" : PrezentacjaEtat(es) + " etatu"));
                                    czyEtat = true;
                                }

                                if (drKHP["StanowPr"].ToString() != ez)
                                {
                                    ez = drKHP["StanowPr"].ToString();
                                    obDruk.ZapamietajZnacznik("KPUHISSTAN",
                                      DateTime.Parse(drKHP["DataZmiany"].ToString()).ToString(DateToMagicWord_FormatString) + "|" +
                                      drKHP["NzStanowPr"].ToString() + "|" +
                                      (drKHP["Etat"].ToString().EndsWith("001") && drKHP["Etat"].ToString().StartsWith("001") ? "cały etat" : PrezentacjaEtat(drKHP["Etat"].ToString()) + " etatu"));
                                    czyST = true;
                                }
                            }
                            catch
                            {
                            }
                        }
                    }

                    if (!czyEtat)
                        obDruk.ZapamietajZnacznik("KPUHISETAT", "|");
                    if (!czyST)
                        obDruk.ZapamietajZnacznik("KPUHISSTAN", "||");
                }
                catch
                {
                    obDruk.ZapamietajZnacznik("KPUHISETAT", "|");
                    obDruk.ZapamietajZnacznik("KPUHISSTAN", "||");
                }


                #region WYNAGRODZENIE
                bool czyPlace = false;
                // Each pay row writes name and base markers under its component code, plus one
                // seven-column KPUPLACE row. The "tj." part, percent and base amount joined by
                // "*", appears only for a positive base amount.
                foreach (DSKPDOKPRACZnaczniki.KPKUPlaceRow dtr in dsZnaczniki.KPKUPlace.Rows)
                {
                    Infra.GarmeTor.XSlSkPl currSkl = Infra.GarmeTor.XSlSkPl.DajObiekt(dtr.KodSkladn);

                    try { obDruk.ZapamietajZnacznik("KPUSKLNZ_" + dtr.KodSkladn, currSkl.nazwaSkr); }
                    catch { obDruk.ZapamietajZnacznik("KPUSKLNZ", ""); }

                    try { obDruk.ZapamietajZnacznik("KPUSKLOB_" + dtr.KodSkladn, dtr.KwotaBazowa <= 0 ? "" : "tj. " + dtr.ProcPodstawy.ToString() + "*" + dtr.KwotaBazowa.ToString()); }
                    catch { obDruk.ZapamietajZnacznik("KPUSKLOB", ""); }

                    try
                    {
                        String Szczegoly =
                            currSkl.nazwaSkr + "|" +
                            dtr.Kateg + "|" +
                            dtr.Wartosc.ToString() + "|" +
                            (dtr.Waluta == null ? "" : dtr.Waluta) + "|" +
                            dtr.ProcPodstawy.ToString() + "|" +
                            dtr.KwotaBazowa.ToString() + "|" +
                            (dtr.KwotaBazowa <= 0 ? "" : "tj. " + dtr.ProcPodstawy.ToString() + "*" + dtr.KwotaBazowa.ToString()).ToString();

                        obDruk.ZapamietajZnacznik("KPUPLACE", Szczegoly);
                        czyPlace = true;
                    }
                    catch { obDruk.ZapamietajZnacznik("KPUPLACE", "||||||"); }
                }
                // When there are no pay rows, a type 'A' history entry prints "BEZ ZMIAN" in the
                // first column, and any other type prints an empty row.
                if (!czyPlace)
                    if (dzKHP.typZmiany == 'A')
                        obDruk.ZapamietajZnacznik("KPUPLACE", "BEZ ZMIAN||||||");
                    else
                        obDruk.ZapamietajZnacznik("KPUPLACE", "||||||");
                #endregion WYNAGRODZENIE

                #region KPUDAWRZ ICH WAIRIATY

                // The cast throws if dataDo is null. The yearly absence summary covers 1 January
                // of d_do's year through d_do.
                var d_od = dataOd;
                var d_do = (DateTime)dataDo;

                var awrz = Infra.KP.Dziedzinowa.KPAbsenc.Daj_KPU_AWRZ(umowaZOriginal,
                  new DateTime(((DateTime)d_do).Year, 1, 1), (DateTime)d_do);


                // Absence periods and limits cover the whole dataOd to dataDo span. A null limits
                // table is treated as having no rows.
                var oazd = Infra.KP.Dziedzinowa.KPAbsenc.Daj_KPU_OAOZ(kup.nrEwid, kup.typUmowy, kup.podstDodat, (DateTime)d_od, (DateTime)d_do);
                var kupek = Infra.KP.Dziedzinowa.KPLimityAbsPrac.Daj_KPU_EKU(umowaZOriginal);

                DataRow[] dr;
                System.Data.DataRow[] drPusty = new System.Data.DataRow[0];
                string currKodAbs = "";
                string currTypSkl = "";


                // absencje+wyjatki limitowane+skladniki
                #region FOR KODY ABSENCJI
                foreach (System.Data.DataRow sk in dsZnaczniki.XSlSkPl)
                {
                    currKodAbs = "";
                    currKodAbs = sk["KodSkl"].ToString().Trim();

                    #region DNI ROBOCZE ABSENCJI AWRZ

                    try
                    {

                        // For each absence code, the first summary row gives days and hours:
                        // working plus equivalent minus opening balance, floored at zero. Days of
                        // 10 + 2 - 5 give 7; with an opening balance of 15 the result is 0. When
                        // no row matches, both markers read "0".
                        dr = awrz.Select("KodAbsencji='" + currKodAbs + "'");
                        if (dr.Length < 1)
                        {
                            obDruk.ZapamietajZnacznik("KPUDAWRZ_" + currKodAbs, "0");
                            obDruk.ZapamietajZnacznik("KPUGAWRZ_" + currKodAbs, "0");
                        }
                        else
                        {
                            decimal awrzDniR = (dr[0].IsNull("DniRobocze") ? 0 : Convert.ToDecimal(dr[0]["DniRobocze"]));
                            decimal awrzDniEkw = (dr[0].IsNull("DniEkw") ? 0 : Convert.ToDecimal(dr[0]["DniEkw"]));
                            decimal awrzDniBo = (dr[0].IsNull("DniBO") ? 0 : Convert.ToDecimal(dr[0]["DniBO"]));

                            decimal dniKoncowe = awrzDniR + awrzDniEkw >= awrzDniBo ? awrzDniR + awrzDniEkw - awrzDniBo : 0;

                            decimal awrzGodzR = (dr[0].IsNull("GodzRobocze") ? 0 : Convert.ToDecimal(dr[0]["GodzRobocze"]));
                            decimal awrzGodzEkw = (dr[0].IsNull("GodzEkw") ? 0 : Convert.ToDecimal(dr[0]["GodzEkw"]));
                            decimal awrzGodzBo = (dr[0].IsNull("GodzBO") ? 0 : Convert.ToDecimal(dr[0]["GodzBO"]));

                            decimal godzKonc = awrzGodzR + awrzGodzEkw >= awrzGodzBo ? awrzGodzR + awrzGodzEkw - awrzGodzBo : 0;

                            obDruk.ZapamietajZnacznik("KPUDAWRZ_" + currKodAbs, dniKoncowe.ToString());
                            obDruk.ZapamietajZnacznik("KPUGAWRZ_" + currKodAbs, godzKonc.ToString("0.00"));
                        }
                    }
                    catch (Exception)
                    {

                        obDruk.ZapamietajZnacznik("KPUDAWRZ_" + currKodAbs, "");
                        obDruk.ZapamietajZnacznik("KPUGAWRZ_" + currKodAbs, "");
                    }
                    #endregion DNI ROBOCZE ABSENCJI AWRZ

                    #region WYJATKI LIMITOWANE KPUDEKU
                    try
                    {
                        // Limits for a code come from the first matching row, days as a decimal
                        // and hours with two decimals. A null limits table or no matching row
                        // writes "0".
                        if (kupek == null) dr = drPusty; else
                            dr = kupek.Select("KodSkl='" + currKodAbs + "'");
                        if (dr.Length < 1)
                        {
                            obDruk.ZapamietajZnacznik("KPUDEKU_" + currKodAbs, "0");
                            obDruk.ZapamietajZnacznik("KPUGEKU_" + currKodAbs, "0"); ;
                        }
                        else
                        {
                            obDruk.ZapamietajZnacznik("KPUDEKU_" + currKodAbs, Convert.ToDecimal(dr[0]["LimitDni"]).ToString());
                            obDruk.ZapamietajZnacznik("KPUGEKU_" + currKodAbs, Convert.ToDecimal(dr[0]["LimitGodz"]).ToString("0.00"));
                        }
                    }
                    catch
                    {
                        obDruk.ZapamietajZnacznik("KPUDEKU_" + currKodAbs, "");
                        obDruk.ZapamietajZnacznik("KPUGEKU_" + currKodAbs, ""); ;
                    }
                    #endregion WYJATKI LIMITOWANE KPUDEKU

                    #region OKRESY ABSENCJI OAOZ
                    try
                    {
                        // Each matching period becomes a from|to|calendar days|name row. When none
                        // match, one row starting with "Nie korzystał/a" is written.
                        dr = oazd.Select("KodAbsencji='" + currKodAbs + "'");
                        if (dr.Length < 1)
                            obDruk.ZapamietajZnacznik("KPUOAOZ_" + currKodAbs, "Nie korzystał/a|||");
                        else

                            foreach (System.Data.DataRow skx in dr)
                            {
                                obDruk.ZapamietajZnacznik("KPUOAOZ_" + currKodAbs,
                                                                Convert.ToDateTime(skx["DataOd"]).ToString(DateToMagicWord_FormatString) + "|" +
                                                                Convert.ToDateTime(skx["DataDo"]).ToString(DateToMagicWord_FormatString) + "|" +
                                                                Convert.ToInt32(skx["DniKalend"]).ToString("0") + "|" +
                                                                skx["NazwaSkr"]?.ToString()
                                                                );
                            }
                    }
                    catch
                    {
                        obDruk.ZapamietajZnacznik("KPUOAOZ_" + currKodAbs, "|||");
                    }
                    #endregion OKRESY ABSENCJI OAOZ
                }
                #endregion FOR KODY ABSENCJI    

                // absencje+wyjatki limitowane+skladniki
                #region FOR TYPY ABSENCJI
                foreach (System.Data.DataRow sk in dsZnaczniki.KPSlTypSkPl)
                {
                    currTypSkl = "";
                    currTypSkl = sk["TypSkPl"].ToString().Trim();

                    #region OKRESY ABSENCJI OAOZ
                    try
                    {
                        // The same period table, grouped by absence type instead of code, under
                        // KPUOAOZT_<type>.
                        dr = oazd.Select("TypSkPl='" + currTypSkl + "'");
                        if (dr.Length < 1)
                            obDruk.ZapamietajZnacznik("KPUOAOZT_" + currTypSkl, "Nie korzystał/a|||");
                        else
                            foreach (System.Data.DataRow skx in dr)
                            {
                                obDruk.ZapamietajZnacznik("KPUOAOZT_" + currTypSkl,
                                                                Convert.ToDateTime(skx["DataOd"]).ToString(DateToMagicWord_FormatString) + "|" +
                                                                Convert.ToDateTime(skx["DataDo"]).ToString(DateToMagicWord_FormatString) + "|" +
                                                                Convert.ToInt32(skx["DniKalend"]).ToString("0") + "|" +
                                                                skx["NazwaSkr"]?.ToString()
                                                                );
                            }
                    }
                    catch
                    {
                        obDruk.ZapamietajZnacznik("KPUOAOZT_" + currTypSkl, "|||");
                    }
                    #endregion OKRESY ABSENCJI OAOZ
                }
                #endregion FOR TYPY ABSENCJI    

                // ONIESER
                #region ONIESPRAW
                try
                {
                    // Lists absences from the same span with the name before the day count. An
                    // empty result writes the "Nie korzystał/a" row.
                    System.Data.DataTable dtUDONIESER = Infra.KP.Dziedzinowa.KPAbsenc.Daj_KPU_ONIESER(nrEwid, kup.podstDodat, (DateTime)d_od, (DateTime)d_do);
                    if (dtUDONIESER.Rows.Count > 0)
                        foreach (System.Data.DataRow skx in dtUDONIESER.Rows)
                        {
                            obDruk.ZapamietajZnacznik("KPUONIESER",
                              Convert.ToDateTime(skx["DataOd"]).ToString(DateToMagicWord_FormatString) + "|" + Convert.ToDateTime(skx["DataDo"]).ToString(DateToMagicWord_FormatString) +
                              "|" + skx["NazwaSkr"]?.ToString() + "|" + Convert.ToInt32(skx["DniKalend"]).ToString("0")
                              );
                        }
                    else
                        obDruk.ZapamietajZnacznik("KPUONIESER", "Nie korzystał/a|||");
                }
                catch
                {
                    obDruk.ZapamietajZnacznik("KPUONIESER", "|||");
                }
                #endregion ONIESPRAW    

                // UMOWSPECJAL
                #region UMOWSPECJAL
                try
                {
                    // Special working conditions in the span: five columns of dates, ZUS code,
                    // name and position. An empty result writes the "Nie korzystał/a" row.
                    System.Data.DataTable dtKPUOSZCZWA = Infra.KP.Dziedzinowa.KPKOPWarunkiSzczegolne.Daj_KPU_OSZCZWA(nrEwid, (DateTime)d_od, (DateTime)d_do);
                    if (dtKPUOSZCZWA.Rows.Count > 0)
                        foreach (System.Data.DataRow skx in dtKPUOSZCZWA.Rows)
                        {
                            obDruk.ZapamietajZnacznik("KPUOSZCZWA",
                              Convert.ToDateTime(skx["OdDnia"]).ToString(DateToMagicWord_FormatString) + "|" + Convert.ToDateTime(skx["DoDnia"]).ToString(DateToMagicWord_FormatString) +
                              "|" + skx["KodZUS"]?.ToString() + "|" + skx["Nazwa"]?.ToString() + "|" + skx["NazwaStpr"]?.ToString()
                              );
                        }
                    else
                        obDruk.ZapamietajZnacznik("KPUOSZCZWA", "Nie korzystał/a||||");
                }
                catch
                {
                    obDruk.ZapamietajZnacznik("KPUOSZCZWA", "||||");
                }
                #endregion UMOWSPECJAL    

                // CHNIEPLAT
                #region CHOROBA NIEPLATNA
                try
                {
                    // Unpaid sickness periods are joined into one string of "from - to" pairs
                    // separated by ";", in short date format. No periods give "brak".
                    System.Data.DataTable dtKPUOCHNIEP = Infra.KP.Dziedzinowa.KPZasChor.DajOkresy_KPUOCHNIEP(nrEwid, kup.podstDodat, (DateTime)d_od, (DateTime)d_do);
                    if (dtKPUOCHNIEP.Rows.Count > 0)
                    {
                        System.Text.StringBuilder s = new System.Text.StringBuilder();
                        foreach (System.Data.DataRow skx in dtKPUOCHNIEP.Rows)
                        {
                            if (s.Length > 0)
                                s.Append(";");
                            s.Append((((DateTime)skx["OkrZasOd"]).ToShortDateString())).Append(" - ").Append((((DateTime)skx["OkrZasDo"]).ToShortDateString()));
                        }
                        obDruk.ZapamietajZnacznik("KPUOCHNIEP", s.ToString());
                    }
                    else
                        obDruk.ZapamietajZnacznik("KPUOCHNIEP", "brak");
                }
                catch
                {
                    obDruk.ZapamietajZnacznik("KPUOCHNIEP", "");
                }
                #endregion CHOROBA NIEPLATNA

                // UMAKTWYPL URLOP PRZED NAWIZ

                #region URLOP ZALEGLY
                if (kup.dataZakoncz != Infra.GarmeTor.XKP.XKPConst.DataMinimalna && kup.dataZakoncz != Infra.GarmeTor.XKP.XKPConst.DataZerowa)
                {
                    // limit urlopu do skorzystania

                    Infra.GarmeTor.XKP.StrukturyDanychKP.DniGodzRobocze urlWalor;
                    // Leave figures are computed only when the contract has an end date that is
                    // neither DataMinimalna nor DataZerowa. The totals use the end date's year
                    // with the fixed mode 'Z' and type "W". KPURLOPNZW joins the days with the
                    // hours as InfraSqlHM renders them.
                    urlWalor = Infra.KP.Dziedzinowa.KPAbsenc.DajSumeDniGodzRoboczhychDlaNrEwidTrybUdzieleniaTypAbs(nrEwid, kup.podstDodat, 'Z', "W", kup.dataZakoncz.Year);

                    obDruk.ZapamietajZnacznik("KPURLOPNZW", urlWalor.DniRobocze.ToString() + " dni, tj." + urlWalor.GodzinyRobocze.InfraSqlHM + " godz.");
                    foreach (System.Data.DataRow sk in dsZnaczniki.XSlSkPl)
                    {
                        currKodAbs = "";
                        currKodAbs = sk["KodSkl"].ToString().Trim();
                        try
                        {
                            // Calendar-day totals up to the end date are written for every absence
                            // code, and below for every absence type, each as "N dni".
                            int dniKalsuml = Infra.KP.Dziedzinowa.KPAbsenc.DajSumeDniKalendDlaNrEwidTrybUdzieleniaKodAbs(nrEwid, kup.podstDodat, currKodAbs, kup.dataZakoncz);
                            obDruk.ZapamietajZnacznik("KPUDAKWRZ_" + currKodAbs, dniKalsuml.ToString() + " dni");
                        }
                        catch
                        {
                            obDruk.ZapamietajZnacznik("KPUDAKWRZ_" + currKodAbs, "");
                        }
                    }
                    // absencje+wyjatki limitowane+skladniki
                    foreach (System.Data.DataRow sk in dsZnaczniki.KPSlTypSkPl)
                    {
                        currTypSkl = "";
                        currTypSkl = sk["TypSkPl"].ToString().Trim();
                        try
                        {
                            int dniKalsuml = Infra.KP.Dziedzinowa.KPAbsenc.DajSumeDniKalendDlaNrEwidTrybUdzieleniaTypAbs(nrEwid, kup.podstDodat, currTypSkl, kup.dataZakoncz);
                            obDruk.ZapamietajZnacznik("KPUDAKWRZT_" + currTypSkl, dniKalsuml.ToString() + " dni");
                        }
                        catch
                        {
                            obDruk.ZapamietajZnacznik("KPUDAKWRZT_" + currTypSkl, "");
                        }
                    }

                }
                else
                {
                    obDruk.ZapamietajZnacznik("KPURLOPNZW", "");
                }
                #endregion URLOP ZALEGLY

                #endregion KPUDAWRZ ICH WAIRIATY

            }
            catch { }
        }

        #endregion DrukPlus

        public void KPZnaczniki_XOSOB(SyvaTia.Druk obDruk, System.DateTime data)
        {
            // Person markers for the dictionary symbol and id held in the instance fields. The
            // person lookup and the four address-city lookups run outside any try, so a missing
            // person throws out of the method and out of document creation.
            Infra.GarmeTor.XKP.XKOP xk = Infra.GarmeTor.XKP.XKOP.DajObiekt(sySlow, nrEwid);
            Infra.GarmeTor.XSlMiast miejscStal = Infra.GarmeTor.XSlMiast.DajObiekt(xk.adStNrMiasta);
            Infra.GarmeTor.XSlMiast poczStal = Infra.GarmeTor.XSlMiast.DajObiekt(xk.adStNrPoczta);
            Infra.GarmeTor.XSlMiast miejscKor = Infra.GarmeTor.XSlMiast.DajObiekt(xk.adKNrMiasta);
            Infra.GarmeTor.XSlMiast poczKor = Infra.GarmeTor.XSlMiast.DajObiekt(xk.adNrKPoczta);

            string DateToMagicWord_FormatString = "dd-MM-yyyy";
            Infra.GarmeTor.XSlUS usf = null;
            Infra.GarmeTor.XSlMiast usm = null;
            // The tax office and its city are optional. A failure leaves them null, and XOSOBUS
            // then becomes empty.
            try { usf = Infra.GarmeTor.XSlUS.DajObiekt(xk.nrUS); usm = Infra.GarmeTor.XSlMiast.DajObiekt(usf.nrMiasta.Value); }
            catch { }

            // ======================================= zapisywanie znaczników osoby ===============================================

            try
            {
                // Gender selects the salutation Pani or Pan and the gender description; any other
                // value writes both empty.
                if (xk.plec == Infra.GarmeTor.XKP.StrukturyDanychKP.Plec.Kobieta.Symbol)
                {
                    obDruk.ZapamietajZnacznik("XOSOBA", "Pani");
                    obDruk.ZapamietajZnacznik("XOSOBPLEC", Infra.GarmeTor.XKP.StrukturyDanychKP.Plec.Kobieta.Opis);

                }
                else if (xk.plec == Infra.GarmeTor.XKP.StrukturyDanychKP.Plec.Mezczyzna.Symbol)
                {
                    obDruk.ZapamietajZnacznik("XOSOBA", "Pan");
                    obDruk.ZapamietajZnacznik("XOSOBPLEC", Infra.GarmeTor.XKP.StrukturyDanychKP.Plec.Mezczyzna.Opis);
                }
                else
                {
                    obDruk.ZapamietajZnacznik("XOSOBA", "");
                    obDruk.ZapamietajZnacznik("XOSOBPLEC", "");
                }
            }

            catch { obDruk.ZapamietajZnacznik("XOSOBA", ""); }

            try { obDruk.ZapamietajZnacznik("XOSOBNAZ", xk.nazwisko); }
            catch { obDruk.ZapamietajZnacznik("XOSOBNAZ", ""); }

            try { obDruk.ZapamietajZnacznik("XOSOBIM1", xk.imie1); }
            catch { obDruk.ZapamietajZnacznik("XOSOBIM1", ""); }

            try { obDruk.ZapamietajZnacznik("XOSOBIM2", xk.imie2); }
            catch { obDruk.ZapamietajZnacznik("XOSOBIM2", ""); }

            // The full name is surname and both given names, each trimmed and joined by single
            // spaces. The final Trim removes the trailing space left by an empty second name.
            try { obDruk.ZapamietajZnacznik("XOSOBNAZIM", (xk.nazwisko.Trim() + " " + xk.imie1.Trim() + " " + xk.imie2.Trim()).Trim()); }
            catch { obDruk.ZapamietajZnacznik("XOSOBNAZIM", ""); }

            try { obDruk.ZapamietajZnacznik("XOSOBNASK", xk.nazwaSkr); }
            catch { obDruk.ZapamietajZnacznik("XOSOBNASK", ""); }

            try { obDruk.ZapamietajZnacznik("XOSOBNIP", xk.nIP); }
            catch { obDruk.ZapamietajZnacznik("XOSOBNIP", ""); }

            try { obDruk.ZapamietajZnacznik("XOSOBPESEL", xk.pESEL); }
            catch { obDruk.ZapamietajZnacznik("XOSOBPESEL", ""); }

            try { obDruk.ZapamietajZnacznik("XOSOBADSM", miejscStal.nMiasta); }
            catch { obDruk.ZapamietajZnacznik("XOSOBADSM", ""); }

            // Postal form of the permanent address: postcode and post-office city, then the city
            // on its own line only when it differs from the post office, then street, house and
            // "/flat" when a flat number exists.
            try { obDruk.ZapamietajZnacznik("XOSOBADSMP", xk.adStKod + " " + poczStal.nMiasta + (poczStal.nMiasta == miejscStal.nMiasta ? "" : "\n" + miejscStal.nMiasta) + "\n" + xk.adStUlica + " " + xk.adStNrDomu + (xk.adStNrMiesz.Length == 0 ? "" : "/" + xk.adStNrMiesz)); }
            catch { obDruk.ZapamietajZnacznik("XOSOBADSMP", ""); }

            try { obDruk.ZapamietajZnacznik("XOSOBADSU", xk.adStUlica + " " + xk.adStNrDomu + (xk.adStNrMiesz == "" ? "" : "/" + xk.adStNrMiesz)); }
            catch { obDruk.ZapamietajZnacznik("XOSOBADSU", ""); }

            try { obDruk.ZapamietajZnacznik("XOSOBADKM", miejscKor.nMiasta); }
            catch { obDruk.ZapamietajZnacznik("XOSOBADKM", ""); }

            // The correspondence address uses the same layout with its own fields.
            try { obDruk.ZapamietajZnacznik("XOSOBADKMP", xk.adKKod + " " + poczKor.nMiasta + (poczKor.nMiasta == miejscKor.nMiasta ? "" : "\n" + miejscKor.nMiasta) + "\n" + xk.adKUlica + " " + xk.adKNrDomu + (xk.adKNrMiesz.Length == 0 ? "" : "/" + xk.adKNrMiesz)); }
            catch { obDruk.ZapamietajZnacznik("XOSOBADKMP", ""); }

            try { obDruk.ZapamietajZnacznik("XOSOBADKU", xk.adKUlica + " " + xk.adKNrDomu + (xk.adKNrMiesz == "" ? "" : "/" + xk.adKNrMiesz)); }
            catch { obDruk.ZapamietajZnacznik("XOSOBADKU", ""); }

            // XOSOBADZM, XOSOBADZMP and XOSOBADZU take the temporary address when its city id is
            // non-zero, and repeat the permanent address otherwise.
            if (xk.adTNrMiasta == 0)
            {
                try { obDruk.ZapamietajZnacznik("XOSOBADZM", miejscStal.nMiasta); }
                catch { obDruk.ZapamietajZnacznik("XOSOBADZM", ""); }

                try { obDruk.ZapamietajZnacznik("XOSOBADZMP", xk.adStKod + " " + poczStal.nMiasta + (poczStal.nMiasta == miejscStal.nMiasta ? "" : "\n" + miejscStal.nMiasta) + "\n" + xk.adStUlica + " " + xk.adStNrDomu + (xk.adStNrMiesz.Length == 0 ? "" : "/" + xk.adStNrMiesz)); }
                catch { obDruk.ZapamietajZnacznik("XOSOBADZMP", ""); }

                try { obDruk.ZapamietajZnacznik("XOSOBADZU", xk.adStUlica + " " + xk.adStNrDomu + (xk.adStNrMiesz == "" ? "" : "/" + xk.adStNrMiesz)); }
                catch { obDruk.ZapamietajZnacznik("XOSOBADZU", ""); }
            }
            else
            {
                Infra.GarmeTor.XSlMiast miejscT = Infra.GarmeTor.XSlMiast.DajObiekt(xk.adTNrMiasta);
                Infra.GarmeTor.XSlMiast poczT = Infra.GarmeTor.XSlMiast.DajObiekt(xk.adTNrPoczta);

                try { obDruk.ZapamietajZnacznik("XOSOBADZM", miejscT.nMiasta); }
                catch { obDruk.ZapamietajZnacznik("XOSOBADZM", ""); }

                try { obDruk.ZapamietajZnacznik("XOSOBADZMP", xk.adTKod + " " + poczT.nMiasta + (poczT.nMiasta == miejscT.nMiasta ? "" : "\n" + miejscT.nMiasta) + "\n" + xk.adTUlica + " " + xk.adTNrDomu + (xk.adTNrMiesz.Length == 0 ? "" : "/" + xk.adTNrMiesz)); }
                catch { obDruk.ZapamietajZnacznik("XOSOBADZMP", ""); }

                try { obDruk.ZapamietajZnacznik("XOSOBADZU", xk.adTUlica + " " + xk.adTNrDomu + (xk.adTNrMiesz == "" ? "" : "/" + xk.adTNrMiesz)); }
                catch { obDruk.ZapamietajZnacznik("XOSOBADZU", ""); }
            }

            // Tax office block on three lines: both name lines, then postcode and city, then
            // street and house number.
            try { obDruk.ZapamietajZnacznik("XOSOBUS", (usf.nzUS1 + " " + usf.nzUS2).Trim() + "\n" + usf.kodPoczt + " " + usm.nMiasta + "\n" + usf.ulica + " " + usf.nrDomu); }
            catch { obDruk.ZapamietajZnacznik("XOSOBUS", ""); }

            // The birth date is blank when it equals the sentinel parsed from the string literal.
            try { obDruk.ZapamietajZnacznik("XOSOBDTURO", (xk.dataUrodz == System.Convert.ToDateTime("1-1-1753") ? "" : xk.dataUrodz.ToString(DateToMagicWord_FormatString))); }
            catch { obDruk.ZapamietajZnacznik("XOSOBDTURO", ""); }

            try { obDruk.ZapamietajZnacznik("XOSOBNREW", xk.nrEwid.ToString()); }
            catch { obDruk.ZapamietajZnacznik("XOSOBNREW", ""); }

            try { obDruk.ZapamietajZnacznik("XOSOBNREW", xk.nrEwid.ToString()); }
            catch { obDruk.ZapamietajZnacznik("XOSOBNREW", ""); }

            try { obDruk.ZapamietajZnacznik("XOSOBNRAKT", xk.nrAkt); }
            catch { obDruk.ZapamietajZnacznik("XOSOBNRAKT", ""); }

            try { obDruk.ZapamietajZnacznik("XOSOBINFO", xk.zrodloInfor); }
            catch { obDruk.ZapamietajZnacznik("XOSOBINFO", ""); }

            try
            {
                // '1' prints tak, '0' prints nie, and anything else prints an empty string.
                if (xk.zgodaNaPrzetw == '1')
                    obDruk.ZapamietajZnacznik("XOSOBZGODA", "tak");
                else if (xk.zgodaNaPrzetw == '0')
                    obDruk.ZapamietajZnacznik("XOSOBZGODA", "nie");
                else
                    obDruk.ZapamietajZnacznik("XOSOBZGODA", "");
            }
            catch { obDruk.ZapamietajZnacznik("XOSOBZGODA", ""); }



            try
            {
                // Four-column bank account rows. An empty list or a failure writes the "|||" row.
                System.Data.DataTable tacc = Infra.GarmeTor.XKP.XKOPBank.DajZapisyOsoby(xk.sySlow, xk.nrEwid);
                if (tacc.Rows.Count < 1)
                {
                    obDruk.ZapamietajZnacznik("XOSOBRACHB", "|||");
                }
                else
                {
                    foreach (System.Data.DataRow dtr in tacc.Rows)
                    {
                        obDruk.ZapamietajZnacznik("XOSOBRACHB", dtr["NrBanku"]?.ToString() + "|" + dtr["Rachunek"]?.ToString() + "|" + dtr["NazwaRach"]?.ToString() + "|" + dtr["SyWaluty"]?.ToString());
                    }
                }
            }
            catch
            {
                obDruk.ZapamietajZnacznik("XOSOBRACHB", "|||");
            }

            obDruk.ZapamietajZnacznik("XOSOBADSND", xk.adStNrDomu);
            obDruk.ZapamietajZnacznik("XOSOBADSNL", xk.adStNrMiesz);
            obDruk.ZapamietajZnacznik("XOSOBADKND", xk.adKNrDomu);
            obDruk.ZapamietajZnacznik("XOSOBADKNL", xk.adKNrMiesz);
            // miejsce zameldowania na pobyt czasowy
            if (xk.adTNrMiasta > 0)
            {
                // Commune, district and province come from the temporary address when its city id
                // is positive, else from the permanent one, else all are blank. The temporary
                // branch walks city, commune, district and province with null checks and stops at
                // the first missing level. The permanent branch wraps each step in its own try, so
                // one missing level blanks it and every level after it.
                string xGmina = "";
                string xPow = "";
                string xWoj = "";
                Infra.GarmeTor.XSlMiast adTMiasto = Infra.GarmeTor.XSlMiast.DajObiekt(xk.adTNrMiasta);
                if (adTMiasto != null)
                {
                    Infra.GarmeTor.XSlGmin xxGmina = Infra.GarmeTor.XSlGmin.DajObiekt(adTMiasto.lpGmina);

                    if (xxGmina != null)
                    {
                        xGmina = xxGmina.nGmina;
                        Infra.GarmeTor.XSlPow xxPow = Infra.GarmeTor.XSlPow.DajObiekt(xxGmina.lpPow);
                        if (xxPow != null)
                        {
                            xPow = xxPow.nPowiat;
                            Infra.GarmeTor.XSlWoj xxWoj = Infra.GarmeTor.XSlWoj.DajObiekt(xxPow.syWoj);
                            if (xxWoj != null)
                            {
                                xWoj = xxWoj.nWojew;
                            }
                        }
                    }
                }
                obDruk.ZapamietajZnacznik("XOSOBADZGM", xGmina);
                obDruk.ZapamietajZnacznik("XOSOBADZPW", xPow);
                obDruk.ZapamietajZnacznik("XOSOBADZW", xWoj);
                Infra.GarmeTor.XSlMiast adTPoczta = Infra.GarmeTor.XSlMiast.DajObiekt(xk.adTNrPoczta);
                if (adTPoczta != null)
                {
                    obDruk.ZapamietajZnacznik("XOSOBADZP", adTPoczta.nMiasta);
                }
                else
                {
                    obDruk.ZapamietajZnacznik("XOSOBADZP", "");
                }
                obDruk.ZapamietajZnacznik("XOSOBADZKP", xk.adTKod);
                obDruk.ZapamietajZnacznik("XOSOBADZND", xk.adTNrDomu);
                obDruk.ZapamietajZnacznik("XOSOBADZNL", xk.adTNrMiesz);
            }
            else if (xk.adStNrMiasta > 0) //miejsce zameldowania na pobyt stały
            {
                Infra.GarmeTor.XSlMiast adStMiasto = null;
                try { adStMiasto = Infra.GarmeTor.XSlMiast.DajObiekt(xk.adStNrMiasta); } catch { }

                Infra.GarmeTor.XSlGmin adStGmina = null;
                try { adStGmina = Infra.GarmeTor.XSlGmin.DajObiekt(adStMiasto.lpGmina); } catch { }

                Infra.GarmeTor.XSlPow adStPow = null;
                try { adStPow = Infra.GarmeTor.XSlPow.DajObiekt(adStGmina.lpPow); } catch { }

                Infra.GarmeTor.XSlWoj adStWoj = null;
                try { adStWoj = Infra.GarmeTor.XSlWoj.DajObiekt(adStPow.syWoj); } catch { }

                Infra.GarmeTor.XSlMiast adStPoczta = null;
                try { adStPoczta = Infra.GarmeTor.XSlMiast.DajObiekt(xk.adStNrPoczta); } catch { }

                if (adStWoj != null)
                { obDruk.ZapamietajZnacznik("XOSOBADZW", adStWoj.nWojew); }
                else
                { obDruk.ZapamietajZnacznik("XOSOBADZW", ""); }

                if (adStPow != null)
                { obDruk.ZapamietajZnacznik("XOSOBADZPW", adStPow.nPowiat); }
                else
                { obDruk.ZapamietajZnacznik("XOSOBADZPW", ""); }

                if (adStGmina != null)
                {
                    obDruk.ZapamietajZnacznik("XOSOBADZGM", adStGmina.nGmina);
                }
                else
                {
                    obDruk.ZapamietajZnacznik("XOSOBADZGM", "");
                }
                obDruk.ZapamietajZnacznik("XOSOBADZKP", xk.adStKod);
                obDruk.ZapamietajZnacznik("XOSOBADZND", xk.adStNrDomu);
                obDruk.ZapamietajZnacznik("XOSOBADZNL", xk.adStNrMiesz);
                if (adStPoczta != null)
                { obDruk.ZapamietajZnacznik("XOSOBADZP", adStPoczta.nMiasta); }
                else
                {
                    obDruk.ZapamietajZnacznik("XOSOBADZP", "");
                }
            }
            else
            {
                obDruk.ZapamietajZnacznik("XOSOBADZW", "");
                obDruk.ZapamietajZnacznik("XOSOBADZPW", "");
                obDruk.ZapamietajZnacznik("XOSOBADZGM", "");
                obDruk.ZapamietajZnacznik("XOSOBADZKP", "");
                obDruk.ZapamietajZnacznik("XOSOBADZND", "");
                obDruk.ZapamietajZnacznik("XOSOBADZNL", "");
                obDruk.ZapamietajZnacznik("XOSOBADZP", "");
            }

            // dokId collects, per document type, the newest identity document issued on or before
            // data and still valid on data, meaning no expiry or expiry not before data. The loop
            // expects rows of one type to arrive together: on a type change, the best row of the
            // previous group is copied into dokId. Every document, valid or not, is also written
            // to XOSOBDIDW.
            System.Data.DataTable dokId = new System.Data.DataTable();
            try
            {
                System.Data.DataTable dok = Infra.GarmeTor.XKP.Dziedzinowa.XKOPDokId.DajWszystkoNrEwid(xk.nrEwid, xk.sySlow);

                dokId = dok.Clone();
                System.Data.DataRow lastDokument = null;
                System.Data.DataRow kodOstatDok = null;
                if (dok.Rows.Count < 1)
                {
                    obDruk.ZapamietajZnacznik("XOSOBDIDW", "||||");
                }
                else
                {
                    foreach (System.Data.DataRow dtr in dok.Rows)
                    {
                        obDruk.ZapamietajZnacznik("XOSOBDIDW", dtr["TypDokum"]?.ToString() + "|" + dtr["NrDokum"]?.ToString() + "|" +
                        Convert.ToDateTime(dtr["DataWyd"]).ToString(DateToMagicWord_FormatString) + "|" + dtr["OrganWyd"]?.ToString() + "|" + dtr["MiejsceWyd"]?.ToString());

                        if (lastDokument != null && lastDokument["TypDokum"].ToString() != dtr["TypDokum"].ToString())
                        {
                            dokId.Rows.Add(lastDokument.ItemArray);
                            lastDokument = null;
                        }

                        if (Convert.ToDateTime(dtr["DataWyd"]) <= data)
                            if (dtr.IsNull("DataWazn") || data <= Convert.ToDateTime(dtr["DataWazn"]))
                                if (lastDokument == null || Convert.ToDateTime(lastDokument["DataWyd"]) < Convert.ToDateTime(dtr["DataWyd"]))
                                {
                                    // kodOstatDok keeps the last "DO" row that became the best
                                    // candidate, and it feeds the XOSOBDO* markers.
                                    if (dtr["TypDokum"].ToString() == "DO") kodOstatDok = dtr;

                                    lastDokument = dtr;
                                }
                    }
                }

                // The last group's best row is added after the loop, because no later type change
                // adds it.
                if (lastDokument != null)
                {
                    dokId.Rows.Add(lastDokument.ItemArray);
                }

                if (kodOstatDok == null)
                {
                    obDruk.ZapamietajZnacznik("XOSOBDONR", "");
                    obDruk.ZapamietajZnacznik("XOSOBDODW", "");
                    obDruk.ZapamietajZnacznik("XOSOBDOOW", "");
                    obDruk.ZapamietajZnacznik("XOSOBDOMW", "");
                }
                else
                {
                    obDruk.ZapamietajZnacznik("XOSOBDONR", kodOstatDok["NrDokum"].ToString());
                    obDruk.ZapamietajZnacznik("XOSOBDODW", Convert.ToDateTime(kodOstatDok["DataWyd"]).ToString(DateToMagicWord_FormatString));
                    obDruk.ZapamietajZnacznik("XOSOBDOOW", kodOstatDok["OrganWyd"].ToString());
                    obDruk.ZapamietajZnacznik("XOSOBDOMW", kodOstatDok["MiejsceWyd"].ToString());
                }
            }
            catch
            {
                obDruk.ZapamietajZnacznik("XOSOBDIDW", "||||");
                obDruk.ZapamietajZnacznik("XOSOBDONR", "");
                obDruk.ZapamietajZnacznik("XOSOBDODW", "");
                obDruk.ZapamietajZnacznik("XOSOBDOOW", "");
                obDruk.ZapamietajZnacznik("XOSOBDOMW", "");
            }

            // For every identity-document type in the dictionary, the chosen document of that type
            // gives XOSOBDIDNR_<code> and XOSOBDIDDW_<code>. Types without a valid document get no
            // marker. The dictionary read is outside any try, so a failure there leaves the
            // method.
            System.Data.DataTable dt1 = Infra.KP.Dziedzinowa.KPSlRozne.DajWszystkoSymbSlow(Infra.GarmeTor.XKP.XKPConst.KPSlRozneSymbSlowDokTozsam);
            string ss = "";
            foreach (System.Data.DataRow dtr in dt1.Rows)
            {
                ss = dtr["Kod"].ToString();
                System.Data.DataRow[] dtr1 = dokId.Select("TypDokum='" + ss + "'");

                foreach (System.Data.DataRow dr in dtr1)
                {
                    try
                    {
                        obDruk.ZapamietajZnacznik("XOSOBDIDNR_" + ss, dr["NrDokum"].ToString());
                        obDruk.ZapamietajZnacznik("XOSOBDIDDW_" + ss, Convert.ToDateTime(dr["DataWyd"]).ToString(DateToMagicWord_FormatString));
                    }
                    catch
                    {
                        obDruk.ZapamietajZnacznik("XOSOBDIDNR_" + ss, "");
                        obDruk.ZapamietajZnacznik("XOSOBDIDDW_" + ss, "");
                    }
                }
            }
        }

        /// <summary>
        /// PokazSlownik passes this value to FrmKPDOKPRAC; nothing in this class branches on it.
        /// </summary>
        public enum TypUmowy
        {
            UP,
            UC,
        };

    }
}
