using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using XOkresy;
namespace Infra.GarmeTor.XKP
{
	/// <summary>
	/// Elements are kept in a SortedList keyed by IDElementKolekcji, so Values always enumerate in
	/// ordinal key order, not insertion order.
	/// </summary>
	public class WywolaniaOkienKolekcjaWyborOsobXKOP : WywolaniaOkienKolekcja
	{
		SortedList<string, IWywolaniaOkienElementKolekcji> sortedlist;
		Hashtable ht;

		public WywolaniaOkienKolekcjaWyborOsobXKOP() : base()
		{
			this.sortedlist = new SortedList<string, IWywolaniaOkienElementKolekcji>();
			this.ht = new Hashtable();
		}
		/// <summary>
		/// Pobranie elementu wskazanego indeksem
		/// </summary>
		/// <param name="idelementkolekcji"></param>
		public override IWywolaniaOkienElementKolekcji this[string idelementkolekcji]
		{
			// An unknown id throws KeyNotFoundException from SortedList rather than returning
			// null; a null id throws ArgumentNullException.
			get { return (IWywolaniaOkienElementKolekcji) sortedlist[idelementkolekcji]; }
		}
		/// <summary>
		/// Dodanie elementu wywołania okna (np. okna otwierającego okno edycji osoby)
		/// </summary>
		/// <param name="elementkolekcji"></param>
		/// <returns></returns>
		public override void Add(IWywolaniaOkienElementKolekcji elementkolekcji)
		{
			// A duplicate IDElementKolekcji throws ArgumentException, so each window id may be
			// registered only once.
			this.sortedlist.Add(elementkolekcji.IDElementKolekcji, elementkolekcji);
		}
		/// <summary>
		/// Liczba elementów wywołania okna (np. okna otwierającego okno edycji osoby)
		/// </summary>
		/// <returns></returns>
		public override Int32 Count
		{
			get { return this.sortedlist.Count; }
		}
		/// <summary>
		/// Enumerator .Values
		/// </summary>
		/// <returns></returns>
		public override IEnumerable<IWywolaniaOkienElementKolekcji> Values
		{
			get { return this.sortedlist.Values as IEnumerable<IWywolaniaOkienElementKolekcji>; }
		}
	}
}
