using System.Data;
using C1.Win.C1FlexGrid;

namespace Infra.GarmeTor.XKP
{
    /// <summary>
    /// Dane okna wyboru osób: tablica osób do wyboru i tablica osób wybranych.
    /// </summary>
    public interface IWYBOROSOBDataSet
    {
        DataSet ObiektDataSet { get; }
        IXKOPDataTable XKOPforWYBOROSOB { get; }
        IXKOPWybraneOsobyDataTable XKOPWybraneOsobyforWYBOROSOB { get; }
        IXKOPWybraneOsobyDataTable WybraneOsoby(C1FlexGrid grid);
        IXKOPWybraneOsobyDataTable WybraneOsoby(int[] numeryEwid);
        void CzyszczeniePrzedWczytaniemDanych();
    }
}
