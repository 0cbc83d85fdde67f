using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Tests.Bazy;
using Wydruki.Podstawy;

namespace Infra.Tests.WydrukiInfra
{
    /// <summary>
    /// Wydruk części przez okno Wydruki.dll (FrmWydruk) czytany jak tekst podglądu: firma do nagłówka; ustawienia wydruku
    /// zatwierdzane (OK), tekst podglądu (bez braków tekstów wydruku, "BŁĄD") zapisany, okno zamknięte.
    /// </summary>
    public static class PodgladWydruku
    {
        /// <summary>Klasy Wydruki.dll przygotowane i firma okresu firmy (gdy jej nie ma); język i wydruki są w schematach modułów.</summary>
        public static void Przygotuj(SqliteDostepBd baza, Uprawnienia upr)
        {
            BazaTestowa.Przygotuj(typeof(XWydrukiWykJez).Assembly, upr);
            int okres = Infra.GarmeTor.CntrlXOkresy.okresFirmy.okresO;
            if (baza.PolDajInt("select count(*) from XFirmaCechy where OkresO=@0 and SySlow='XFC' and Aktywny=1", okres, System.Data.DbType.Int16, 2) == 0)
                baza.PolBezW("insert into XFirmaCechy(OkresO, SySlow, SyPodm, SyKraj, NaSkrFirmy, NaFirmy1, NaFirmy2, NaFirmy3, NaFirmy4, IdPocztaMiejsc, KodPoczt, IdMiejscowosc, Ulica, NrDomu, NrLokalu, NIP, Aktywny)"
                    + " values (@0, 'XFC', 'F1', 'PL', 'ALFA', 'Alfa sp. z o.o.', '', '', '', 0, '00-950', 0, 'Polna', '7', '', '5250000000', 1)", okres, System.Data.DbType.Int16, 2);
        }

        /// <summary>
        /// Od teraz: ustawienia wydruku zatwierdzane, gdy lista języków wybrała polski; podgląd czytany, gdy ma dokument.
        /// Zwraca tekst podglądu (null, gdy się nie pokazał) albo rzuca błąd z obsługi okien; dokument podglądu dostaje
        /// jeszcze przed zamknięciem okna.
        /// </summary>
        public static Func<string> Tekst(Action<C1.C1Preview.C1PrintDocument> dokument = null)
        {
            string tekst = null;
            Exception blad = null;
            int tyki = 0;
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                Form okno = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                try
                {
                    if (okno != null && okno.GetType().Name == "FrmWyborUstawien" && "PL".Equals(Pole<InfraCombo>(okno, "cmbJezyk").SelectedValue))
                        Pole<Button>(okno, "btnOK").PerformClick();
                    else if (okno != null && okno.GetType().Name == "FrmWydruk" && Pole<C1.Win.C1Preview.C1PrintPreviewControl>(okno, "pprPreview").Document != null)
                    {
                        zegar.Stop();
                        string plik = Path.GetTempFileName();
                        var podglad = (C1.C1Preview.C1PrintDocument)Pole<C1.Win.C1Preview.C1PrintPreviewControl>(okno, "pprPreview").Document;
                        podglad.ExportText(plik);
                        tekst = File.ReadAllText(plik);
                        File.Delete(plik);
                        dokument?.Invoke(podglad);
                        okno.Close();
                    }
                    else if (++tyki > 400)
                        throw new TimeoutException("Brak podglądu wydruku: " + (okno == null ? "brak okna" : okno.GetType().Name));
                }
                catch (Exception ex)
                {
                    zegar.Stop();
                    blad = ex;
                    okno?.Close();
                }
            };
            zegar.Start();
            return () =>
            {
                zegar.Dispose();
                if (blad != null)
                    throw new InvalidOperationException("Wydruk: " + blad.Message, blad);
                Xunit.Assert.DoesNotContain("BŁĄD", tekst ?? "");
                return tekst;
            };
        }

        private static T Pole<T>(object obiekt, string nazwa)
        {
            return (T)obiekt.GetType().GetField(nazwa, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(obiekt);
        }
    }
}
