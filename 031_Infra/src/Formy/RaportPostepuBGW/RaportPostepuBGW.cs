/*
 * Turns calls of the progress-report interface into BackgroundWorker progress events. The work
 * running on the worker thread calls RaportPoczatekPracy to set the step count, then RaportPostep
 * and RaportWiadomosc as it goes, and RaportKoniecPracy at the end. Each call updates the shared
 * counters and reports through Raportuj, and cancellation is read from CancellationPending.
 */
using System;
using System.ComponentModel;
using Infra.Standardy;

namespace Infra.Formy.RaportPostepuBGW
{
    /// <summary>
    /// BackgroundWorker, który przyjmuje raport postępu pracy (IRaportPostepu) i oddaje go zdarzeniem ProgressChanged:
    /// procent wykonanych kroków i RaportPostepuBGWDane (kroki, wiadomość) jako UserState; przerwanie - CancelAsync.
    /// </summary>
    public class RaportPostepuBGW : BackgroundWorker, IRaportPostepu
    {
        private int liczbaKrokow;
        private int wykonane;
        private string wiadomosc = "";

        public bool AnulowaniePrzetworzone { get; set; }

        public void RaportPoczatekPracy(int liczbaKrokow)
        {
            this.liczbaKrokow = liczbaKrokow;
            wykonane = 0;
            Raportuj();
        }

        public void RaportPostep(int kroki)
        {
            wykonane += kroki;
            Raportuj();
        }

        public void RaportWiadomosc(string wiadomosc)
        {
            this.wiadomosc = wiadomosc;
            Raportuj();
        }

        public void RaportKoniecPracy()
        {
            wykonane = liczbaKrokow;
            Raportuj();
        }

        public bool CzyAnulowano()
        {
            return CancellationPending;
        }

        private void Raportuj()
        {
            // With reporting switched off or the worker not running, the call does nothing.
            if (!WorkerReportsProgress || !IsBusy)
                return;
            // Integer percent capped at 100: 3 of 8 steps gives 300/8 = 37, and with no steps set
            // it stays 0.
            int procent = liczbaKrokow <= 0 ? 0 : Math.Min(100, wykonane * 100 / liczbaKrokow);
            ReportProgress(procent, new RaportPostepuBGWDane(liczbaKrokow, wykonane, wiadomosc));
        }
    }
}
