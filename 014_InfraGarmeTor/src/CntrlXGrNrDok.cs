/*
 * Holds the code tables and labels for document numbering groups, and the entry points that open
 * the numbering-group dictionary and its pick and edit dialogs. A permission check on ("XX",
 * "GRNR", "DOK") gates the dictionary and pick dialogs, and the permissions object given at
 * construction is passed on to every form it creates. The forms call back into the internal
 * methods to load data sets for the firm's current period and to fill combo boxes. Saves and
 * deletes are passed straight to the NumberingGroupDocument entity.
 */
using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using System.Windows.Forms;

namespace Infra.GarmeTor
{
    [InfraExecutable("Infra", "Grupy numeracji dokumentów")]
    [DbVersion(1, 43)]
    public class CntrlXGrNrDok
    {
        /// <summary>
        /// Separator characters offered for building a document number.
        /// </summary>
        public static readonly string[] ZnakiRozdz = { "/", "-", ".", "|" };

        /// <summary>
        /// Number parts that can make up a format; CzlonVacat is not in this array.
        /// </summary>
        public static readonly string[] Czlony = { CzlonNumer, CzlonRok, CzlonMiesiac, CzlonCiag, CzlonFunkcja };
 
        public const string TypNumeryk = "N";
        public const string TypNumerykOpis = "Numeryk";

        public const string TypAlfanumeryk = "A";
        public const string TypAlfanumerykOpis = "Alfanumeryk";

        public const string NumeracjaCiagla = "C";
        public const string NumeracjaCiaglaOpis = "Ciągła";

        public const string NumeracjaOkresowa = "O";
        public const string NumeracjaOkresowaOpis = "Okresowa";

        public const string NumeracjaRoczna = "R";
        public const string NumeracjaRocznaOpis = "Roczna";

        public const string NumeracjaMiesieczna = "M";
        public const string NumeracjaMiesiecznaOpis = "Miesięczna";

        public const string PodmiotZaklad = "Z";
        public const string PodmiotZakladOpis = "Zakład";

        public const string PodmiotMagazyn = "M";
        public const string PodmiotMagazynOpis = "Magazyn";

        public const string PodmiotStanowisko = "S";
        public const string PodmiotStanowiskoOpis = "St. kosztów";
        public const string PodmiotStanowiskoOpisGrid = "Stanowisko";

        /// <summary>
        /// The "no subject" code is a single space, not an empty string, so comparisons must keep
        /// the space.
        /// </summary>
        public const string PodmiotBezPodmiotu = " ";
        public const string PodmiotBezPodmiotuOpis = "Bezpodmiotowo";
        public const string PodmiotBezPodmiotuOpisGrid = "Bez podmiotu";

        public const string KolejnoscPierwszy = "P";
        public const string KolejnoscPierwszyOpis = "Pierwszy wolny";
        public const string KolejnoscPierwszyOpisGrid = "Pierwszy";

        public const string KolejnoscOstatni = "O";
        public const string KolejnoscOstatniOpis = "Ostatni wolny";
        public const string KolejnoscOstatniOpisGrid = "Ostatni";

        public const string FunkcjaZaklad = "SyZak";
        public const string FunkcjaZakladOpis = "Zakład";

        public const string FunkcjaMagazyn = "SyMag";
        public const string FunkcjaMagazynOpis = "Magazyn";

        public const string FunkcjaStKosztow = "SyStan";
        public const string FunkcjaStKosztowOpis = "St. kosztów";

        public const string CzlonNumer = "Numer";
        public const string CzlonRok = "Rok";
        public const string CzlonMiesiac = "Miesiąc";
        public const string CzlonCiag = "Ciąg";
        public const string CzlonFunkcja = "Funkcja";
        public const string CzlonVacat = "Vacat";

        /// <summary>
        /// Permissions handle that gates the public entry points and is passed to each form created
        /// here.
        /// </summary>
        Uprawnienia upr;

        public CntrlXGrNrDok(Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>
        /// Factory that builds a new controller for the given permissions on every call; no
        /// instance is cached.
        /// </summary>
        public static CntrlXGrNrDok DajUchwyt(Uprawnienia upr)
        {
            return new CntrlXGrNrDok(upr);
        }

        [InfraExecutable("Infra", "Grupy numeracji dokumentów")]
        [InfraPerm("XX", "GRNR", "DOK")]
        public void PokazSlownik()
        {
            // Same permission triple as the InfraPerm attribute above. Without it the user only
            // sees the no-permission message.
            if (upr.CzyUprawniony("XX", "GRNR", "DOK"))
            {
                // The using block disposes the modal form once ShowDialog returns.
                using (FrmXGrNrDok slo = new FrmXGrNrDok(upr, this))
                    slo.ShowDialog();
            }
            else
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }

        /// <summary>
        /// Returns the group picked in the search form. Callers must handle null, which comes back
        /// after the no-permission message and whenever the form yields nothing.
        /// </summary>
        public NumberingGroupDocument Szukaj(IWin32Window oknoRodzica)
        {
            if (upr.CzyUprawniony("XX", "GRNR", "DOK"))
            {
                FrmXGrNrDok frm = new FrmXGrNrDok(upr, this);
                return frm.Szukaj(oknoRodzica);
            }
            OknaDialogowe.BrakUprawnieniaDoFunkcji();
            return null;
        }

        /// <summary>
        /// Maps a type code to its label. For example, "N" gives "Numeryk". Any other code,
        /// including null, falls through the switch and gives an empty string.
        /// </summary>
        public string DajOpisTypu(string kodTypu)
        {
            switch (kodTypu)
            {
                case TypAlfanumeryk:
                    return TypAlfanumerykOpis;
                case TypNumeryk:
                    return TypNumerykOpis;
            }
            return "";
        }

        internal DSXGrNrDokMod GetData(DSXGrNrDokMod ds)
        {
            // Clears the caller's data set first, so reloading does not stack rows. The load is
            // bound to the firm's current period, and the "as" cast yields null if the returned
            // set is not a DSXGrNrDokMod.
            ds.Clear();
            return NumberingGroupDocument.DajWszystkoOpisOkresO(ds, CntrlXOkresy.okresFirmy.okresO) as DSXGrNrDokMod;
        }

        internal DSXGrNrDokDruk GetDataDruk(DSXGrNrDokDruk ds)
        {
            // Only the XGrNrDok table is cleared before the print data for the current period is
            // loaded.
            ds.XGrNrDok.Clear();
            return NumberingGroupDocument.DajWszystkoDrukOkresO(ds, CntrlXOkresy.okresFirmy.okresO) as DSXGrNrDokDruk;
        }

        internal void WypelnijDaneComboBox(DSXGrNrDokKluczWartosc ds)
        {
            // Clearing first lets this run again without duplicate rows. The literals "A", "N",
            // "C", "M", "O" and "R" match the Typ and Numeracja constants.
            ds.Clear();
            ds.NrTyp.AddNrTypRow("A", CntrlXGrNrDok.TypAlfanumerykOpis);
            ds.NrTyp.AddNrTypRow("N", CntrlXGrNrDok.TypNumerykOpis);

            ds.NrCykl.AddNrCyklRow("C", CntrlXGrNrDok.NumeracjaCiaglaOpis);
            ds.NrCykl.AddNrCyklRow("M", CntrlXGrNrDok.NumeracjaMiesiecznaOpis);
            ds.NrCykl.AddNrCyklRow("O", CntrlXGrNrDok.NumeracjaOkresowaOpis);
            ds.NrCykl.AddNrCyklRow("R", CntrlXGrNrDok.NumeracjaRocznaOpis);

            // Codes are unique only within each table. "M" is both monthly numbering and the
            // warehouse subject, and "O" is both periodic numbering and "last free", so a code
            // must be read against its own list.
            ds.NrStosPodm.AddNrStosPodmRow(CntrlXGrNrDok.PodmiotBezPodmiotu, CntrlXGrNrDok.PodmiotBezPodmiotuOpis);
            ds.NrStosPodm.AddNrStosPodmRow(CntrlXGrNrDok.PodmiotMagazyn, CntrlXGrNrDok.PodmiotMagazynOpis);
            ds.NrStosPodm.AddNrStosPodmRow(CntrlXGrNrDok.PodmiotStanowisko, CntrlXGrNrDok.PodmiotStanowiskoOpis);
            ds.NrStosPodm.AddNrStosPodmRow(CntrlXGrNrDok.PodmiotZaklad, CntrlXGrNrDok.PodmiotZakladOpis);

            ds.NrPOWolny.AddNrPOWolnyRow(CntrlXGrNrDok.KolejnoscOstatni, CntrlXGrNrDok.KolejnoscOstatniOpis);
            ds.NrPOWolny.AddNrPOWolnyRow(CntrlXGrNrDok.KolejnoscPierwszy, CntrlXGrNrDok.KolejnoscPierwszyOpis);

            ds.NrFunkcjaWar.AddNrFunkcjaWarRow(CntrlXGrNrDok.FunkcjaMagazyn, CntrlXGrNrDok.FunkcjaMagazynOpis);
            ds.NrFunkcjaWar.AddNrFunkcjaWarRow(CntrlXGrNrDok.FunkcjaStKosztow, CntrlXGrNrDok.FunkcjaStKosztowOpis);
            ds.NrFunkcjaWar.AddNrFunkcjaWarRow(CntrlXGrNrDok.FunkcjaZaklad, CntrlXGrNrDok.FunkcjaZakladOpis);
        }

        internal bool CzyGrupaMaDokumentu(NumberingGroupDocument grNrDok)
        {
            // A group counts as in use when DocumentDictionaryController reports documents for its
            // period and group code; the edit form can use this before allowing changes.
            DocumentDictionaryController ChO = new DocumentDictionaryController(upr);
            return ChO.CzyGrupaNumeracjiUzywana(grNrDok.okresO.Value, grNrDok.GroupCode);
        }

        internal void DodajInt(NumberingGroupDocument ent)
        {
            ent.Dopisz();
        }

        internal void ModyfikujInt(NumberingGroupDocument ent)
        {
            ent.Update();
        }

        internal NumberingGroupDocument Dodaj(IWin32Window oknoRodzica)
        {
            // Unlike PokazSlownik and Szukaj, the add and modify entry points do no permission
            // check of their own.
            FrmXGrNrDokDM frmXGrNrDokDM = new FrmXGrNrDokDM(upr, this);
            return frmXGrNrDokDM.Dodaj(oknoRodzica);
        }

        internal NumberingGroupDocument Modyfikuj(NumberingGroupDocument ent, IWin32Window oknoRodzica)
        {
            FrmXGrNrDokDM frmXGrNrDokDM = new FrmXGrNrDokDM(upr, this);
            return frmXGrNrDokDM.Modyfikuj(ent, oknoRodzica);
        }

        internal void Usun(NumberingGroupDocument ent)
        {
            ent.Usun();
        }
    }
}
