/*
 * Lists bank accounts with a five-part key loaded through CntrlXKontaBankowe. Adding and changing
 * open controller dialogs owned by topForm when one is given, otherwise by this form, and deleting
 * calls UsunInt directly. Once ShowOK reveals the OK button, MoznaWybrac can refuse inactive
 * accounts, and SelectedAccount exposes the account chosen.
 */
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Konta bankowe podmiotu bieżącego wiersza okna nadrzędnego (CntrlXKontaBankowe); zakładka
    /// okna kontrahentów albo wybór konta (ShowOK), przy którym można dopuścić tylko konta aktywne.
    /// </summary>
    public class FrmXKontaBankowe : FrmWykazSlownika<XKontaBankowe>
    {
        private readonly CntrlXKontaBankowe cntrl;
        /// <summary>
        /// This may be null, in which case Okno falls back to this form.
        /// </summary>
        private readonly Form topForm;

        public FrmXKontaBankowe(Uprawnienia upr, CntrlXKontaBankowe cntrl, CntrlXKontaBankowe.Slownik tryb, Form topForm)
            : base(upr, "Konta bankowe", "XKontaBankowe", "SySlow", "SyKlucz", "SyKraj", "NrBanku", "NrKonta")
        {
            this.cntrl = cntrl;
            this.topForm = topForm;
            Kolumny("SyKraj|Kraj", "NrBanku|Bank", "NazwaBanku|Nazwa banku", "NrKonta|Numer konta", "SyWaluty|Waluta",
                "KodTytuluKonta|Tytuł", "CzyGlowne|Główne", "Aktywny|Aktywne", "DoDnia|Do dnia");
        }

        /// <summary>Przy OK wolno wybrać tylko konto aktywne.</summary>
        public bool WyborTylkoAktywnegoKontaPrzyOK { get; set; }

        /// <summary>Konto wybrane przyciskiem OK albo null.</summary>
        public XKontaBankowe SelectedAccount
        {
            // This reads the base form's wybrany field, so its value is whatever the base set when
            // choosing.
            get { return wybrany; }
        }

        public void ShowOK()
        {
            przyciski._PokazOK();
        }

        private IWin32Window Okno
        {
            // The cast gives both operands the type IWin32Window, so ?? can fall back to this
            // form.
            get { return (IWin32Window)topForm ?? this; }
        }

        protected override bool MoznaWybrac(XKontaBankowe ent)
        {
            // An account whose aktywny is null counts as inactive, since only true passes; with
            // the flag off, any account may be chosen.
            if (WyborTylkoAktywnegoKontaPrzyOK && ent.aktywny != true)
            {
                OknaDialogowe.AsteriskSzablon("Wybrane konto nie jest aktywne", "Uwaga!");
                return false;
            }
            return true;
        }

        protected override DataSet Wczytaj(DataSet ds)
        {
            DSXKontaBankowe dane = ds as DSXKontaBankowe ?? new DSXKontaBankowe();
            cntrl.GetData(dane);
            return dane;
        }

        protected override XKontaBankowe DajObiekt(DataRow wiersz)
        {
            return XKontaBankowe.DajObiekt(wiersz["SySlow"].ToString(), wiersz["SyKlucz"].ToString(), wiersz["SyKraj"].ToString(),
                wiersz["NrBanku"].ToString(), wiersz["NrKonta"].ToString());
        }

        /// <summary>
        /// The values follow the key columns given to the base constructor: SySlow, SyKlucz,
        /// SyKraj, NrBanku, NrKonta.
        /// </summary>
        protected override object[] Klucz(XKontaBankowe ent) { return new object[] { ent.sySlow, ent.syKlucz, ent.syKraj, ent.nrBanku, ent.nrKonta }; }
        protected override XKontaBankowe Dopisz() { return cntrl.Dopisz(Okno); }
        protected override XKontaBankowe Zmien(XKontaBankowe ent) { return cntrl.Modyfikuj(ent, Okno); }
        protected override void Usun(XKontaBankowe ent) { cntrl.UsunInt(ent); }
    }
}
