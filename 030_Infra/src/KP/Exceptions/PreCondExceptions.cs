using System;
using Infra.KP;
using Infra.KP.Bezpieczenstwo;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;

namespace Infra.KP.Exceptions
{
	/// <summary>
	/// Wyj¹tek zg³aszany dla sytuacji, w której prze³¹cznik
	/// "IsKPZATR_NowyUmowa" nie zosta³ zainicjowany w sposób prawid³owy
	/// </summary>
	public class Exception_NieokreslonyObiektUmowy : Exception
	{
		/// <summary>
		/// Its message is always the fixed text KP005.
		/// </summary>
		public Exception_NieokreslonyObiektUmowy()
			: base(Infra.KP.KomunikatyKP.KPZATR.KP005)
		{ }
	}


	/// <summary>
	/// Wyj¹tek zg³aszany dla sytuacji, w której obiekt KPKHP
	/// (W³asnoœci obs³uga zaszeregowania) jest wymagany dla obs³ugi
	/// danych np. przy polu identyfikuj¹cym aktualn¹ umowê zaszeregowania
	/// </summary>
	public class Exception_NieokreslonyObiektKPKHP : Exception
	{
		/// <summary>
		/// Its message is always the fixed text KP007.
		/// </summary>
		public Exception_NieokreslonyObiektKPKHP()
			: base(Infra.KP.KomunikatyKP.KPZATR.KP007)
		{ }
	}
}
