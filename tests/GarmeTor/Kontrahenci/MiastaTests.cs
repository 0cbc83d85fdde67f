/*
 * Checks the town dictionary. Town names are turned into ASCII keys, towns added without a number
 * get the next one, and merging two towns keeps only the target. It also checks that a foreign
 * town's administrative division window saves on OK.
 */
using System;
using System.Windows.Forms;
using Infra.GarmeTor;
using Xunit;

namespace Infra.Tests.GarmeTor.Kontrahenci
{
    /// <summary>Słownik miejscowości: klucz nazwy bez polskich znaków, numeracja nowych miejscowości, łączenie dwóch miejscowości.</summary>
    public class MiastaTests : KontrahenciBaza
    {
        [Fact]
        public void KluczNazwy_BezPolskichZnakowCyfrIOdstepow()
        {
            // Polish letters become plain uppercase letters, and the hyphen, space and digit are
            // dropped: "Łódź-Górna 2" gives "LODZGORNA".
            Assert.Equal("LODZGORNA", XSlMiast.ComputeKeyName("Łódź-Górna 2"));
            Assert.Equal("ZABKIZYRARDOW", XSlMiast.ComputeKeyName("ząbki żyrardów"));
            // A name made only of digits, spaces and a hyphen leaves an empty key.
            Assert.Equal("", XSlMiast.ComputeKeyName("12 - 3"));
        }

        [Fact]
        public void DopisanieBezNumeru_KolejnyNumer_PolaczenieUsuwaStara()
        {
            CntrlXSlMiast c = CntrlXSlMiast.DajUchwyt(upr);
            XSlMiast lodz = new XSlMiast(0, "Łódź", 0, XSlMiast.ComputeKeyName("Łódź"), "PL", "90-001", "", 'M', "JAN", DateTime.Now);
            c.IntDodaj(lodz);
            XSlMiast lodz2 = new XSlMiast(0, "Lodz", 0, XSlMiast.ComputeKeyName("Lodz"), "PL", "90-001", "", 'M', "JAN", DateTime.Now);
            c.IntDodaj(lodz2);
            // Both towns were added with number 0, so each is given the next number in turn.
            Assert.Equal(lodz.nrMiasta + 1, lodz2.nrMiasta);
            // The first town keeps its own spelling even though both names give the same key.
            Assert.Equal("Łódź", c.DajObiekt(lodz.nrMiasta).nMiasta);

            // Merging Lodz into Łódź removes the source and keeps the target.
            Assert.True(c.PolaczMiejscowosci(lodz2, lodz));
            Assert.False(c.CzyIstnieje(lodz2.nrMiasta));
            Assert.True(c.CzyIstnieje(lodz.nrMiasta));
        }

        /// <summary>Miejscowość zagraniczna nie ma województwa: OK w oknie podziału administracyjnego zapisuje ją i zamyka okno.</summary>
        [Fact]
        public void PodzialMiejscowosciZagranicznej_OkZapisuje()
        {
            baza.PolBezW("insert into XPanstwa(SyKraj, NaPL, Aktywne) values ('DE', 'Niemcy', 1)");
            CntrlXSlMiast c = CntrlXSlMiast.DajUchwyt(upr);
            XSlMiast berlin = new XSlMiast(0, "Berlin", 0, XSlMiast.ComputeKeyName("Berlin"), "DE", "", "", 'M', "JAN", DateTime.Now);
            c.IntDodaj(berlin);
            XSlMiast wynik = null;

            // Pressing the accept button confirms the division window, and the call returns the
            // town it saved.
            Uruchom<FrmXSlMiastDM>(okno => ((Button)okno.AcceptButton).PerformClick(), () => wynik = c.UzupelnijPodzialAdministracyjny(berlin, null));

            Assert.Equal("DE", wynik.CountryCode);
            // A town in DE gets no voivodeship comment.
            Assert.Equal("", wynik.komentarzSyWoj);
        }
    }
}
