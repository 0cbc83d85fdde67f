/*
 * Shows one year's absence-limit state in read-only fields: current entitlement (days and n/ż),
 * carried-over days, used, and remaining. OdswiezInformacjeOLimicie fetches the state through the
 * ICntrlAbsencje service resolved from IoC, and UstawKPLimitAbsStan writes it into the fields.
 * UstawPusteKPLimitAbsStan blanks the display. All three paths store the state they show in
 * refKPLimitAbsStan, and each later call replaces it.
 */
using System;
using System.Windows.Forms;

using Infra.Standardy;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.Kadry.KPEKP.Logika;
using Infra.KP.Kadry.KPZATR;
using Infra.Testy;

namespace Infra.KP.Komponent.KPZATR
{
    public partial class KPLimitAbsStanGroupBox : UserControl
    {
        /// <summary>
        /// The state last shown. The constructor creates one so that Zerowanie_LimitAbsStan always
        /// has an object to write into, even before any fetch.
        /// </summary>
        KPLimitAbsStan2 refKPLimitAbsStan;

        /// <summary>
        /// Nulls the three nullable parts so UstawKPLimitAbsStan takes its blanking branches.
        /// LimitWykorzystany gets a new object rather than null because UstawKPLimitAbsStan reads
        /// it with no null check.
        /// </summary>
        private void Zerowanie_LimitAbsStan()
        {
            this.refKPLimitAbsStan.LimitPrzyslugujacy = null;
            this.refKPLimitAbsStan.LimitPozostaly = null;
            this.refKPLimitAbsStan.LimitWykorzystanyWE = null;
            this.refKPLimitAbsStan.LimitWykorzystany = new KPLimitAbsencji();
        }

        public KPLimitAbsStanGroupBox()
        {
            refKPLimitAbsStan = new KPLimitAbsStan2();
            InitializeComponent();

            // Set in code after InitializeComponent. Unlike the other day fields, the designer
            // gives this field no "0.000" custom format.
            this.biezdniNumeric._InfraFormat = Formy.InfraNumericEdit.InfraNumericFormatEnum.Dni_Dzienny_Liczba;
        }

        /// <summary>
        /// Returns the state it displayed. After a failed fetch, that is the previous object with
        /// its parts zeroed.
        /// </summary>
        public KPLimitAbsStan2 OdswiezInformacjeOLimicie(int nrewid, string typumowy, string typumowyoprace, string kodskl, int rok, CtrlKPZATR_LIMITYABS refctrl)
        {
            try
            {
                ICntrlAbsencje iAbs = IoC.DajObiekt<ICntrlAbsencje>();
                // The field is replaced only when this call succeeds; on an exception the previous
                // object stays and is zeroed below.
                this.refKPLimitAbsStan = iAbs.KPEKP_ABS_STAN(rok, kodskl, nrewid, typumowyoprace);
            }
            catch (GarmeTor.XKP.Exceptions.Exception_NieokreslonaTablicaLimitowROK xe)
            {
                // A missing limit table for the year gets only its own message.
                OknaDialogowe.AsteriskSzablon(xe.Message);
                Zerowanie_LimitAbsStan();
            }
            catch (Exception xe)
            {
                OknaDialogowe.AsteriskSzablon(xe.Message);
                // Other errors show the exception text and then a second, general message about
                // the operation.
                OknaDialogowe.AsteriskSzablon(GarmeTor.XKP.KomunikatyGARMETOR.XKP.XKP030("WZNACZENIE STANU LIMITÓW ABSENCJI W WYBRANYM ROKU"));
                Zerowanie_LimitAbsStan();
            }

            // Reached on both the success and error paths, so the fields always match the returned
            // state.
            UstawKPLimitAbsStan(this.refKPLimitAbsStan);
            return this.refKPLimitAbsStan;
        }

        public void UstawKPLimitAbsStan(KPLimitAbsStan2 kplimitabsstan)
        {
            // Any exception is swallowed, so fields after the failing line keep their earlier
            // values.
            try
            {
                // Reset first because the title may have " + ekwiwalent" appended below; without
                // the reset, repeated calls would stack the suffix.
                this.groupWykorzystano.Text = "wykorzystano";
                this.refKPLimitAbsStan = kplimitabsstan;

                if (this.refKPLimitAbsStan.LimitPrzyslugujacy != null)
                {
                    this.biezdniNumeric.Value = this.refKPLimitAbsStan.LimitPrzyslugujacy.Value.PrzysDni;
                    this.bieznzNumeric.Value = this.refKPLimitAbsStan.LimitPrzyslugujacy.Value.PrzysTel;
                    this.zalegdniNumeric.Value = this.refKPLimitAbsStan.LimitPrzyslugujacy.Value.BODni;
                }
                else
                {
                    this.biezdniNumeric.ValueIsDbNull = true;
                    this.bieznzNumeric.ValueIsDbNull = true;
                    this.zalegdniNumeric.ValueIsDbNull = true;
                }

                this.wykorzdniNumeric.Value = this.refKPLimitAbsStan.LimitWykorzystany.LimitDni;
                this.wykorzGodzWym._Wartosc = this.refKPLimitAbsStan.LimitWykorzystany.LimitGodzin.InfraSqlHM;
                this.wykorznzNumeric.Value = this.refKPLimitAbsStan.LimitWykorzystany.LimitDniNZ;

                if (this.refKPLimitAbsStan.LimitWykorzystanyWE != null)
                {
                    // Equivalent usage is added to days and hours, for example 10 used plus 2
                    // equivalent shows 12. The n/ż value is not adjusted.
                    this.wykorzdniNumeric.Value = this.refKPLimitAbsStan.LimitWykorzystany.LimitDni + this.refKPLimitAbsStan.LimitWykorzystanyWE.Value.LimitDni;
                    this.wykorzGodzWym._Wartosc = (this.refKPLimitAbsStan.LimitWykorzystany.LimitGodzin + this.refKPLimitAbsStan.LimitWykorzystanyWE.Value.LimitGodzin).InfraSqlHM;
                    this.groupWykorzystano.Text += " + ekwiwalent";
                }

                if (this.refKPLimitAbsStan.LimitPozostaly != null)
                {
                    this.pozostdniNumeric.Value = this.refKPLimitAbsStan.LimitPozostaly.Value.LimitDni;
                    this.pozostGodzWym._Wartosc = this.refKPLimitAbsStan.LimitPozostaly.Value.LimitGodzin.InfraSqlHM;
                    this.pozostnzNumeric.Value = this.refKPLimitAbsStan.LimitPozostaly.Value.LimitDniNZ;

                    if (this.refKPLimitAbsStan.LimitWykorzystanyWE != null)
                    {
                        // Equivalent usage is taken off the remainder, for example 5 remaining
                        // minus 2 shows 3.
                        this.pozostdniNumeric.Value = this.refKPLimitAbsStan.LimitPozostaly.Value.LimitDni - this.refKPLimitAbsStan.LimitWykorzystanyWE.Value.LimitDni;
                        this.pozostGodzWym._Wartosc = (this.refKPLimitAbsStan.LimitPozostaly.Value.LimitGodzin - this.refKPLimitAbsStan.LimitWykorzystanyWE.Value.LimitGodzin).InfraSqlHM;

                        // When the adjusted hours come to zero, all three remaining fields are
                        // blanked. This only happens when an equivalent is present.
                        if (this.pozostGodzWym._Wartosc == 0)
                        {
                            this.pozostdniNumeric.ValueIsDbNull = true;
                            this.pozostGodzWym._Wartosc = null;
                            this.pozostnzNumeric.ValueIsDbNull = true;
                        }
                    }
                }
                else
                {
                    this.pozostdniNumeric.ValueIsDbNull = true;
                    this.pozostGodzWym._Wartosc = null;
                    this.pozostnzNumeric.ValueIsDbNull = true;
                }

                // Clears error marks left over from values shown earlier.
                this.biezdniNumeric._ClearErrors();
                this.bieznzNumeric._ClearErrors();
                this.zalegdniNumeric._ClearErrors();
                this.wykorzdniNumeric._ClearErrors();
                this.wykorznzNumeric._ClearErrors();
                this.wykorzGodzWym._ClearErrors();
                this.pozostdniNumeric._ClearErrors();
                this.pozostnzNumeric._ClearErrors();
                this.pozostGodzWym._ClearErrors();

            }
            catch
            {
            }
        }

        /// <summary>
        /// Zeroes the stored state and shows it, leaving every field blank except the used values,
        /// which read from the fresh empty limit object.
        /// </summary>
        public void UstawPusteKPLimitAbsStan()
        {
            this.Zerowanie_LimitAbsStan();
            this.UstawKPLimitAbsStan(this.refKPLimitAbsStan);
        }
    }
}
