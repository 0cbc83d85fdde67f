/*
 * Loads and edits the notes of one owner, identified by a dictionary symbol sySlow and a key
 * syKlucz. With a BindingSource, the owner follows the current row of the parent window, and once
 * GetData has been given a DataSet, every row change reloads it; the other constructor fixes the
 * owner. GetData picks the loader by mode and then removes other users' confidential notes.
 * NowaNotatka prepares a numbered note for the owner, and the Int methods perform the writes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Kontroler notatek podmiotu, jak CntrlXMedia: notatki właściciela bieżącego wiersza okna
    /// nadrzędnego (kontrahenta, podmiotu firmy, pracownika, banku, urzędu skarbowego), przeładowywane
    /// przy zmianie tego wiersza. Notatki poufne widzi tylko ten, kto je utajnił.
    /// </summary>
    public class CntrlXNotatnik
    {
        public enum Slownik { XSlKth, XFirmaCechy, XKOP, XSlBank, XSlUS }

        /// <summary>
        /// Decides which columns of the parent row identify the owner and which loader GetData
        /// uses.
        /// </summary>
        private readonly Slownik tryb;
        private readonly Uprawnienia upr;
        private string sySlow = "";
        private string syKlucz = "";
        /// <summary>
        /// Holds the DataSet last passed to GetData; while it is null, owner changes load nothing.
        /// </summary>
        private DSXNotatnik ds;

        public CntrlXNotatnik(Slownik tryb, Uprawnienia upr, BindingSource bds)
        {
            this.tryb = tryb;
            this.upr = upr;
            // The owner is set once now and again on each change of the current row.
            bds.CurrentChanged += delegate { UstawWlasciciela(bds); };
            UstawWlasciciela(bds);
        }

        public CntrlXNotatnik(Slownik tryb, Uprawnienia upr, string sySlow, string syKlucz)
        {
            this.tryb = tryb;
            this.upr = upr;
            this.sySlow = sySlow;
            this.syKlucz = syKlucz;
        }

        private void UstawWlasciciela(BindingSource bds)
        {
            // The keys are reset first, so if the current item is missing or is not a row, the
            // owner is empty and GetData then loads nothing.
            sySlow = "";
            syKlucz = "";
            DataRowView v = bds.Current as DataRowView;
            if (v == null)
                return;
            DataRow row = v.Row;
            switch (tryb)
            {
                case Slownik.XFirmaCechy: sySlow = row["SySlow"].ToString(); syKlucz = row["SyPodm"].ToString(); break;
                case Slownik.XKOP: sySlow = row["SySlow"].ToString(); syKlucz = row["NrEwid"].ToString(); break;
                // Banks and tax offices use fixed dictionary symbols; the other modes read SySlow
                // from the row.
                case Slownik.XSlBank: sySlow = "XBA"; syKlucz = row["NrBanku"].ToString(); break;
                case Slownik.XSlKth: sySlow = row["SySlow"].ToString(); syKlucz = row["SyKth"].ToString(); break;
                case Slownik.XSlUS: sySlow = "XUS"; syKlucz = row["NrUS"].ToString(); break;
            }
            if (ds != null)
                GetData(ds);
        }

        public FrmXNotatnik DajFrmXNotatnik(Form topForm)
        {
            return new FrmXNotatnik(upr, this, topForm);
        }

        internal void GetData(DSXNotatnik ds)
        {
            this.ds = ds;
            ds.XNotatnik.Clear();
            if (syKlucz == "")
                return;
            switch (tryb)
            {
                case Slownik.XFirmaCechy: XNotatnik.DajWszystkoXFirmaCechy(ds, syKlucz); break;
                case Slownik.XKOP: XNotatnik.LoadBySubjectAndRegistry(ds, sySlow, syKlucz); break;
                case Slownik.XSlBank: XNotatnik.LoadByBankNumber(ds, syKlucz); break;
                case Slownik.XSlKth: XNotatnik.LoadByDictionaryAndCategory(ds, sySlow, syKlucz); break;
                case Slownik.XSlUS: XNotatnik.LoadByTaxOffice(ds, syKlucz); break;
            }
            // Walks backwards so that RemoveAt does not shift rows that are still unchecked. A
            // note is removed when it is marked confidential by someone other than the current
            // login; a NULL flag counts as not confidential.
            for (int i = ds.XNotatnik.Rows.Count - 1; i >= 0; i--)
                if (!ds.XNotatnik[i].IsPoufnaNull() && ds.XNotatnik[i].Poufna && ds.XNotatnik[i].OperPoufny != upr.Login)
                    ds.XNotatnik.Rows.RemoveAt(i);
        }

        /// <summary>Nowa notatka właściciela z kolejnym symbolem (o jeden większym od największego liczbowego).</summary>
        internal XNotatnik NowaNotatka()
        {
            // The number is taken from all notes with this owner's sySlow and syKlucz. For
            // example, notes numbered "1", "3" and "A" give "4", and an owner with no numeric
            // notes gets "1".
            DSXNotatnik wszystkie = new DSXNotatnik();
            XNotatnik.LoadAll(wszystkie);
            int nr = 0;
            foreach (DSXNotatnik.XNotatnikRow r in wszystkie.XNotatnik)
            {
                int n;
                if (r.SySlow == sySlow && r.SyKlucz == syKlucz && int.TryParse(r.SyNotatki, out n) && n > nr)
                    nr = n;
            }
            XNotatnik x = new XNotatnik();
            x.sySlow = sySlow;
            x.KeyCode = syKlucz;
            x.syNotatki = (nr + 1).ToString();
            switch (tryb)
            {
                case Slownik.XSlKth: x.CategoryCode = syKlucz; break;
                case Slownik.XFirmaCechy: x.syPodm = syKlucz; break;
                // For XKOP the key must be an integer; otherwise int.Parse throws.
                case Slownik.XKOP: x.nrEwid = int.Parse(syKlucz); break;
                case Slownik.XSlBank: x.nrBanku = syKlucz; break;
                case Slownik.XSlUS: x.TaxOfficeNumber = syKlucz; break;
            }
            x.dataOtw = DateTime.Now;
            return x;
        }

        internal XNotatnik Dopisz(IWin32Window oknoRodzica)
        {
            return new FrmXNotatnikDM(upr, this).Dodaj(oknoRodzica);
        }

        internal XNotatnik Modyfikuj(XNotatnik ent, IWin32Window oknoRodzica)
        {
            return new FrmXNotatnikDM(upr, this).Modyfikuj(ent, oknoRodzica);
        }

        /// <summary>
        /// DopiszInt, ModyfikujInt and UsunInt pass the write straight to the note object.
        /// </summary>
        internal void DopiszInt(XNotatnik ent)
        {
            ent.Dopisz();
        }

        internal void ModyfikujInt(XNotatnik ent)
        {
            ent.Update();
        }

        internal void UsunInt(XNotatnik ent)
        {
            ent.Usun();
        }
    }
}
