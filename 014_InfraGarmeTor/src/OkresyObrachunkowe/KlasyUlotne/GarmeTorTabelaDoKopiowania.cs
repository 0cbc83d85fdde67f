/*
 * Copies one named company table from the previous accounting period into the new one, and is
 * called per table by the copying progress form. Each instance holds a table name and the
 * permissions object whose Login is stamped on every copied row. KopiujTabele switches on the
 * name, reads all rows of the previous period into a DSOtwarciexsd dataset, rewrites each row with
 * the new period, the current time and the operator, and saves it with Dopisz. Failures are not
 * thrown: they are gathered into a text returned through the out parameter, while the return value
 * counts the rows written or is -999 for installation data.
 */
using Infra.Bezpieczenstwo;
using System;
using System.Reflection;
using System.Text;

namespace Infra.GarmeTor.OkresyObrachunkowe.KlasyUlotne
{
    /// <summary>
    /// Instances are compared by table name, so two objects built for the same name are equal no
    /// matter which permissions they carry.
    /// </summary>
    internal class GarmeTorTabelaDoKopiowania
    {
        #region Stałe
        /// <summary>
        /// These names are the only values KopiujTabele recognises; any other name falls to the
        /// default branch and is reported as an error.
        /// </summary>
        public const string Tabela010XFirmaCechy = "XFirmaCechy";
        public const string Tabela020XFirmaCechyKoresp = "XFirmaCechyKoresp";
        public const string Tabela030XFirmaCechyLogo = "XFirmaCechyLogo";
        public const string Tabela040XMPK = "XMPK";
        public const string Tabela050XParDok = "XParDok";
        public const string Tabela060XZaklady = "XZaklady";
        public const string Tabela070XStanKosz = "XStanKosz";
        public const string Tabela080XTabVat = "XTabVat";
        public const string Tabela090FKZrodloDanych = "FKZrodloDanych";
        /// <summary>
        /// Unlike the others this value is not a database table name, and its branch copies nothing
        /// but returns the -999 marker.
        /// </summary>
        public const string Tabela990Parametry = "Dane instalacyjne";
        #endregion //Stałe


        /// <summary>
        /// Source of the Login written into the oper field of each copied row.
        /// </summary>
        private Uprawnienia upr;

        private string nazwa;
        public string Nazwa
        {
            get { return nazwa; }
            private set { nazwa = value; }
        }

        /// <summary>
        /// Set to the same value as nazwa in the constructor, and used by ToString for display in
        /// the grid.
        /// </summary>
        private string wyswietlanaNazwa;
        public string WyswietlanaNazwa
        {
            get { return wyswietlanaNazwa; }
            private set { wyswietlanaNazwa = value; }
        }

        /// <summary>
        /// Both names start equal here, which keeps GetHashCode (display name) consistent with
        /// Equals (nazwa).
        /// </summary>
        public GarmeTorTabelaDoKopiowania(string nazwa, Uprawnienia upr)
        {
            this.nazwa = nazwa;
            wyswietlanaNazwa = nazwa;
            this.upr = upr;
        }

        #region Object - metody
        public override string ToString()
        {
            return wyswietlanaNazwa;
        }
        public override int GetHashCode()
        {
            // Hashes the display name while Equals compares nazwa; the two agree only while both
            // fields hold the same text.
            return wyswietlanaNazwa.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            GarmeTorTabelaDoKopiowania tabela = obj as GarmeTorTabelaDoKopiowania;
            // Returns false for null or for any object of another type.
            return tabela != null && tabela.nazwa == nazwa;
        }
        public bool Equals(GarmeTorTabelaDoKopiowania tabela)
        {
            return tabela != null && tabela.nazwa == nazwa;
        }
        #endregion //Object - metody

        /// <summary>
        /// Kopiuje wszystkie rekordy z poprzedniego okresu do nowego okresu obrachunkowego
        /// </summary>
        /// <param name="poprzOkr">Poprzedni okres obrachunkowy, z którego chcemy kopiować rekordy</param>
        /// <param name="okres">Okres obrachunkowy, do którego chcemy kopiować rekordy z poprzedniego okresu</param>
        /// <param name="wyjatek">>Zwraca treść wyjątku powstałego w wyniku nieudanej próby kopiowania. 
        /// Treść jest równa pustemu stringowi, jeżeli nie wystąpił żaden wyjątek.</param>
        /// <returns>Zwraca liczbę skopiowanych rekordów dla konkretnej tabeli.</returns>
        public int KopiujTabele(int poprzOkr, int okres, out string wyjatek)
        {
            // Collects every error message of this call; an empty builder at the end means the
            // copy succeeded.
            StringBuilder sbWyjatek = new StringBuilder();
            // One fresh dataset per call, so rows read for one table never mix with another
            // table's rows.
            DSOtwarciexsd dsTabela = new DSOtwarciexsd();
            // Counts only rows whose Dopisz finished without an exception, e.g. 5 rows read with
            // the third failing gives 4 and one error message.
            int liczbaRekordow = 0;
            switch (nazwa)
            {
                // Every table branch follows the same pattern: an outer try catches a failed read
                // of the whole period, and an inner try per row lets the loop continue past a row
                // that cannot be saved.
                case Tabela010XFirmaCechy:
                    //Kopiowanie XFirmaCechy
                    try
                    {
                        // Fills the XFirmaCechy table of the dataset with all rows belonging to
                        // the previous period.
                        XFirmaCechy.DajWszystkoOkresO(poprzOkr, dsTabela);
                        foreach (DSOtwarciexsd.XFirmaCechyRow row in dsTabela.XFirmaCechy.Rows)
                        {
                            try
                            {
                                XFirmaCechy fc = XFirmaCechy.DataRow2XFirmaCechy(row);
                                // The row keeps all its data from the previous period except
                                // period, timestamp and operator, which are replaced before
                                // saving.
                                fc.okresO = okres;
                                fc.dataCzas = DateTime.Now;
                                fc.oper = upr.Login;

                                fc.Dopisz();
                                liczbaRekordow++;
                            }
                            catch (Exception exc) { DopiszBladDoStringBuildera(sbWyjatek, exc); }
                        }
                    }
                    catch (Exception exc) { DopiszBladDoStringBuildera(sbWyjatek, exc); }
                    break;
                case Tabela020XFirmaCechyKoresp:
                    //Kopiowanie XFirmaCechyKoresp
                    try
                    {
                        // Same steps as XFirmaCechy, using the correspondence rows of the dataset.
                        XFirmaCechyKoresp.DajWszystkoOkresO(poprzOkr, dsTabela);
                        foreach (DSOtwarciexsd.XFirmaCechyKorespRow row in dsTabela.XFirmaCechyKoresp.Rows)
                        {
                            try
                            {
                                XFirmaCechyKoresp fc = XFirmaCechyKoresp.DataRow2XFirmaCechyKoresp(row);
                                fc.okresO = okres;
                                fc.dataCzas = DateTime.Now;
                                fc.oper = upr.Login;

                                fc.Dopisz();
                                liczbaRekordow++;
                            }
                            catch (Exception exc) { DopiszBladDoStringBuildera(sbWyjatek, exc); }
                        }
                    }
                    catch (Exception exc) { DopiszBladDoStringBuildera(sbWyjatek, exc); }
                    break;
                case Tabela030XFirmaCechyLogo:
                    //Kopiowanie XFirmaCechyLogo
                    try
                    {
                        // Same steps as XFirmaCechy, applied to the logo rows.
                        XFirmaCechyLogo.DajWszystkoOkresO(poprzOkr, dsTabela);
                        foreach (DSOtwarciexsd.XFirmaCechyLogoRow row in dsTabela.XFirmaCechyLogo.Rows)
                        {
                            try
                            {
                                XFirmaCechyLogo fc = XFirmaCechyLogo.DataRow2XFirmaCechyLogo(row);
                                fc.okresO = okres;
                                fc.dataCzas = DateTime.Now;
                                fc.oper = upr.Login;

                                fc.Dopisz();
                                liczbaRekordow++;
                            }
                            catch (Exception exc) { DopiszBladDoStringBuildera(sbWyjatek, exc); }
                        }
                    }
                    catch (Exception exc) { DopiszBladDoStringBuildera(sbWyjatek, exc); }
                    break;
                case Tabela040XMPK:
                    //Kopiowanie XMPK
                    try
                    {
                        // The XMPK rows are read and converted through CostCentreDictionaryEntry
                        // rather than a class named after the table.
                        CostCentreDictionaryEntry.DajWszystkoOkresO(poprzOkr, dsTabela);
                        foreach (DSOtwarciexsd.XMPKRow row in dsTabela.XMPK.Rows)
                        {
                            try
                            {
                                CostCentreDictionaryEntry fc = CostCentreDictionaryEntry.DataRow2XMPK(row);
                                fc.okresO = okres;
                                fc.dataCzas = DateTime.Now;
                                fc.oper = upr.Login;

                                fc.Dopisz();
                                liczbaRekordow++;
                            }
                            catch (Exception exc) { DopiszBladDoStringBuildera(sbWyjatek, exc); }
                        }
                    }
                    catch (Exception exc) { DopiszBladDoStringBuildera(sbWyjatek, exc); }
                    break;
                case Tabela050XParDok:
                    //Kopiowanie XParDok
                    try
                    {
                        // The XParDok rows are read and converted through DocumentParameter.
                        DocumentParameter.DajWszystkoOkresO(poprzOkr, dsTabela);
                        foreach (DSOtwarciexsd.XParDokRow row in dsTabela.XParDok.Rows)
                        {
                            try
                            {
                                DocumentParameter fc = DocumentParameter.DataRow2XParDok(row);
                                fc.okresO = okres;
                                fc.dataCzas = DateTime.Now;
                                fc.oper = upr.Login;

                                fc.Dopisz();
                                liczbaRekordow++;
                            }
                            catch (Exception exc) { DopiszBladDoStringBuildera(sbWyjatek, exc); }
                        }
                    }
                    catch (Exception exc) { DopiszBladDoStringBuildera(sbWyjatek, exc); }
                    break;
                case Tabela060XZaklady:
                    //Kopiowanie XZaklady
                    try
                    {
                        // Same per-row copy as the other tables, for XZaklady.
                        XZaklady.DajWszystkoOkresO(poprzOkr, dsTabela);
                        foreach (DSOtwarciexsd.XZakladyRow row in dsTabela.XZaklady.Rows)
                        {
                            try
                            {
                                XZaklady fc = XZaklady.DataRow2XZaklady(row);
                                fc.okresO = okres;
                                fc.dataCzas = DateTime.Now;
                                fc.oper = upr.Login;

                                fc.Dopisz();
                                liczbaRekordow++;
                            }
                            catch (Exception exc) { DopiszBladDoStringBuildera(sbWyjatek, exc); }
                        }
                    }
                    catch (Exception exc) { DopiszBladDoStringBuildera(sbWyjatek, exc); }
                    break;
                case Tabela070XStanKosz:
                    //Kopiowanie XStanKosz
                    try
                    {
                        // Same per-row copy as the other tables, for XStanKosz.
                        XStanKosz.DajWszystkoOkresO(poprzOkr, dsTabela);
                        foreach (DSOtwarciexsd.XStanKoszRow row in dsTabela.XStanKosz.Rows)
                        {
                            try
                            {
                                XStanKosz fc = XStanKosz.DataRow2XStanKosz(row);
                                fc.okresO = okres;
                                fc.dataCzas = DateTime.Now;
                                fc.oper = upr.Login;

                                fc.Dopisz();
                                liczbaRekordow++;
                            }
                            catch (Exception exc) { DopiszBladDoStringBuildera(sbWyjatek, exc); }
                        }
                    }
                    catch (Exception exc) { DopiszBladDoStringBuildera(sbWyjatek, exc); }
                    break;
                case Tabela080XTabVat:
                    //Kopiowanie XTabVat
                    try
                    {
                        // Same per-row copy as the other tables, for XTabVat.
                        XTabVat.DajWszystkoOkresO(poprzOkr, dsTabela);
                        foreach (DSOtwarciexsd.XTabVatRow row in dsTabela.XTabVat.Rows)
                        {
                            try
                            {
                                XTabVat fc = XTabVat.DataRow2XTabVat(row);
                                fc.okresO = okres;
                                fc.dataCzas = DateTime.Now;
                                fc.oper = upr.Login;

                                fc.Dopisz();
                                liczbaRekordow++;
                            }
                            catch (Exception exc) { DopiszBladDoStringBuildera(sbWyjatek, exc); }
                        }
                    }
                    catch (Exception exc) { DopiszBladDoStringBuildera(sbWyjatek, exc); }
                    break;
                case Tabela090FKZrodloDanych:
                    //Kopiowanie FKZrodloDanych
                    try
                    {
                        //Skopiowanie danych bezpośrednio przez funkcję metody typu FKZrodloDanych a zainstalowanej w pliku NFK.dll
                        Assembly nfkModul = Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "NFK.dll");
                        // If the type or method is absent, the null result makes the following
                        // call throw, and the outer catch turns that into an error message.
                        Type typeFKZrodloDanych = nfkModul.GetType("Infra.NFK.FKZrodloDanych");
                        // Invoke is called with a null target, so KopiujDoNowegoOkresu must be a
                        // static method taking the dataset and the two period identifiers.
                        MethodInfo miRejestracjaFKZrodloDanych = typeFKZrodloDanych.GetMethod("KopiujDoNowegoOkresu");

                        //W miRejestracjaFKZrodloDanych.Invoke trzeba podać 3 parametry (!=null)
                        object[] prms = new object[3] { dsTabela, poprzOkr, okres };
                        // The whole count comes from the external method, which also does its own
                        // row copying; the result is unboxed straight to int.
                        liczbaRekordow = (int)miRejestracjaFKZrodloDanych.Invoke(null, prms);
                    }
                    catch (Exception exc) { DopiszBladDoStringBuildera(sbWyjatek, exc); }
                    break;
                case Tabela990Parametry:
                    //Utworzenie Danych instalacyjnych
                    try
                    {
                        // The form recognises -999 and shows that installation data was created
                        // instead of a record count.
                        liczbaRekordow = -999;
                    }
                    catch (Exception exc) { DopiszBladDoStringBuildera(sbWyjatek, exc); }
                    break;
                default:
                    //Zwracanie informacji, że dana tabela jeszcze nie jest obsługiwana
                    DopiszBladDoStringBuildera(sbWyjatek, "Brak tabeli " + nazwa + " w definicjach kopiowania");
                    break;
            }

            // Always assigned, so the caller can test for an empty string rather than null.
            wyjatek = sbWyjatek.ToString();
            return liczbaRekordow;
        }

        /// <summary>
        /// Dopisuje do StringBuildera wpis na temat powstałego błędu w trakcie uruchamiania tabeli.
        /// </summary>
        /// <param name="sbWyjatek">Obiekt StringBuilder, do którego ma być dopisana treść poprzez właściwośc Message wyjątku</param>
        /// <param name="tresc">Treść stworzonego wyjątku jako odzielny obiekt</param>
        private void DopiszBladDoStringBuildera(StringBuilder sbWyjatek, string tresc)
        {
            // A separator line is added only between entries, e.g. errors A and B give A, newline,
            // dashes, newline, B, with nothing before A.
            if (sbWyjatek.Length > 0)
            {
                sbWyjatek.AppendLine();
                sbWyjatek.Append("--------------------------------------------");
                sbWyjatek.AppendLine();
            }
            sbWyjatek.Append(tresc);
        }

        /// <summary>
        /// Dopisuje do StringBuildera wpis wyjątku powstałego w czasie uruchamiania tabeli.
        /// </summary>
        /// <param name="sbWyjatek">Obiekt StringBuilder, do którego ma być dopisana treść poprzez właściwośc Message wyjątku</param>
        /// <param name="exc">Dopisywany wyjątek</param>
        private void DopiszBladDoStringBuildera(StringBuilder sbWyjatek, Exception exc)
        {
            // Only the Message text is kept, so the stack trace and inner exceptions are not
            // passed on to the form.
            DopiszBladDoStringBuildera(sbWyjatek, exc.Message);
        }
    }
}
