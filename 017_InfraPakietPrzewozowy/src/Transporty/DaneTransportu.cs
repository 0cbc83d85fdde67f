/*
 * Groups one PPTransporty record with three PPPodmioty parties and five PPAdresy addresses as
 * settable properties, with no logic linking them, so callers must fill them and keep them
 * consistent.
 */
#region Importy

using System.Data.SqlClient;

#endregion

namespace Infra.PakietPrzewozowy.Transporty
{
    /// <summary>
    /// Klasa  pozwalajaca na przechowywanie danych dotyczacych tranpsorty  oraz podmiotow tarnsportu
    /// </summary>
    public class DaneTransportu
    {
        public PPTransporty Transport   { get; set; }
        public PPPodmioty Nadawca       { get; set; }
        public PPPodmioty Odbiorca      { get; set; }
        public PPPodmioty Przewoznik    { get; set; }
        
        /// <summary>
        /// Each party property has a matching address property, but nothing ties the two, so
        /// setting Nadawca leaves NadawcaAdres unchanged.
        /// </summary>
        public PPAdresy NadawcaAdres    { get; set; }
        public PPAdresy OdbiorcaAdres   { get; set; }
        public PPAdresy PrzewoznikAdres { get; set; }
        /// <summary>
        /// AdresZaladunku and AdresDostawy have no matching party property.
        /// </summary>
        public PPAdresy AdresZaladunku { get; set; }
        public PPAdresy AdresDostawy { get; set; }
    }
}
