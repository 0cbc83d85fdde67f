/*
 * Lists the additional-information entries of one contractor in a dictionary grid whose rows are
 * keyed by the three columns SySlow, SyKth and SyInfo. Loading, adding, changing and deleting all
 * go through the CntrlXSlKthInfo controller passed in. A grid row is turned back into an entity by
 * that same three-part key. Edit dialogs are owned by the top form when one was given.
 */
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Informacje dodatkowe kontrahenta bieżącego wiersza okna nadrzędnego (CntrlXSlKthInfo);
    /// zakładka okna kontrahentów.
    /// </summary>
    public class FrmXSlKthInfo : FrmWykazSlownika<XSlKthInfo>
    {
        private readonly CntrlXSlKthInfo cntrl;
        private readonly Form topForm;

        internal FrmXSlKthInfo(Uprawnienia upr, CntrlXSlKthInfo cntrl, Form topForm)
            : base(upr, "Informacje dodatkowe", "XSlKthInfo", "SySlow", "SyKth", "SyInfo")
        {
            this.cntrl = cntrl;
            this.topForm = topForm;
            Kolumny("SyInfo|Informacja", "NaInfo|Nazwa", "Info1Nazwa|Wartość 1 - nazwa", "Info1War|Wartość 1",
                "Info2Nazwa|Wartość 2 - nazwa", "Info2War|Wartość 2", "Opis|Opis");
        }

        private IWin32Window Okno
        {
            // Falls back to this form when no top-level form was passed, so the add and change
            // dialogs always get a non-null owner.
            get { return (IWin32Window)topForm ?? this; }
        }

        protected override DataSet Wczytaj(DataSet ds)
        {
            // Reuses the dataset from the base when it has the right type, otherwise creates one;
            // the controller's GetData receives it, and the same object is returned.
            DSXSlKthInfo dane = ds as DSXSlKthInfo ?? new DSXSlKthInfo();
            cntrl.GetData(dane);
            return dane;
        }

        protected override XSlKthInfo DajObiekt(DataRow wiersz)
        {
            return XSlKthInfo.DajObiekt(wiersz["SySlow"].ToString(), wiersz["SyKth"].ToString(), wiersz["SyInfo"].ToString());
        }

        /// <summary>
        /// The key values follow the order of the key columns given to the base constructor:
        /// SySlow, SyKth, SyInfo.
        /// </summary>
        protected override object[] Klucz(XSlKthInfo ent) { return new object[] { ent.sySlow, ent.syKth, ent.syInfo }; }
        protected override XSlKthInfo Dopisz() { return cntrl.Dopisz(Okno); }
        protected override XSlKthInfo Zmien(XSlKthInfo ent) { return cntrl.Modyfikuj(ent, Okno); }
        protected override void Usun(XSlKthInfo ent) { cntrl.UsunInt(ent); }
    }
}
