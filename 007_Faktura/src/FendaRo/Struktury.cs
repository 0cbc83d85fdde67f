/*
 * Makes sure the database items that newspaper invoicing needs exist: global parameters, three
 * tables, and template categories, types, groups, functions and columns. Each item is created only
 * when a lookup or an "if not exists" check finds it missing, so existing entries keep their
 * stored values and repeated runs add nothing new. SprawdzStruktury loads the database access
 * object into the shared baza field. SprawdzZnacznikiWord queries that field before replacing it,
 * so SprawdzStruktury must run first. Table creation stops at the first failing table and reports
 * it in a message box.
 */
using System;
using System.Linq;
using Infra.Bazy;
using Infra.Bezpieczenstwo;

namespace Faktura.FendaRo
{
    internal class Struktury
    {
        Uprawnienia upr;
        /// <summary>
        /// Null until SprawdzStruktury assigns it; SprawdzZnacznikiWord queries it and then points
        /// it at a second database.
        /// </summary>
        DostepBd baza;

        public Struktury(Uprawnienia pUpr)
        {
            this.upr = pUpr;
        }

        /// <summary>
        /// One FAParGlob instance is reused for all five parameters, and only presentation order,
        /// key, name and value change between checks. The timestamp and login from the first
        /// assignment therefore go into every row added. A parameter whose key already exists is
        /// not updated, so changing a default here does not reach databases that already hold that
        /// key.
        /// </summary>
        public void SprawdzParametryGazet()
        {
            Faktura.FAParGlob par = 
                new Faktura.FAParGlob
                {
                     dataCzas = DateTime.Now,
                     oper = upr.Login,
                     lpPrezentacji = 450,
                     syParam = "GAZETYSYSLOW",
                     naParam = @"Symbol SySlow dla kontrahentów gazet",
                     wartoscParam = "KA"
                };

            // The existence check uses the key (syParam) alone.
            if (!Faktura.FAParGlob.CzyIstnieje(par.syParam))
            {
                par.Dopisz();
            }

            // Presentation order runs from 450 to 454 across the five parameters.
            par.lpPrezentacji = 451;
            par.syParam = "GAZETYREJESTRGOTOWKA";
            par.naParam = "Rejestr sprzedaży gazet za gotówkę";
            par.wartoscParam = "SPG";

            if (!FAParGlob.CzyIstnieje(par.syParam))
            {
                par.Dopisz();
            }

            par.lpPrezentacji = 452;
            par.syParam = "GAZETYREJESTRPRZELEW";
            par.naParam = "Rejestr sprzedaży gazet na przelew";
            par.wartoscParam = "SPP";

            if (!FAParGlob.CzyIstnieje(par.syParam))
            {
                par.Dopisz();
            }

            par.lpPrezentacji = 453;
            par.syParam = "GAZETYCENNIK";
            par.naParam = "Cennik z definicją sprzedaży gazet.";
            par.wartoscParam = "GAZETY";

            if (!FAParGlob.CzyIstnieje(par.syParam))
            {
                par.Dopisz();
            }

            par.lpPrezentacji = 454;
            par.syParam = "GAZETYPOZYCJA";
            par.naParam = "Pozycja na fakturze (z cennika gazet)";
            par.wartoscParam = "Tygodnik Przykładowy";

            if (!FAParGlob.CzyIstnieje(par.syParam))
            {
                par.Dopisz();
            }
        }

        /// <summary>
        /// Each table gets its own connection and transaction, committed on success. On failure the
        /// transaction is rolled back, the connection is closed and the error is shown with the
        /// table name as a prefix. For FAGCeny and FAGNumer the method then returns, so the later
        /// tables are not attempted.
        /// </summary>
        public void SprawdzStruktury()
        {
            baza = upr.DajDostepBd();

            // --------------------   FAGCeny
            string pSQL = @"            
            if not exists
                (select * from dbo.sysobjects where id = object_id('FAGCeny')
                and OBJECTPROPERTY(id, 'IsUserTable') = 1)
                begin
                    create table FAGCeny( 
                        SySlow varchar(3) not null,
                        SyKth varchar(15) not null,
                        RokWydaniaNumeru int not null, 
                        Numer int not null, 
                        Cena decimal(14,5) not null,
                        Oper VARCHAR(10) NOT NULL,
                        DataCzas DATETIME NOT NULL)
                    ALTER TABLE FAGCeny ADD CONSTRAINT FAGCeny_PK PRIMARY KEY CLUSTERED (SySlow, SyKth, RokWydaniaNumeru, Numer)
                end";
            try
            {
                baza.OtworzPolaczenie();
                baza.OtworzTransakcje();
                // The DDL looks in sysobjects for a user table with this name and creates the
                // table and its clustered primary key only when none is found, so a rerun does
                // nothing once the table exists.
                baza.PolBezW(pSQL);
                baza.ZamknijTransakcje(true);
                baza.ZamknijPolaczenie();
            }
            catch (Exception er)
            {
                // Rolls back before closing, so a failed CREATE or ALTER does not leave the table
                // without its primary key.
                baza.ZamknijTransakcje(false);
                baza.ZamknijPolaczenie();
                System.Windows.Forms.MessageBox.Show("FAGCeny:" + er.Message);
                return;
            }

            // --------------------   FAGNumer
            pSQL = @"            
            if not exists
                (select * from dbo.sysobjects where id = object_id('FAGNumer')
                and OBJECTPROPERTY(id, 'IsUserTable') = 1)
                begin
                    create table FAGNumer( 
                        Rok int not null, 
                        Numer int not null, 
                        DataNumeru datetime not null, 
                        Naklad int not null, 
                        AktualnyStan int not null,
                        Oper VARCHAR(10) NOT NULL,
                        DataCzas DATETIME NOT NULL)
                    ALTER TABLE FAGNumer ADD CONSTRAINT FAGNumer_PK PRIMARY KEY CLUSTERED (Rok, Numer)                
                end";
            try
            {
                baza.OtworzPolaczenie();
                baza.OtworzTransakcje();
                // FAGNumer is keyed by year and issue number (Rok, Numer).
                baza.PolBezW(pSQL);
                baza.ZamknijTransakcje(true);
                baza.ZamknijPolaczenie();
            }
            catch (Exception er)
            {
                baza.ZamknijTransakcje(false);
                baza.ZamknijPolaczenie();
                System.Windows.Forms.MessageBox.Show("FAGNumer:" + er.Message);
                return;
            }

            // --------------------   FAGOperac
            pSQL = @"            
            if not exists
                (select * from dbo.sysobjects where id = object_id('FAGOperac')
                and OBJECTPROPERTY(id, 'IsUserTable') = 1)
                begin
                     create table FAGOperac( 
                        Rok int not null, 
                        Numer int not null, 
                        SymbDok varchar(5) not null, 
                        NrDokum int not null, 
                        Ilosc int not null, 
                        Cena decimal(14,5) not null, 
                        SySlow varchar(3) not null,
                        SyKth varchar(15) not null,
                        WystawilSymbol varchar(10) not null, 
                        WystawilNazwa varchar(45) not null, 
                        DataWystaw datetime not null, 
                        DataZwrotu datetime null, 
                        WystawionaFaktura bit not null, 
                        IloscZwrot int not null, 
                        OdbieraWZ varchar(45) not null,
                        Oper VARCHAR(10) NOT NULL,
                        DataCzas DATETIME NOT NULL)
                    ALTER TABLE FAGOperac ADD CONSTRAINT FAGOperac_PK PRIMARY KEY CLUSTERED (Rok, Numer, SymbDok, NrDokum)
                end";
            try
            {
                baza.OtworzPolaczenie();
                baza.OtworzTransakcje();
                // FAGOperac's key extends the issue key (Rok, Numer) with document symbol and
                // number.
                baza.PolBezW(pSQL);
                baza.ZamknijTransakcje(true);
                baza.ZamknijPolaczenie();
            }
            catch (Exception er)
            {
                baza.ZamknijTransakcje(false);
                baza.ZamknijPolaczenie();
                // There is no return here because FAGOperac is the last table.
                System.Windows.Forms.MessageBox.Show("FAGOperac:" + er.Message);
            }
        }
        
        /// <summary>
        /// Reads the connection string from the database loaded by SprawdzStruktury, switches baza
        /// to the database that string names, and creates the template entries there.
        /// </summary>
        public void SprawdzZnacznikiWord()
        {
            // Takes TekstParam from the '10ConStr' row with the latest OkresO.
            string connStr = baza.PolDajStr(@"select top 1 TekstParam from XParGlob where SyParam='10ConStr' order by OkresO desc");
            // From here on baza refers to the database named by that string, not the one obtained
            // from upr.
            baza = FabrykaDostepu.DajDostepBd(connStr);
            // The six Narzedzia classes receive the connection through class-level SetBaza calls
            // before any of their CzyIstnieje or Dopisz calls below.
            Infra.Narzedzia.Kategorie.SetBaza(baza);
            Infra.Narzedzia.Typy.SetBaza(baza);
            Infra.Narzedzia.Grupy.SetBaza(baza);
            Infra.Narzedzia.TypyGrupy.SetBaza(baza);
            Infra.Narzedzia.Funkcje.SetBaza(baza);
            Infra.Narzedzia.Kolumny.SetBaza(baza);
            
            // Entries are added parent first: category, then its type, then the group, the
            // type-group links, the functions and finally the array's columns.
            Infra.Narzedzia.Kategorie katF = new Infra.Narzedzia.Kategorie("FAKTURA", "Dane funkcji fakturowania", 0);
            if (!Infra.Narzedzia.Kategorie.CzyIstnieje("FAKTURA"))
            {
                katF.Dopisz();
            }
            Infra.Narzedzia.Typy typFGAZ = new Infra.Narzedzia.Typy("FAKTURA", "GAZETY", "Dane do modyłu GAZETY", 0);
            if (!Infra.Narzedzia.Typy.CzyIstnieje("FAKTURA", "GAZETY"))
            {
                typFGAZ.Dopisz();
            }
            
            Infra.Narzedzia.Grupy grFGAZWZ = new Infra.Narzedzia.Grupy("WZGAZETY", "Dane o dokumentach WZ dla gazet", 0);
            if (!Infra.Narzedzia.Grupy.CzyIstnieje(grFGAZWZ.grupa))
            {
                grFGAZWZ.Dopisz();
            }
            // The link object is reused and only grupa changes, linking FAKTURA/GAZETY to
            // WZGAZETY, XKTH and XKTHADR in turn.
            Infra.Narzedzia.TypyGrupy typGrFGAZWZ = new Infra.Narzedzia.TypyGrupy("FAKTURA", "GAZETY", "WZGAZETY");
            if (!Infra.Narzedzia.TypyGrupy.CzyIstnieje(typGrFGAZWZ.kategoria, typGrFGAZWZ.typ, typGrFGAZWZ.grupa))
            {
                typGrFGAZWZ.Dopisz();
            }
            typGrFGAZWZ.grupa = "XKTH";
            if (!Infra.Narzedzia.TypyGrupy.CzyIstnieje(typGrFGAZWZ.kategoria, typGrFGAZWZ.typ, typGrFGAZWZ.grupa))
            {
                typGrFGAZWZ.Dopisz();
            }
            typGrFGAZWZ.grupa = "XKTHADR";
            if (!Infra.Narzedzia.TypyGrupy.CzyIstnieje(typGrFGAZWZ.kategoria, typGrFGAZWZ.typ, typGrFGAZWZ.grupa))
            {
                typGrFGAZWZ.Dopisz();
            }
            // One Funkcje object is reused for the five functions of group WZGAZETY; only the code
            // and name change between checks, and the false flags from this constructor carry over
            // to each of them.
            Infra.Narzedzia.Funkcje fgWZDataWys = new Infra.Narzedzia.Funkcje("WZGAZETY", "FGWZDATWYS", "Data wystawienia dokumentu WZ", "", false, false, false, 0);
            if (!Infra.Narzedzia.Funkcje.CzyIstnieje(fgWZDataWys.funkcja))
            {
                fgWZDataWys.Dopisz();
            }
            fgWZDataWys.funkcja = "FGWZNR"; fgWZDataWys.funkcjaNazwa = "Nr dokumentu WZ";
            if (!Infra.Narzedzia.Funkcje.CzyIstnieje(fgWZDataWys.funkcja))
            {
                fgWZDataWys.Dopisz();
            }
            fgWZDataWys.funkcja = "FGWZSPORZ"; fgWZDataWys.funkcjaNazwa = "Sporządził dokument WZ";
            if (!Infra.Narzedzia.Funkcje.CzyIstnieje(fgWZDataWys.funkcja))
            {
                fgWZDataWys.Dopisz();
            }
            fgWZDataWys.funkcja = "FGWZODBIER"; fgWZDataWys.funkcjaNazwa = "Odbiera dokument WZ";
            if (!Infra.Narzedzia.Funkcje.CzyIstnieje(fgWZDataWys.funkcja))
            {
                fgWZDataWys.Dopisz();
            }
            // Tabica w WZ
            fgWZDataWys.funkcja = "FGWZPOZYC"; fgWZDataWys.funkcjaNazwa = "Pozycja dokumentu WZ (tablica)"; fgWZDataWys.tablica = true;
            // tablica becomes true only after the first four functions have been checked, so
            // FGWZPOZYC is the only one added with it set.
            if (!Infra.Narzedzia.Funkcje.CzyIstnieje(fgWZDataWys.funkcja))
            {
                fgWZDataWys.Dopisz();
            }
            // The four columns of FGWZPOZYC are numbered 1 to 4, and each is checked by function
            // code plus column number.
            Infra.Narzedzia.Kolumny fgWZPOZYCLp = new Infra.Narzedzia.Kolumny("FGWZPOZYC", 1, "Lp.");
            if (!Infra.Narzedzia.Kolumny.CzyIstnieje(fgWZPOZYCLp.funkcja, fgWZPOZYCLp.kolumnaNr.Value))
            {
                fgWZPOZYCLp.Dopisz();
            }
            fgWZPOZYCLp = new Infra.Narzedzia.Kolumny("FGWZPOZYC", 2, "Pozycja-tekst");
            if (!Infra.Narzedzia.Kolumny.CzyIstnieje(fgWZPOZYCLp.funkcja, fgWZPOZYCLp.kolumnaNr.Value))
            {
                fgWZPOZYCLp.Dopisz();
            }
            fgWZPOZYCLp = new Infra.Narzedzia.Kolumny("FGWZPOZYC", 3, "J.m.");
            if (!Infra.Narzedzia.Kolumny.CzyIstnieje(fgWZPOZYCLp.funkcja, fgWZPOZYCLp.kolumnaNr.Value))
            {
                fgWZPOZYCLp.Dopisz();
            }
            fgWZPOZYCLp = new Infra.Narzedzia.Kolumny("FGWZPOZYC", 4, "Ilość");
            if (!Infra.Narzedzia.Kolumny.CzyIstnieje(fgWZPOZYCLp.funkcja, fgWZPOZYCLp.kolumnaNr.Value))
            {
                fgWZPOZYCLp.Dopisz();
            }

        }
    }
}
