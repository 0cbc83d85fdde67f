/*
 * Represents one of a fixed set of tables that are copied between two periods given as integers,
 * and routes each copy to the matching method on the controller. Instances come only from the
 * static Daj... factories, and each passes one table-name constant as both the internal and the
 * display name. KopiujTabele switches on the internal name to pick the controller call and returns
 * the record count that call reports. Identity is by name, so two instances from the same factory
 * are equal and hash alike.
 */
using Narzedzia;

namespace Infra.KP.OkresyObrachunkowe.KlasyUlotne
{
    class FENLANIXTabelaDoKopiowania
    {
        /// <summary>
        /// Each table has a name constant and an ...Opis constant holding the same text. The name
        /// constants must stay compile-time constants because KopiujTabele uses them as switch case
        /// labels.
        /// </summary>
        public const string TabelaXSOWykaz = "XSOWykaz"; 
        public const string TabelaXSOWykazOpis = "XSOWykaz";
        public const string TabelaXSOModel = "XSOModel";
        public const string TabelaXSOModelOpis = "XSOModel";
        public const string TabelaXSODef = "XSODef";
        public const string TabelaXSODefOpis = "XSODef";
        public const string TabelaXSOUser = "XSOUser";
        public const string TabelaXSOUserOpis = "XSOUser";
        /// <summary>
        /// Unlike the other values this one contains spaces, but KopiujTabele still matches it
        /// verbatim like any other name.
        /// </summary>
        public const string TabeleStrukturOrg = "Struktury organizacyjne";
        public const string TabeleStrukturOrgOpis = "Struktury organizacyjne";
        public const string TabelaXParGlob = "XParGlob";
        public const string TabelaXParGlobOpis = "XParGlob";
        public const string TabelaXZaklady = "XZaklady";
        public const string TabelaXZakladyOpis = "XZaklady";
        public const string TabelaXStanKosz = "XStanKosz";
        public const string TabelaXStanKoszOpis = "XStanKosz";
        public const string TabelaXMPK = "XMPK";
        public const string TabelaXMPKOpis = "XMPK";
        public const string TabelaXFirmaCechy = "XFirmaCechy";
        public const string TabelaXFirmaCechyOpis = "XFirmaCechy";
        public const string TabelaXSlowSO = "XSlowSO";
        public const string TabelaXSlowSOOpis = "XSlowSO";
        public const string TabelaKPKUPiCSlowSO = "KPKUPiCSlowSO";
        public const string TabelaKPKUPiCSlowSOOpis = "KPKUPiCSlowSO";
        public const string TabelaKPPodatkiOswiadczRok = "KPPodatkiOswiadczRok";
        public const string TabelaKPPodatkiOswRokOpis = "KPPodatkiOswiadczRok";
        public const string TabelaXSlObiektyDekretacjiKP_VAT = "XSlObiektyDekretacjiKP_VAT";
        public const string TabelaXSlObiektyDekretacjiKP_VATOpis = "XSlObiektyDekretacjiKP_VAT";


        #region Pola

        /// <summary>
        /// Internal name that decides both equality and the branch taken in KopiujTabele.
        /// </summary>
        private string nazwa;
        /// <summary>
        /// Text returned by ToString and used for hashing; every factory sets it to the same string
        /// as nazwa.
        /// </summary>
        private string wyswietlanaNazwa;

        #endregion

        #region Konstruktory
        /// <summary>
        /// Private, so every instance comes from the factory methods below and nazwa is one of the
        /// known constants.
        /// </summary>
        private FENLANIXTabelaDoKopiowania(string nazwa, string wyswietlanaNazwa)
            : base()
        {
            this.nazwa = nazwa;
            this.wyswietlanaNazwa = wyswietlanaNazwa;
        }
        #endregion

        #region Metody

        public string Nazwa
        {
            get { return nazwa;  }
            private set { nazwa = value; }
        }

        public string WyswietlanaNazwa
        {
            get { return wyswietlanaNazwa; }
            private set { wyswietlanaNazwa = value; }
        }

        public override string ToString()
        {
            return wyswietlanaNazwa;
        }

        /// <summary>
        /// Hashes the display name while Equals compares nazwa. The two agree only because each
        /// factory passes the same string for both, so keep them equal in any new factory or equal
        /// instances could hash differently.
        /// </summary>
        public override int GetHashCode()
        {
            return wyswietlanaNazwa.GetHashCode();
        }

        /// <summary>
        /// Equal only to another instance of this class with the same nazwa. String == compares
        /// ordinally and case-sensitively, and null or an object of another type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            FENLANIXTabelaDoKopiowania t2 = obj as FENLANIXTabelaDoKopiowania;
            return t2 != null && t2.nazwa == this.nazwa;
        }

        /// <summary>
        /// Typed overload with the same rule as the object version, without the cast.
        /// </summary>
        public bool Equals(FENLANIXTabelaDoKopiowania tabela)
        {
            return tabela != null && tabela.nazwa == this.nazwa;
        }
        
        /// <summary>
        /// Passes popOkres and okres unchanged to the controller's copy method for this table and
        /// returns that method's count of copied records. cntrl must not be null whenever nazwa has
        /// a case. For example, an instance from DajXMPK calls KopiujTabeleXMPK and returns
        /// whatever count it reports.
        /// </summary>
        public int KopiujTabele(int popOkres, int okres, CntrlKPOkresyObrachunkowe cntrl)
        {
            int iloscSkopiowanychRekordow = 0;
            switch (this.nazwa)
            {
                case TabelaXFirmaCechy:    //XFirmaCechy   
                    iloscSkopiowanychRekordow = cntrl.KopiujTabeleXFirmaCechy(popOkres, okres);
                    break;
                case TabelaXMPK:  //XMPK          
                    iloscSkopiowanychRekordow = cntrl.KopiujTabeleXMPK(popOkres, okres);
                    break;
                case TabelaXParGlob: //XParGlob    
                    iloscSkopiowanychRekordow = cntrl.KopiujTabeleXParGlob(popOkres, okres);
                    break;
                case TabeleStrukturOrg: //Struktury organizacyjne			          
                    iloscSkopiowanychRekordow = cntrl.KopiujTabeleStrukturOrganizacyjnych(popOkres, okres);
                    break;
                case TabelaXStanKosz: //XStanKosz			          
                    iloscSkopiowanychRekordow = cntrl.KopiujTabeleXStanKosz(popOkres, okres);
                    break;
                case TabelaXZaklady: //XZaklady			          
                    iloscSkopiowanychRekordow = cntrl.KopiujTabeleXZaklady(popOkres, okres);
                    break;
                case TabelaXSlowSO:  //XSlowSO             
                    iloscSkopiowanychRekordow = cntrl.KopiujTabeleXSlowSO(popOkres, okres);
                    break;
                case TabelaKPKUPiCSlowSO:      //KPKUPiCSlowSO                    
                    iloscSkopiowanychRekordow = cntrl.KopiujTabeleKPKUPiCSlowSO(popOkres, okres);
                    break;
                case TabelaKPPodatkiOswiadczRok:         //KPPodatkiOswiadczRok    
                    iloscSkopiowanychRekordow = cntrl.KopiujTabeleKPPodatkiOswRok(popOkres, okres);
                    break;
                case TabelaXSlObiektyDekretacjiKP_VAT: //XSlObiektyDekretacjiKP_VAT			          
                    iloscSkopiowanychRekordow = cntrl.KopiujTabeleXSlObiektyDekretacjiKP_VAT(popOkres, okres);
                    break;

                // Names without a case, such as the XSO... constants, never reach the controller
                // and report 0 copied records.
                default:
                    break;
            }
            return iloscSkopiowanychRekordow;
        }
                
        /// <summary>
        /// Each factory builds a fresh instance, so separate calls yield distinct objects that are
        /// still Equal to each other.
        /// </summary>
        public static FENLANIXTabelaDoKopiowania DajKPKUPiCSlowSO()
        {
            return new FENLANIXTabelaDoKopiowania(TabelaKPKUPiCSlowSO, TabelaKPKUPiCSlowSO);
        }

        public static FENLANIXTabelaDoKopiowania DajXSlowSO()
        {
            return new FENLANIXTabelaDoKopiowania(TabelaXSlowSO, TabelaXSlowSO);
        }

        public static FENLANIXTabelaDoKopiowania DajTabeleStrukturOrg()
        {
            return new FENLANIXTabelaDoKopiowania(TabeleStrukturOrg, TabeleStrukturOrg);
        }

        public static FENLANIXTabelaDoKopiowania DajXParGlob()
        {
            return new FENLANIXTabelaDoKopiowania(TabelaXParGlob, TabelaXParGlob);
        }

        public static FENLANIXTabelaDoKopiowania DajXZaklady()
        {
            return new FENLANIXTabelaDoKopiowania(TabelaXZaklady, TabelaXZaklady);
        }

        public static FENLANIXTabelaDoKopiowania DajXStanKosz()
        {
            return new FENLANIXTabelaDoKopiowania(TabelaXStanKosz, TabelaXStanKosz);
        }

        public static FENLANIXTabelaDoKopiowania DajXMPK()
        {
            return new FENLANIXTabelaDoKopiowania(TabelaXMPK, TabelaXMPK);
        }

        public static FENLANIXTabelaDoKopiowania DajXFirmaCechy()
        {
            return new FENLANIXTabelaDoKopiowania(TabelaXFirmaCechy, TabelaXFirmaCechy); 
        }

        public static FENLANIXTabelaDoKopiowania DajKPPodatkiOswiadczRok()
        {
            return new FENLANIXTabelaDoKopiowania(TabelaKPPodatkiOswiadczRok, TabelaKPPodatkiOswiadczRok); 
        }

        /// <summary>
        /// Internal rather than public like the other factories, but built the same way.
        /// </summary>
        internal static FENLANIXTabelaDoKopiowania DajXSlObiektyDekretacjiKP_VAT()
        {
            return new FENLANIXTabelaDoKopiowania(TabelaXSlObiektyDekretacjiKP_VAT, TabelaXSlObiektyDekretacjiKP_VAT); 
        }

        #endregion Metody
    }
}
