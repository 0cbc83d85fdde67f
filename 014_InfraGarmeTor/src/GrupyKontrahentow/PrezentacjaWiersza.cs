/*
 * Holds per-row display state: a nullable expanded flag and a colour.
 */
using System.Drawing;

namespace Infra.GarmeTor.GrupyKontrahentow {

	public class PrezentacjaWiersza {
		public bool? Rozwiniete { get; set; }
		public Color Kolor { get; set; }
	}
}
