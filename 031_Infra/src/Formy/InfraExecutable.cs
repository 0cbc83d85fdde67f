using System;

namespace Infra.Formy
{
    /// <summary>
    /// Oznacza metodę uruchamianą z menu Infra: system, do którego należy, i opis funkcji.
    /// MenuMaker zbiera te metody do menu, a FrmInfra sprawdza je przed uruchomieniem.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public class InfraExecutable : Attribute
    {
        public string system;
        public string opis;

        /// <summary>System i opis podaje się kolejno albo z nazwą: symP/opisFunkcji lub gKod/gNazwa.</summary>
        public InfraExecutable(string symP = null, string opisFunkcji = null, string gKod = null, string gNazwa = null)
        {
            system = symP ?? gKod;
            opis = opisFunkcji ?? gNazwa;
        }

        /// <summary>System podany z nazwą właściwości (ownerClassName = "Infra").</summary>
        public string ownerClassName { get { return system; } set { system = value; } }
        /// <summary>Opis funkcji podany z nazwą właściwości (sessionName = "CRM: ...").</summary>
        public string sessionName { get { return opis; } set { opis = value; } }
    }
}
