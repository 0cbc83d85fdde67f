using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infra.GarmeTor.XKP;
using Infra.KP.Alerty;
using Infra.KP.Techniczne;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Funkcje techniczne kadr (CntrlTechniczne) i raport błędów danych kadrowych (CntrlKPKUPICKontrola) z grupy menu
    /// "przetwarzanie seryjne i techniczne", jak uruchamia je Infra.exe.
    /// </summary>
    public class KPTechniczneTests : KPBaza
    {
        public KPTechniczneTests() : base("HR-ADMIN-LOG", "KP-ADMIN-ALERT")
        {
        }

        /// <summary>Funkcja menu; okno T, które pokazuje, daje swój tytuł i jest zamykane.</summary>
        private string TytulOkna<T>(Type klasa, string metoda) where T : Form
        {
            string tytul = null;
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                T okno = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (okno == null)
                    return;
                zegar.Stop();
                tytul = okno.Text;
                okno.Close();
            };
            zegar.Start();
            object uchwyt = klasa.GetMethod("DajUchwyt").Invoke(null, new object[] { upr });
            klasa.GetMethod(metoda, new Type[0]).Invoke(uchwyt, new object[0]);
            zegar.Dispose();
            return tytul;
        }

        [Fact]
        public void OknaTechniczne_ZMenu()
        {
            Assert.Equal("TECHNICZNE - TEST", TytulOkna<FrmTestGrid>(typeof(CntrlTechniczne), "TestGrid"));
            Assert.Equal("Raport operacji wykonanych dla wybranych osób", TytulOkna<FrmRaportOperacjiDlaOsob>(typeof(CntrlTechniczne), "KPRaportOperacjiWykonanychDlaOsob"));
        }

        [Fact]
        public void RaportOperacji_BezUprawnieniaLOG_Odmawia()
        {
            Infra.Bezpieczenstwo.Uprawnienia bezLog = Infra.Tests.Bazy.BazaTestowa.Zaloguj(baza, "ADAM", "KP-ADMIN-ALERT");
            CntrlTechniczne.DajUchwyt(bezLog).KPRaportOperacjiWykonanychDlaOsob();
            Assert.Single(komunikaty);
        }

        [Fact]
        public void GC_ZMenu_ZwalniaNieosiagalneObiekty()
        {
            WeakReference slaby = Nieosiagalny();
            CntrlTechniczne.DajUchwyt(upr).GCCollect();
            Assert.False(slaby.IsAlive);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static WeakReference Nieosiagalny()
        {
            return new WeakReference(new byte[100000]);
        }

        [Fact]
        public void WeryfikacjaDanychKadrowych_UmowaBezKalendarzaIEtatu()
        {
            baza.PolBezW("insert into XKOP(SySlow, NrEwid, Nazwisko, Imie1, Imie2) values ('XKP', 7, 'Kowalski', 'Jan', '')");
            baza.PolBezW("insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, PodstDodat, KodUmowy, DataUmowyOd, StatusZatrudn) values ('1', 7, 'U1', 'P', 'UP', '2023-01-01', 'P')");
            baza.PolBezW("insert into KPKHP(NrEwid, TypUmowy, NrUmowy, DataZmiany, TypZmiany, KodUmowy, Komorka, Zaklad, StanowPr, SysWynagr, MiejscePracy, Kalendarz, Etat) values (7, '1', 'U1', '2023-01-01', 'U', 'UP', 'K01', '', '', '', '', 0, '')");
            CntrlKPKUPICKontrola kontrola = CntrlKPKUPICKontrola.DajUchwyt(upr);

            // Przebieg funkcji menu "Raport błędów" poniżej okna: wyczyszczenie zapisów (update i delete w jednym wsadzie), kontrola wszystkich osób.
            Assert.True(kontrola.KPKUPIC_Kontrola(true));

            // Umowa bez zakładu, stanowiska, systemu płacy, kalendarza i etatu: dwa błędy umowy o pracę.
            string[] bledy = baza.PolDajDT_DA("select NrProcedury, Komentarz256 from KPKUPiCKontrola where NrEwid = 7 order by NrProcedury")
                .Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1]).ToArray();
            Assert.Equal(new[] { "1:Niekompletne dane w umowie", "2:Brak wskazania kalendarza lub etatu w umowie o pracę" }, bledy.Take(2));
        }
    }
}
