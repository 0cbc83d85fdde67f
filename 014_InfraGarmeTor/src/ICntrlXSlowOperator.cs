using System;

namespace Infra.GarmeTor
{
	/// <summary>
	/// Sprawdzanie ograniczeń operatorów do słowników (CntrlXSlowOperator), tak jak moduły kadrowe
	/// biorą je z IoC.
	/// </summary>
	public interface ICntrlXSlowOperator
	{
		/// <summary>
		/// Czy <paramref name="oper">operator</paramref> może wykonać <paramref name="dzialanie">działanie</paramref>
		/// na <paramref name="symbol">symbolu</paramref> słownika <paramref name="sySlow"/> (tabela <paramref name="tabela"/>)
		/// według reguł ważnych w dniu <paramref name="dataSprawdzenia"/>.
		/// </summary>
		bool CzyUprawniony(string tabela, string sySlow, string oper, string dzialanie, string symbol, DateTime dataSprawdzenia);
	}
}
