using Infra.Bezpieczenstwo;

namespace Infra.Standardy
{
    /// <summary>
    /// Kontroler pozycji menu: trzyma uprawnienia użytkownika i jedno okno obsługi,
    /// tworzone przy pierwszym wywołaniu i potem tylko uaktywniane.
    /// </summary>
    public abstract class WywolaniePozycjiInfraMenu<T> where T : IBazowyWywolaniaInfraMenu
    {
        protected Uprawnienia uprawnienia;

        private T obslugaWywolaniaInfraMenu;

        protected WywolaniePozycjiInfraMenu(Uprawnienia par_uprawnienia)
        {
            uprawnienia = par_uprawnienia;
        }

        /// <summary>Okno obsługi pozycji menu (null, dopóki nie zostało utworzone).</summary>
        public T ObslugaWywolaniaInfraMenu
        {
            get { return obslugaWywolaniaInfraMenu; }
            set { obslugaWywolaniaInfraMenu = value; }
        }

        /// <summary>Uprawnienia zalogowanego operatora, z którymi utworzono kontroler.</summary>
        public Uprawnienia UprawnieniaOperatora
        {
            get { return uprawnienia; }
        }
    }
}
