using Infra.Bezpieczenstwo;

namespace Infra.KP.Bezpieczenstwo
{
	/// <summary>
	/// Rejestr identyfikatorów operacji i funkcji systemu 
	/// </summary>
	public static class KPUprawnienia
	{
		/// <summary>
		/// Sprawdzenie, czy operator ma uprawnienia do zmiany zatrudnienia 
		/// na innym stanowisku kadrowym (lub zmiany stanowiska).
		/// </summary>
		/// <param name="uprawnoper">Obiekt zawieraj¹cy przypisane uprawnienia operatora.</param>
		/// <returns>True jeœli operator jest uprawniony do prze³o¿enia zatrudnienia na inne stanowisko.</returns>
		public static bool ZATR_UPPLACE_EDYCJA(Uprawnienia uprawnoper)
		{
			// Each check in this class returns false for a null permission object, so callers may
			// pass one without checking it first.
			if (uprawnoper == null)
			{
				return false;
			}
			return uprawnoper.CzyUprawniony("KP", "ZATR", "UPPLACE", "EDYCJA");
		}

		/// <summary>
		/// Zwi¹zane z repozytorium w kontrolerze CtrlXZATR
		/// </summary>
		/// <param name="uprawnoper">Obiekt zawieraj¹cy przypisane uprawnienia operatora.</param>
		/// <returns>True jeœli operator jest uprawniony do...</returns>
		public static bool EKP_UPABS_OGOLNE(Uprawnienia uprawnoper)
		{
			if (uprawnoper == null)
			{
				return false;
			}
			// This checks the same four-part key as EKP_UPABS_EDYCJA, so the two always return the
			// same result.
			return uprawnoper.CzyUprawniony("KP", "EKP", "UPABS", "EDYCJA");
		}

		/// <summary>
		/// Zwi¹zane z repozytorium w kontrolerze CtrlXZATR
		/// </summary>
		/// <param name="uprawnoper">Obiekt zawieraj¹cy przypisane uprawnienia operatora.</param>
		/// <returns>True jeœli operator jest uprawniony do ...</returns>
		public static bool EKP_UPABS_PRZEGLADANIE(Uprawnienia uprawnoper)
		{
			if (uprawnoper == null)
			{
				return false;
			}
			// This is a three-part key with no action part. Its result for an operator depends
			// only on how CzyUprawniony handles a key of that length.
			return uprawnoper.CzyUprawniony("KP", "EKP", "UPABS");
		}

		/// <summary>
		/// Zwi¹zane z repozytorium w kontrolerze CtrlXZATR
		/// </summary>
		/// <param name="uprawnoper">Obiekt zawieraj¹cy przypisane uprawnienia operatora.</param>
		/// <returns>True jeœli operator jest uprawniony do zmiany parametrów urlopów przys³uguj¹cych – dodanie nowego urlopu wypoczynkowego lub zmiana jego podstawowych parametrów.</returns>
		public static bool EKP_UPABS_EDYCJA(Uprawnienia uprawnoper)
		{
			if (uprawnoper == null)
			{
				return false;
			}
			return uprawnoper.CzyUprawniony("KP", "EKP", "UPABS", "EDYCJA");
		}


		/// <summary>
		/// Zwi¹zane z repozytorium w kontrolerze CtrlXZATR
		/// </summary>
		/// <param name="uprawnoper">Obiekt zawieraj¹cy przypisane uprawnienia operatora.</param>
		/// <returns>True jeœli operator jest uprawniony do ...</returns>
		public static bool EKP_UPABS_NOWY(Uprawnienia uprawnoper)
		{
			if (uprawnoper == null)
			{
				return false;
			}
			return uprawnoper.CzyUprawniony("KP", "EKP", "UPABS", "NOWY");
		}


		/// <summary>
		/// Zwi¹zane z repozytorium w kontrolerze CtrlXZATR
		/// </summary>
		/// <param name="uprawnoper">Obiekt zawieraj¹cy przypisane uprawnienia operatora.</param>
		/// <returns>True jeœli operator jest uprawniony do ...</returns>
		public static bool EKP_UPABS_ZMIANA(Uprawnienia uprawnoper)
		{
			if (uprawnoper == null)
			{
				return false;
			}
			return uprawnoper.CzyUprawniony("KP", "EKP", "UPABS", "ZMIANA");
		}


		/// <summary>
		/// Zwi¹zane z repozytorium w kontrolerze CtrlXZATR
		/// </summary>
		/// <param name="uprawnoper">Obiekt zawieraj¹cy przypisane uprawnienia operatora.</param>
		/// <returns>True jeœli operator jest uprawniony do ...</returns>
		public static bool EKP_UPABS_USUN(Uprawnienia uprawnoper)
		{
			if (uprawnoper == null)
			{
				return false;
			}
			return uprawnoper.CzyUprawniony("KP", "EKP", "UPABS", "USUN");
		}


		/// <summary>
		/// Zwi¹zane z repozytorium w kontrolerze CtrlXZATR
		/// </summary>
		/// <param name="uprawnoper">Obiekt zawieraj¹cy przypisane uprawnienia operatora.</param>
		/// <returns>True jeœli operator jest uprawniony do ...</returns>
		public static bool EKP_UPABS_DRUK(Uprawnienia uprawnoper)
		{
			if (uprawnoper == null)
			{
				return false;
			}
			// The action part here is "DRUKUJ", not "DRUK".
			return uprawnoper.CzyUprawniony("KP", "EKP", "UPABS", "DRUKUJ");
		}


		/// <summary>
		/// Zwi¹zane z repozytorium w kontrolerze CtrlXZATR
		/// </summary>
		/// <param name="uprawnoper">Obiekt zawieraj¹cy przypisane uprawnienia operatora.</param>
		/// <returns>True jeœli operator jest uprawniony do ...</returns>
		public static bool EKP_UCABS_OGOLNE(Uprawnienia uprawnoper)
		{
			if (uprawnoper == null)
			{
				return false;
			}
			// This checks the same key as EKP_UCABS_EDYCJA.
			return uprawnoper.CzyUprawniony("KP", "EKP", "UCABS", "EDYCJA");
		}


		/// <summary>
		/// Zwi¹zane z repozytorium w kontrolerze CtrlXZATR
		/// </summary>
		/// <param name="uprawnoper">Obiekt zawieraj¹cy przypisane uprawnienia operatora.</param>
		/// <returns>True jeœli operator jest uprawniony do ...</returns>
		public static bool EKP_UCABS_PRZEGLADANIE(Uprawnienia uprawnoper)
		{
			if (uprawnoper == null)
			{
				return false;
			}
			// This is a three-part key, like the other browsing checks in this class.
			return uprawnoper.CzyUprawniony("KP", "EKP", "UCABS");
		}


		/// <summary>
		/// Zwi¹zane z repozytorium w kontrolerze CtrlXZATR
		/// </summary>
		/// <param name="uprawnoper">Obiekt zawieraj¹cy przypisane uprawnienia operatora.</param>
		/// <returns>True jeœli operator jest uprawniony do ...</returns>
		public static bool EKP_UCABS_EDYCJA(Uprawnienia uprawnoper)
		{
			if (uprawnoper == null)
			{
				return false;
			}
			return uprawnoper.CzyUprawniony("KP", "EKP", "UCABS", "EDYCJA");
		}


		/// <summary>
		/// Zwi¹zane z repozytorium w kontrolerze CtrlXZATR
		/// </summary>
		/// <param name="uprawnoper">Obiekt zawieraj¹cy przypisane uprawnienia operatora.</param>
		/// <returns>True jeœli operator jest uprawniony do ...</returns>
		public static bool EKP_UCABS_NOWY(Uprawnienia uprawnoper)
		{
			if (uprawnoper == null)
			{
				return false;
			}
			return uprawnoper.CzyUprawniony("KP", "EKP", "UCABS", "NOWY");
		}


		/// <summary>
		/// Zwi¹zane z repozytorium w kontrolerze CtrlXZATR
		/// </summary>
		/// <param name="uprawnoper">Obiekt zawieraj¹cy przypisane uprawnienia operatora.</param>
		/// <returns>True jeœli operator jest uprawniony do ...</returns>
		public static bool EKP_UCABS_ZMIANA(Uprawnienia uprawnoper)
		{
			if (uprawnoper == null)
			{
				return false;
			}
			return uprawnoper.CzyUprawniony("KP", "EKP", "UCABS", "ZMIANA");
		}


		/// <summary>
		/// Zwi¹zane z repozytorium w kontrolerze CtrlXZATR
		/// </summary>
		/// <param name="uprawnoper">Obiekt zawieraj¹cy przypisane uprawnienia operatora.</param>
		/// <returns>True jeœli operator jest uprawniony do ...</returns>
		public static bool EKP_UCABS_USUN(Uprawnienia uprawnoper)
		{
			if (uprawnoper == null)
			{
				return false;
			}
			return uprawnoper.CzyUprawniony("KP", "EKP", "UCABS", "USUN");
		}


		/// <summary>
		/// Zwi¹zane z repozytorium w kontrolerze CtrlXZATR
		/// </summary>
		/// <param name="uprawnoper">Obiekt zawieraj¹cy przypisane uprawnienia operatora.</param>
		/// <returns>True jeœli operator jest uprawniony do ...</returns>
		public static bool EKP_RENREDOR_OGOLNE(Uprawnienia uprawnoper)
		{
			if (uprawnoper == null)
			{
				return false;
			}
			// This checks the same key as EKP_RENREDOR_EDYCJA.
			return uprawnoper.CzyUprawniony("KP", "EKP", "RENREDOR", "EDYCJA");
		}


		/// <summary>
		/// Zwi¹zane z repozytorium w kontrolerze CtrlXZATR
		/// </summary>
		/// <param name="uprawnoper">Obiekt zawieraj¹cy przypisane uprawnienia operatora.</param>
		/// <returns>True jeœli operator jest uprawniony do ...</returns>
		public static bool EKP_RENREDOR_PRZEGLADANIE(Uprawnienia uprawnoper)
		{
			if (uprawnoper == null)
			{
				return false;
			}
			// This is a three-part key with no action part.
			return uprawnoper.CzyUprawniony("KP", "EKP", "RENREDOR");
		}


		/// <summary>
		/// Zwi¹zane z repozytorium w kontrolerze CtrlXZATR
		/// </summary>
		/// <param name="uprawnoper">Obiekt zawieraj¹cy przypisane uprawnienia operatora.</param>
		/// <returns>True jeœli operator jest uprawniony do ...</returns>
		public static bool EKP_RENREDOR_EDYCJA(Uprawnienia uprawnoper)
		{
			if (uprawnoper == null)
			{
				return false;
			}
			return uprawnoper.CzyUprawniony("KP", "EKP", "RENREDOR", "EDYCJA");
		}


		/// <summary>
		/// Zwi¹zane z repozytorium w kontrolerze CtrlXZATR
		/// </summary>
		/// <param name="uprawnoper">Obiekt zawieraj¹cy przypisane uprawnienia operatora.</param>
		/// <returns>True jeœli operator jest uprawniony do ...</returns>
		public static bool EKP_RENREDOR_NOWY(Uprawnienia uprawnoper)
		{
			if (uprawnoper == null)
			{
				return false;
			}
			return uprawnoper.CzyUprawniony("KP", "EKP", "RENREDOR", "NOWY");
		}


		/// <summary>
		/// Zwi¹zane z repozytorium w kontrolerze CtrlXZATR
		/// </summary>
		/// <param name="uprawnoper">Obiekt zawieraj¹cy przypisane uprawnienia operatora.</param>
		/// <returns>True jeœli operator jest uprawniony do ...</returns>
		public static bool EKP_RENREDOR_ZMIANA(Uprawnienia uprawnoper)
		{
			if (uprawnoper == null)
			{
				return false;
			}
			return uprawnoper.CzyUprawniony("KP", "EKP", "RENREDOR", "ZMIANA");
		}


		/// <summary>
		/// Zwi¹zane z repozytorium w kontrolerze CtrlXZATR
		/// </summary>
		/// <param name="uprawnoper">Obiekt zawieraj¹cy przypisane uprawnienia operatora.</param>
		/// <returns>True jeœli operator jest uprawniony do ...</returns>
		public static bool EKP_RENREDOR_USUN(Uprawnienia uprawnoper)
		{
			if (uprawnoper == null)
			{
				return false;
			}
			return uprawnoper.CzyUprawniony("KP", "EKP", "RENREDOR", "USUN");
		}
	}
}
