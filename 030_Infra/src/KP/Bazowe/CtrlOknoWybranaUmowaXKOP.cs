/*
 * Base for controllers of a window that works on a person chosen from a contract: the constructor
 * pulls the person-selection context, the chosen person and that person's XKOP object from the
 * contextual controller once, and the properties hand them back out. Derived classes supply
 * loading, remembering and saving of the data through the abstract methods, and read the database
 * through the static field set by SetBaza.
 */
using Infra.GarmeTor.XKP;
using Infra.Bazy;
using Infra.KP.Dziedzinowa;
using Infra.Standardy;
using Infra.Formy;

namespace Infra.KP.Bazowe
{
    [InitDb]
    public abstract class CtrlOknoWybranaUmowaXKOP : ICtrlOknoWybranaUmowaXKOP, ICtrlOknoWybranaOsobaXKOP
    {
        #region --------------------------------------------------------------------- Pola
		/// <summary>
		/// Static, so one connection object is shared by every instance of every derived class; it
		/// stays unset until SetBaza is called.
		/// </summary>
		protected static DostepBd baza;

        private ICtrlKontekstowaXKOP ctrlkontekstowa;
		
        protected IWyborOsobKontekst wyborosobKontekst;
		
		protected WybranaOsobaXKOP wybranaosobaXKOP;
		
		protected XKOP referencjaXKOP; // zoptymalizowany dostep do obiektu XKOP wybranej osoby

		protected KPKUPiC referencjaKPKUPiC; // zoptymalizowany dostep do obiektu KPKUPiC osoby wybranej z umowy
        #endregion



		#region --------------------------------------------------- Metody abstrakcyjne 
		/// <summary>
		/// Each abstract operation returns a bool flag to its caller, whose meaning is fixed by the
		/// derived class.
		/// </summary>
		public abstract bool WczytanieDanychDoUmowyDataSet();
		public abstract bool ZapamietanieDanychDataSet();
		public abstract bool ZapisanieDanychDoBazy();
		public abstract bool WczytanieDanychWybranejOsobyDataSet();
		public abstract void AktualizujDaneKPKUPiC(KPKUPiC kpkupic);
		#endregion
	

		#region --------------------------------------------------- Metody static
		/// <summary>
		/// Replaces the shared connection for all existing and future instances at once.
		/// </summary>
		public static void SetBaza(DostepBd baza1) {
			baza = baza1;
		}
		#endregion


		#region --------------------------------------------------------- Konstruktory
		/// <summary>
		/// Order matters: the selected person must be read from the context before its ObiektXKOP
		/// is taken, so the argument must not be null and must already expose a chosen person.
		/// </summary>
		public
		CtrlOknoWybranaUmowaXKOP(ICtrlKontekstowaXKOP ref_ctrlkontekstowa) {
			ctrlkontekstowa = ref_ctrlkontekstowa;
			wyborosobKontekst = ctrlkontekstowa.WyborOsobKontekst;
			wybranaosobaXKOP = ctrlkontekstowa.WybranaOsoba;
			// Read once here, so the field keeps the object exposed at construction even if the
			// person's object is later swapped.
			referencjaXKOP = wybranaosobaXKOP.ObiektXKOP;
		}
		#endregion


        #region --------------------------------------------- Implementacja ICtrlOknoWyborOsoby
        public ICtrlKontekstowaXKOP CtrlKontekstowa
        {
            get { return ctrlkontekstowa; }
        }
		#endregion
        

        #region -------------------------------------------------- Implementacja ICtrlOknoWybranaOsobaXKOP
        public IWyborOsobKontekst WyborOsobKontekst {
			get { return wyborosobKontekst; }
		}

		/// <summary>
		/// Holds no state of its own; both get and set go straight through to the selection
		/// context.
		/// </summary>
		public IWywolaniaOkienKolekcja WywolaniaOkienWyborOsob {
			get { return wyborosobKontekst.WywolaniaOkienWyborOsob; }
			set { wyborosobKontekst.WywolaniaOkienWyborOsob = value; }
		}
		
		public IWybranaOsobaXKOP WybranaOsoba {
			get { return wybranaosobaXKOP; }
		}
		
		public XKOP ReferencjaXKOP {
			get { return referencjaXKOP; }
		}

		public KPKUPiC ReferencjaKPKUPiC {
			get { return referencjaKPKUPiC; }
		}
		#endregion
    }
}
