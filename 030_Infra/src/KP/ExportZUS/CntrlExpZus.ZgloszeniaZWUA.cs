/*
 * Builds a one-row export dataset from a single person's ZUS contract record and asks the
 * contribution dictionary controller, once for each of five insurance codes, whether that
 * insurance applies and where the obligation comes from. If none applies, the row is dropped and a
 * message is shown. Otherwise ZWUA registration forms are generated and completion is reported.
 */
using System;
using Infra.Formy;
using Infra.KP.ExportZUS;
using Infra.KP.Dziedzinowa;
using Infra.KP.Slowniki;

namespace Infra.KP.ExportZUS
{
    partial class CntrlExpZus
    {
        internal void KPEXPZUS_Zgloszenia_ZWUA_z_FrmKPZUS_OKUB(KPKUPiCUZUS uzus, DateTime? dataZakoncz)
        {
            // A fresh dataset is assigned to the shared ds field, discarding any rows from earlier
            // calls.
            ds = new DSExportZus();

            bool czyUbEme = false;
            bool czyUbRent = false;
            bool czyUbChor = false;
            bool czyUbWyp = false;
            bool czyUbZdrow = false;

            char zrodlo, zrodlo2;

            DSExportZus.RetListaOsobRow row = ds.RetListaOsob.NewRetListaOsobRow();
            // Each .Value read here throws if that uzus field holds no value, so the record must
            // be complete before this is called.
            row.NrEwid = uzus.nrEwid.Value;
            row.TypUmowy = uzus.typUmowy.Value.ToString();
            row.NrUmowy = uzus.nrUmowy;
            row.KodUbZUS = uzus.kodUbZUS;
            row.OkresOd = uzus.okresOd.Value;
            row.OkresDo = uzus.okresDo.Value;
            row.Zaznaczenie = true;
            row.StatusUb = uzus.statusUb.Value.ToString();
            // DataZakoncz is left unset when no end date is passed.
            if (dataZakoncz.HasValue) row.DataZakoncz = dataZakoncz.Value;

            ds.RetListaOsob.AddRetListaOsobRow(row);

            // The five calls differ only in the insurance code, and each fills zrodlo and zrodlo2.
            czyUbEme = CntrlKPSlSklZUS.KPSLSklZUS_JakiObUb(row.NrEwid, row.TypUmowy,
                row.NrUmowy, row.KodUbZUS, row.OkresOd, row.StatusUb, "OE", row.OkresDo, out zrodlo, out zrodlo2);
            // The stored source is zrodlo unless it is 'N', in which case zrodlo2 is used; for
            // example 'N' and 'T' store "T".
            row.ObowOE = (zrodlo != 'N' ? zrodlo : zrodlo2).ToString();

            czyUbRent = CntrlKPSlSklZUS.KPSLSklZUS_JakiObUb(row.NrEwid, row.TypUmowy,
                row.NrUmowy, row.KodUbZUS, row.OkresOd, row.StatusUb, "OR", row.OkresDo, out zrodlo, out zrodlo2);
            row.ObowOR = (zrodlo != 'N' ? zrodlo : zrodlo2).ToString();

            czyUbChor = CntrlKPSlSklZUS.KPSLSklZUS_JakiObUb(row.NrEwid, row.TypUmowy,
                row.NrUmowy, row.KodUbZUS, row.OkresOd, row.StatusUb, "OC", row.OkresDo, out zrodlo, out zrodlo2);
            row.ObowOC = (zrodlo != 'N' ? zrodlo : zrodlo2).ToString();

            czyUbWyp = CntrlKPSlSklZUS.KPSLSklZUS_JakiObUb(row.NrEwid, row.TypUmowy,
                row.NrUmowy, row.KodUbZUS, row.OkresOd, row.StatusUb, "OW", row.OkresDo, out zrodlo, out zrodlo2);
            row.ObowOW = (zrodlo != 'N' ? zrodlo : zrodlo2).ToString();

            czyUbZdrow = CntrlKPSlSklZUS.KPSLSklZUS_JakiObUb(row.NrEwid, row.TypUmowy,
                row.NrUmowy, row.KodUbZUS, row.OkresOd, row.StatusUb, "OZ", row.OkresDo, out zrodlo, out zrodlo2);
            row.ObowOZ = (zrodlo != 'N' ? zrodlo : zrodlo2).ToString();

            // The row is deleted only when all five checks returned false.
            if (!(czyUbEme | czyUbRent | czyUbChor | czyUbWyp | czyUbZdrow))
            {
                row.Delete();
                System.Windows.Forms.MessageBox.Show("Brak spełnionych warunków");
            }
            else
            {
                // Only the first character of the contract type is passed, with the current time
                // as the form date.
                this.GenerujFormularzeZgloszeniowe("ZWUA", DateTime.Now, "1", row.TypUmowy[0]);
                System.Windows.Forms.MessageBox.Show("Zakończono generowanie formularzy");
            }
        }
    }
}
