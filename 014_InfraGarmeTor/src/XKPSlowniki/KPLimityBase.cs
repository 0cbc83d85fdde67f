/*
 * Base for limit records keyed by table number, change date and row number, holding the row data
 * that subclasses store. Every operation here only shows the same message template and returns
 * false until a subclass overrides it.
 */
using System;

using Infra.GarmeTor.XKP.Pomocnicze;

using Infra.Formy;
using Infra.Bazy;
using Infra.Standardy;
using Infra.GarmeTor.XKP;


namespace Infra.GarmeTor.XKPSlowniki
{
	public abstract class KPLimityBase : KlasaDziedzinowa
	{
		/// <summary>
		/// Dane Pola
		/// </summary>
		public int nrTablicyKP;
		public DateTime dataZmiany = Convert.ToDateTime("1-1-1753");
		public int lp;
		public bool czyPrzedzial;
		public string kateg = "";
		public decimal stopa;
		public DateTime dataCzas = Convert.ToDateTime("1-1-1753");
		public string oper = "";

		protected KPLimityBase() { }

		/// <summary>
		/// A subclass that does not override one of these methods gives false to the caller, after
		/// the message is shown.
		/// </summary>
		public virtual bool DopiszLimit()
		{
			OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP005);
			return false;
		}
		public virtual bool DopiszProgres()
		{
			OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP005);
			return false;
		}
		public virtual bool Modyfikuj()
		{
			OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP005);
			return false;
		}
		public virtual bool Usun()
		{
			OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP005);
			return false;
		}
		public virtual bool CzyIstniejeZapis(int nrTablicyKP, DateTime dataZmiany, int lp)
		{
			OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP005);
			return false;
		}
	}
}
