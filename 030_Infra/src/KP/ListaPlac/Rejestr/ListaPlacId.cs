/*
 * Identifies a list by OkresO, RejestrLP, RokObrach, McObrach and NrListy, which are copied one by
 * one from a KPWyplatyRejestr row or set directly. Equality compares all five fields, so instances
 * can act as dictionary or set keys, and ToString formats them as a readable code.
 */
using System;
using Infra.KP.Dziedzinowa;
using Infra.Typy;

namespace Infra.KP.ListaPlac.Rejestr {
	public class ListaPlacId {
		public int OkresO { get; set; }
		public char RejestrLP { get; set; }
		public int RokObrach { get; set; }
		public int McObrach { get; set; }
		public int NrListy { get; set; }

		/// <summary>
		/// A new RokMiesiac is built from RokObrach and McObrach on every read.
		/// </summary>
		public RokMiesiac RokMcObrach { get { return new RokMiesiac(RokObrach, McObrach); } }

		public ListaPlacId() {
		}

		public ListaPlacId(KPWyplatyRejestr lista) {
			this.OkresO = lista.okresO.Value;
			this.RejestrLP = lista.rejestrLP.Value;
			this.RokObrach = lista.rokObrach.Value;
			this.McObrach = lista.mcObrach.Value;
			this.NrListy = lista.nrListy.Value;
		}

		public override bool Equals(object obj) {
			if(obj != null) {
				ListaPlacId id = obj as ListaPlacId;
				if(id != null) {
					if(id.OkresO == this.OkresO &&
						id.RejestrLP == this.RejestrLP &&
						id.RokObrach == this.RokObrach &&
						id.McObrach == this.McObrach &&
						id.NrListy == this.NrListy)
						return true;
				}
			}
			return false;

		}

		public override int GetHashCode() {
			// The field hashes are summed, so equal ids get equal hashes as Equals requires;
			// different ids can still share a sum.
			return OkresO.GetHashCode() + RejestrLP.GetHashCode() + RokObrach.GetHashCode() + McObrach.GetHashCode() + NrListy.GetHashCode();
		}


		/// <summary>
		/// OkresO is left out of the text, and the register letter is upper-cased; for example 'a',
		/// 123, 5, 12 gives A/0123/05/0012.
		/// </summary>
		public override string ToString() {
			return String.Format("{0}/{1:0000}/{2:00}/{3:0000}",
				Char.ToUpper(RejestrLP),
				RokObrach,
				McObrach,
				NrListy);
				
		}




	}
}
