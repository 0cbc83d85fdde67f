namespace Infra.KP.Slowniki.KPSlRozne.Widok
{
    using Infra.KP.Dziedzinowa;
    using Infra.KP.Slowniki.KPSlRozne.Model;
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// The window that moves entries of the user dictionaries into one dictionary, as its controller
    /// (CntrlFrmKPSlownikiReorganizuj) drives it: the available dictionaries on one side, the target
    /// dictionary's entries on the other.
    /// </summary>
    public interface IFrmKPSlownikiReorganizuj
    {
        DSKPSlowniki DSDostepne { get; }

        DSKPSlRozne DSSlownik { get; }

        bool PrzyciskDodajPozycjeWlaczony { set; }

        bool PrzyciskUsunPozycjeWlaczony { set; }

        string NazwaSlownikaDocelowego { set; }

        KPSlRozne WybranaPozycjaDostepne { get; }

        KPSlRozne WybranaPozycjaSlownik { get; }

        int IndexWierszaDostepnych { get; set; }

        DialogResult DialogResult { get; set; }

        void OdswiezDrzewoDostepnych();

        void PokazBladModyfikacji(Exception err);

        void Close();

        DialogResult ShowDialog(IWin32Window oknoRodzica);
    }
}
