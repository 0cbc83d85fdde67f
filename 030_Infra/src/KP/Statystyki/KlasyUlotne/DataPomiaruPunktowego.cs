using System;

namespace Infra.KP.Statystyki.KlasyUlotne
{
	/// <summary>
	/// Punkt pomiarowy statystyki punktowej: data pomiaru, z oznaczeniem początku i końca okresu.
	/// Punkty są równe, gdy mają tę samą datę, i porządkują się według daty.
	/// </summary>
	public class DataPomiaruPunktowego : IComparable<DataPomiaruPunktowego>
	{
		private DateTime data;

		public DataPomiaruPunktowego()
		{
		}

		public DataPomiaruPunktowego(DateTime data)
		{
			Data = data;
		}

		public DateTime Data
		{
			get { return data; }
			set { data = value.Date; }
		}

		public bool PoczatekOkresu { get; set; }

		public bool KoniecOkresu { get; set; }

		/// <summary>Tekst punktu na liście punktów pomiarowych.</summary>
		public string Opis
		{
			get
			{
				string opis = data.ToShortDateString();
				if (PoczatekOkresu)
					opis += " (początek okresu)";
				else if (KoniecOkresu)
					opis += " (koniec okresu)";
				return opis;
			}
		}

		public int CompareTo(DataPomiaruPunktowego other)
		{
			return other == null ? 1 : data.CompareTo(other.data);
		}

		public override bool Equals(object obj)
		{
			DataPomiaruPunktowego other = obj as DataPomiaruPunktowego;
			return other != null && other.data == data;
		}

		public override int GetHashCode()
		{
			return data.GetHashCode();
		}
	}
}
