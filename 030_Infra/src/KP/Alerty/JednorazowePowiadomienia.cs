/*
 * Shows an information message once per operator login. Alert passes the current login and a fixed
 * parameter code to PokazInformacjeDlaOperatora. That method looks up a UtilParams record keyed by
 * the login and the code. When the record is missing or holds a false-like value, it shows a
 * message box and then stores "T". upr must be set through SetUprawnienia, the constructor or
 * DajUchwyt before Alert runs.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Bazy;
using Infra.Matryce;
using Infra.Formy;
using Infra.Automaty;

namespace Infra.KP.Alerty
{
    [Infra.Formy.InitDb]
    [Infra.Formy.InitUpr]
    [InfraAlert]
    public class JednorazowePowiadomienia
    {
        static Uprawnienia upr;
        static DostepBd baza;
        const string KodParamCzyWykonano_NowaFunkcjaEksportSUZ = "INF_KEDU_5_3";
        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }
        public static JednorazowePowiadomienia DajUchwyt(Uprawnienia upr)
        {
            return new JednorazowePowiadomienia(upr);
        }

        public JednorazowePowiadomienia(Uprawnienia upr)
        {
            JednorazowePowiadomienia.upr = upr;
        }

        public static void Alert()
        {
            PokazInformacjeDlaOperatora(upr.Login, KodParamCzyWykonano_NowaFunkcjaEksportSUZ, "Moduł Kadry-Płace", "Ta wersja zawiera zmianę formularzy ZUS ZUA i ZZA - dodano obsługę nowych pól \"Zawód wykonywany\"");            
        }

        static void PokazInformacjeDlaOperatora(string login, string kodParamInformacji, string tytulInformacji, string tresc)
        {
            UtilParams paramInformacjaJuzWypisana = UtilParams.DajObiekt(login, kodParamInformacji);
            // A null record, an empty value, or F, FALSE or N in any case counts as not shown yet.
            if (paramInformacjaJuzWypisana == null
                || string.IsNullOrEmpty(paramInformacjaJuzWypisana.wartosc)
                || paramInformacjaJuzWypisana.wartosc.ToUpper() == "F"
                || paramInformacjaJuzWypisana.wartosc.ToUpper() == "FALSE"
                || paramInformacjaJuzWypisana.wartosc.ToUpper() == "N"
                )
            {
                // MessageBox.Show blocks, so the record is written only after the user closes the
                // box. If saving fails, the message appears again next time.
                MessageBox.Show(tresc, tytulInformacji, MessageBoxButtons.OK,MessageBoxIcon.Information);
                if (paramInformacjaJuzWypisana == null)
                {
                    // The login fills both the parameter owner and the operator field.
                    paramInformacjaJuzWypisana = new UtilParams(login, kodParamInformacji, "T", login, DateTime.Now);
                    paramInformacjaJuzWypisana.Dopisz();
                }
                else
                {
                    paramInformacjaJuzWypisana.wartosc = "T";
                    paramInformacjaJuzWypisana.Modyfikuj();
                }
            }
        }
    }
}
