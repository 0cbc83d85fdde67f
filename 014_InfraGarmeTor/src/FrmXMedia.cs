/*
 * Lists a party's media entries keyed by SySlow, SyKlucz and IdMedia, loaded through CntrlXMedia
 * into a typed data set. Adding and changing open controller dialogs owned by topForm, or by this
 * form when topForm is null. Deleting calls UsunInt.
 */
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Media (telefony, faksy, adresy e-mail, ...) podmiotu bieżącego wiersza okna nadrzędnego
    /// (CntrlXMedia): kontroler przeładowuje je przy zmianie wiersza; zakładka okna kontrahentów.
    /// </summary>
    public class FrmXMedia : FrmWykazSlownika<XMedia>
    {
        private readonly CntrlXMedia cntrl;
        private readonly Form topForm;

        public FrmXMedia(Uprawnienia upr, CntrlXMedia cntrl, CntrlXMedia.Slownik tryb, Form topForm)
            : base(upr, "Media", "XMedia", "SySlow", "SyKlucz", "IdMedia")
        {
            this.cntrl = cntrl;
            this.topForm = topForm;
            Kolumny("TypMedia|Typ", "NaMedia|Medium", "Zawartosc|Zawartość", "KategoriaM|Kategoria", "NazwiskoImie|Osoba",
                "Stanowisko|Stanowisko", "Opis|Opis", "Poufny|Poufny");
        }

        private IWin32Window Okno
        {
            // Casting topForm to IWin32Window lets ?? fall back to this form when no top form was
            // given.
            get { return (IWin32Window)topForm ?? this; }
        }

        protected override DataSet Wczytaj(DataSet ds)
        {
            // Only a DSXMedia is reused, and that set is returned after filling.
            DSXMedia dane = ds as DSXMedia ?? new DSXMedia();
            cntrl.GetData(dane);
            return dane;
        }

        protected override XMedia DajObiekt(DataRow wiersz)
        {
            return XMedia.DajObiekt(wiersz["SySlow"].ToString(), wiersz["SyKlucz"].ToString(), wiersz["IdMedia"].ToString());
        }

        /// <summary>
        /// This is the same order as the key columns given to the base constructor.
        /// </summary>
        protected override object[] Klucz(XMedia ent) { return new object[] { ent.sySlow, ent.syKlucz, ent.idMedia }; }
        protected override XMedia Dopisz() { return cntrl.Dopisz(Okno); }
        protected override XMedia Zmien(XMedia ent) { return cntrl.Modyfikuj(ent, Okno); }
        protected override void Usun(XMedia ent) { cntrl.UsunInt(ent); }
    }
}
