namespace Infra.Standardy
{
    /// <summary>Odbiorca postępu długiej operacji (np. okno z paskiem postępu).</summary>
    public interface IRaportPostepu
    {
        /// <summary>Początek pracy złożonej z podanej liczby kroków.</summary>
        void RaportPoczatekPracy(int liczbaKrokow);

        /// <summary>Wykonano kolejne kroki.</summary>
        void RaportPostep(int kroki);

        /// <summary>Wiadomość o bieżącym etapie pracy.</summary>
        void RaportWiadomosc(string wiadomosc);

        /// <summary>Koniec pracy.</summary>
        void RaportKoniecPracy();

        /// <summary>true, jeżeli użytkownik zażądał przerwania pracy.</summary>
        bool CzyAnulowano();

        /// <summary>Ustawiane przez wykonującego pracę, gdy żądanie przerwania zostało obsłużone.</summary>
        bool AnulowaniePrzetworzone { get; set; }
    }
}
