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
    /// Wydruk części przez okno Wydruki.dll (FrmWydruk) czytany jak tekst podglądu: tabele wydruków, język polski,
    /// firma do nagłówka i wydruk w rejestrze; ustawienia wydruku zatwierdzane (OK), tekst podglądu zapisany, okno zamknięte.
    /// </summary>
    public static class PodgladWydruku
    {
        /// <summary>Tabele wydruków (010) w bazie (gdy ich nie ma), klasy Wydruki.dll przygotowane, język PL, firma okresu firmy (gdy jej nie ma) i wydruk w rejestrze.</summary>
        public static void Przygotuj(SqliteDostepBd baza, Uprawnienia upr, string modul, string symbol, string tytul)
        {
            if (baza.PolDajInt("select count(*) from sysobjects where name='XWydrukiWykJez'") == 0)
                baza.WykonajSkrypt(Path.Combine(BazaTestowa.Repo, "010_Wydruki/schema.sql"));
            BazaTestowa.Przygotuj(typeof(XWydrukiWykJez).Assembly, upr);
            if (baza.PolDajInt("select count(*) from XJezyki where SyJezyka='PL'") == 0)
                baza.PolBezW("insert into XJezyki(SyJezyka, Nazwa) values ('PL', 'polski')");
            int okres = Infra.GarmeTor.CntrlXOkresy.okresFirmy.okresO;
            if (baza.PolDajInt("select count(*) from XFirmaCechy where OkresO=@0 and SySlow='XFC' and Aktywny=1", okres, System.Data.DbType.Int16, 2) == 0)
                baza.PolBezW("insert into XFirmaCechy(OkresO, SySlow, SyPodm, SyKraj, NaSkrFirmy, NaFirmy1, NaFirmy2, NaFirmy3, NaFirmy4, IdPocztaMiejsc, KodPoczt, IdMiejscowosc, Ulica, NrDomu, NrLokalu, NIP, Aktywny)"
                    + " values (@0, 'XFC', 'F1', 'PL', 'ALFA', 'Alfa sp. z o.o.', '', '', '', 0, '00-950', 0, 'Polna', '7', '', '5250000000', 1)", okres, System.Data.DbType.Int16, 2);
            new XWydrukiWykJez("PL", modul, symbol, "1.0", tytul, "", "", "", tytul, false, true, "", "", "", "", "", "JAN", DateTime.Now, "JAN", DateTime.Now).Dopisz();
        }

        /// <summary>
        /// Od teraz: ustawienia wydruku zatwierdzane, gdy lista języków wybrała polski; podgląd czytany, gdy ma dokument.
        /// Zwraca tekst podglądu (null, gdy się nie pokazał) albo rzuca błąd z obsługi okien.
        /// </summary>
        public static Func<string> Tekst()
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
                        ((C1.C1Preview.C1PrintDocument)Pole<C1.Win.C1Preview.C1PrintPreviewControl>(okno, "pprPreview").Document).ExportText(plik);
                        tekst = File.ReadAllText(plik);
                        File.Delete(plik);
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
                return tekst;
            };
        }

        private static T Pole<T>(object obiekt, string nazwa)
        {
            return (T)obiekt.GetType().GetField(nazwa, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(obiekt);
        }
    }
}
