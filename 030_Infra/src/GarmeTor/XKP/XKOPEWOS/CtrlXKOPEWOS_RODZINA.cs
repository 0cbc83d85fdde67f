/*
 * Handles the family-members window FrmXKOPEWOS_RODZINA for the person held by the base class. It
 * uses an Uprawnienia object passed in at construction instead of a parent's rights. The window
 * reads dsRodz, and each read queries XKOPRodzina again into a new DSRODZINA. Dopisz picks a free
 * position number and passes it to the edit dialog. Dopisz, Modyfikuj and Usun write through the
 * XKOPRodzina object itself. This class does not implement WczytanieDanychWybranejOsobyDataSet.
 */
using Infra.Bezpieczenstwo;
using Infra.KP.Dziedzinowa;
using Infra.Typy;
using System;

namespace Infra.GarmeTor.XKP.XKOPEWOS
{
    public class CtrlXKOPEWOS_RODZINA :  CtrlOknoWybranaOsobaXKOP
    {
        
        public const string idElementKolekcji = "XKOPEWOS_RODZINA";
        public const string opismenuElementKolekcji = "Członkowie rodziny";

        /// <summary>
        /// These operator rights are checked when the window opens and are passed on to every
        /// window and dialog this class creates.
        /// </summary>
        Uprawnienia upr;
        FrmXKOPEWOS_RODZINA widok;

        /// <summary>
        /// Udostępnia dane umożliwiające wypełnienie zakładki Rodzina.
        /// </summary>
        public DSRODZINA dsRodz
        {
            get
            {
                return (DSRODZINA)XKOPRodzina.DajWszystkoNrEwid(new DSRODZINA(),
                    this.wybranaosobaXKOP.SymbolXNagObEw, this.wybranaosobaXKOP.NrEwid);
            }
            // The setter does nothing, so assigning to dsRodz has no effect on what the getter
            // returns.
            set { }
        }

        public CtrlXKOPEWOS_RODZINA(ICtrlKontekstowaXKOP kontekst, Uprawnienia upr) : base(kontekst)
        {
            this.upr = upr;
        }

        public override bool WczytanieDanychWybranejOsobyDataSet()
        {
            // Data for this window comes from dsRodz, so this base-class load is not supported and
            // always throws.
            throw new NotSupportedException();
        }

        public override string IDElementKolekcji
        {
            get { return idElementKolekcji; }
        }

        public override string OPISMENUElementKolekcji
        {
            get { return opismenuElementKolekcji; }
        }
        
        public override void OtwarcieOknaDoEdycji(System.Windows.Forms.Form oknowywolania)
        {
            if (!upr.CzyUprawniony("KP", "EWOSOB", "RODZINA"))
            {
                throw new BrakUprawnienException();
            }

            // The cached window is replaced when it is missing, disposing or cannot take focus.
            if (this.widok == null || this.widok.Disposing || !this.widok.CanFocus)
            {
                this.widok = new FrmXKOPEWOS_RODZINA(this, upr);
            }
            this.widok.OtworzOknoDoEdycji(oknowywolania);
        }

        internal bool CzyIstnieje(string sySlow, int nrEwid, int p)
        {
            // Callers pass a zero-based position. The stored position checked is p + 1.
            return XKOPRodzina.CzyIstnieje(sySlow, nrEwid, p + 1);
        }

        /// <summary>
        /// Składa napisy "Nazwisko_Imion1 Imion2" osoby wskazanej jako główna.
        /// </summary>
        public string Nazwisko_Imiona()
        {
            // Imie2 is not trimmed, so an empty second name leaves a trailing space after Imie1.
            return this.wybranaosobaXKOP.Nazwisko + "_" +
                    this.wybranaosobaXKOP.Imie1 + " " +
                    this.wybranaosobaXKOP.Imie2;
        }
        
        /// <summary>
        /// Uruchamia edycję nowego wiersza w tabeli XKOPRodzina. Po zatwierdzeniu
        /// nowe wartości wiersza są dopisywane do tabeli
        /// </summary>
        /// <returns>rekord tabeli XKOPRodzina związany z dopisanym wierszem. null - dopisanie anulowane.</returns>
        public XKOPRodzina Dopisz(System.Windows.Forms.IWin32Window oknoRodzica)
        {
            XKOPRodzina result = null;
            
            string symbolXNagObEw = this.WybranaOsoba.SymbolXNagObEw;
            int nrEwid = this.WybranaOsoba.NrEwid;
            FrmXKOPEWOS_RODZINA_Dopisz frm = new FrmXKOPEWOS_RODZINA_Dopisz(upr);
            // The search for a free position starts at the current row count, and reading dsRodz
            // here queries the database. With rows at positions 1, 2 and 4, p starts at 3,
            // position 4 exists so p becomes 4, position 5 is free, and the dialog receives 5.
            int p = this.dsRodz.XKOPRodzina.Rows.Count;
            while (CzyIstnieje(symbolXNagObEw, nrEwid, p))
                ++p;

            if (System.Windows.Forms.DialogResult.OK == frm.Dopisz(symbolXNagObEw, nrEwid, p + 1,
                Nazwisko_Imiona(), oknoRodzica))
            {
                // The record is saved only when the dialog returns OK. Otherwise the method
                // returns null.
                result = frm.XKOPRodzina;
                result.Dopisz();
            }
            return result;
        }

        /// <summary>
        /// Uruchamia edycję wiersza tabeli XKOPRodzina. Po zatwierdzeniu
        /// zmieniony wiersz jest zapisywany do bazy
        /// </summary>
        /// <returns>wiersz zmieniony</returns>
        public XKOPRodzina Modyfikuj(XKOPRodzina ent, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            XKOPRodzina result = null;

            FrmXKOPEWOS_RODZINA_Dopisz frm = new FrmXKOPEWOS_RODZINA_Dopisz(upr);

            if (System.Windows.Forms.DialogResult.OK == frm.Modyfikuj(ent,
                Nazwisko_Imiona(), oknoRodzica))
            {
                result = frm.XKOPRodzina;
                // The record saved and returned is the one the dialog produced, not necessarily
                // the ent passed in.
                result.Modyfikuj();
            }
            return result;
        }


        /// <summary>
        /// Usuwa z bazy wiersz tabeli XKOPRodzina przekazany jako parametr.
        /// </summary>
        /// <param name="ent">usuwany wiersz</param>
        public bool Usun(XKOPRodzina ent)
        {
            // The result of XKOPRodzina.Usun is passed straight back to the caller.
            return ent.Usun();
        }
    }
}
