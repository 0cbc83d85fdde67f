/*
 * Lists the activity classification entries attached to the entity chosen by the controller, keyed
 * by dictionary symbol, entity key, year and symbol. Every operation is delegated to the
 * controller. Edit dialogs are owned by the top-level form when one is given, so they open over
 * the hosting window rather than over the embedded tab.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Działalności (PKD) podmiotu bieżącego wiersza okna nadrzędnego (CntrlXPKDPodmiot); zakładka
    /// okna kontrahentów.
    /// </summary>
    public class FrmXPKDPodmiot : FrmWykazSlownika<XPKDPodmiot>
    {
        private readonly CntrlXPKDPodmiot cntrl;
        private readonly Form topForm;

        public FrmXPKDPodmiot(Uprawnienia upr, CntrlXPKDPodmiot cntrl, CntrlXPKDPodmiot.Slownik tryb, Form topForm)
            : base(upr, "Działalność PKD", "XPKDPodmiot", "SySlow", "SyKlucz", "Rok", "SyPKD")
        {
            this.cntrl = cntrl;
            this.topForm = topForm;
            Kolumny("Rok|Rok", "SyPKD|Symbol PKD", "NaPKD|Nazwa", "OpisPKD|Opis", "Aktywna|Aktywna");
        }

        private IWin32Window Okno
        {
            get { return (IWin32Window)topForm ?? this; }
        }

        protected override DataSet Wczytaj(DataSet ds)
        {
            // Reuses the base dataset when it already has the right type.
            DSXPKDPodmiot dane = ds as DSXPKDPodmiot ?? new DSXPKDPodmiot();
            cntrl.GetData(dane);
            return dane;
        }

        protected override XPKDPodmiot DajObiekt(DataRow wiersz)
        {
            // Rok is converted to int to match the lookup and the key order in Klucz.
            return XPKDPodmiot.DajObiekt(wiersz["SySlow"].ToString(), wiersz["SyKlucz"].ToString(), Convert.ToInt32(wiersz["Rok"]), wiersz["SyPKD"].ToString());
        }

        protected override object[] Klucz(XPKDPodmiot ent) { return new object[] { ent.sySlow, ent.syKlucz, ent.rok, ent.syPKD }; }
        protected override XPKDPodmiot Dopisz() { return cntrl.Dopisz(Okno); }
        protected override XPKDPodmiot Zmien(XPKDPodmiot ent) { return cntrl.Modyfikuj(ent, Okno); }
        protected override void Usun(XPKDPodmiot ent) { cntrl.UsunInt(ent); }
    }
}
