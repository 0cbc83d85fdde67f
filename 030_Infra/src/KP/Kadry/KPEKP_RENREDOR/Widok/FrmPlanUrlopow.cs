/*
 * Shows the leave plan of the selected person through the UCPlanUrlopu control, filtered by
 * contract type and optionally by year. Loading a person fills the contract-type list for that
 * person, and the combo's SelectedIndexChanged handler pushes the chosen type into the control.
 * The year checkbox enables the year field, and the field's Enabled state decides whether the
 * control gets a year or null. AutoodswiezanieDanych is switched off around batches of property
 * changes and then switched back on, so the control reloads once rather than after each change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using Infra.Bezpieczenstwo;
using Infra.Testy;
using Infra.KP.Dziedzinowa;
using Infra.Standardy;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Kadry.KPEKP_RENREDOR.Widok {
    public partial class FrmPlanUrlopow : OknoWybranaOsobaXKOP {
        public FrmPlanUrlopow(CntrlFrmPlanUrlopow cOkno, Uprawnienia upr) : base(cOkno) {
            InitializeComponent();

            ucPlanUrlopu1.Uprawnienia = upr;
            infraFormExtender.ExtendForm();
            ucPlanUrlopu1.AutoodswiezanieDanych = false;
            // Auto-refresh is off here, so setting the year through numRok_ValueChanged does not
            // reload the control before any person is loaded.
            numRok.Value = DateTime.Now.Year;
            ucPlanUrlopu1.AutoodswiezanieDanych = true;

        }

        public override void OtworzOknoDoEdycji(Form oknowywolujace) {
            OtworzOknoDoEdycji(oknowywolujace, TrybPracyOknaEnum.Normalny);
        }

        private void OtworzOknoDoEdycji(Form oknowywolujace, TrybPracyOknaEnum trybpracyokna) {
            TrybPracyOkna=trybpracyokna;
            WczytanieDanychWybranejOsoby();

            ////przekopiowanie menu, bez rozłączenia
            if (MainMenuStrip != null) {
                // The caller's menu is merged at most once, because AllowMerge is cleared right
                // after and later calls skip the merge.
                if (MainMenuStrip.AllowMerge && oknowywolujace != null && oknowywolujace.MainMenuStrip != null)
                    ToolStripManager.Merge(oknowywolujace.MainMenuStrip, MainMenuStrip);
                MainMenuStrip.AllowMerge = false;
            }

            // A form that is already open is only brought forward. Otherwise it is shown as owned
            // by the calling window.
            if (Visible)
                Activate();
            else
                Show(oknowywolujace);
        }

        public override void WczytanieDanychWybranejOsoby() {
            base.WczytanieDanychWybranejOsoby();
            ucPlanUrlopu1.AutoodswiezanieDanych = false;
            ucPlanUrlopu1.NrEwid = WybranaOsoba.NrEwid;

            // Clearing the items resets the selection to -1. Setting index 0 then raises
            // SelectedIndexChanged, which assigns TypUmowyOPrace.
            cmbGrupaUmow.Items.Clear();
            cmbGrupaUmow.Items.AddRange(KPKUPiC.DajTypyUmowOPracePracownika(WybranaOsoba.NrEwid).Cast<object>().ToArray());
            if (cmbGrupaUmow.Items.Count > 0) {
                // ustaw identyfikator na pierwszy w liscie
                cmbGrupaUmow.SelectedIndex = 0;
                ucPlanUrlopu1.MozliwaEdycja = true;
            } else {
                // When the person has no contract types, the type falls back to TylkoUmowaOPrace
                // and editing is turned off.
                ucPlanUrlopu1.TypUmowyOPrace = TypUmowyOPraceEnum.TylkoUmowaOPrace;
                ucPlanUrlopu1.MozliwaEdycja = false;
            }
            ucPlanUrlopu1.AutoodswiezanieDanych = true;
            ucPlanUrlopu1.OdswiezDane();
        }

        // Ta metoda zapewnia odświeżenie danych.
        private void UstalFiltrRokWgKontrolki() {
            // Enabled mirrors the checkbox, so a disabled field means no year filter and Rok
            // becomes null.
            if (numRok.Enabled) {
                ucPlanUrlopu1.Rok = Convert.ToInt32(numRok.Value);
            } else {
                ucPlanUrlopu1.Rok = null;
            }
        }

        private void FrmPlanUrlopow_Load(object sender, EventArgs e) {

        }

        private void cmbGrupaUmow_Format(object sender, ListControlConvertEventArgs e) {
            // The cast holds because the list is filled only with TypUmowyOPraceEnum values. The
            // text shown for each comes from DajOpis.
            TypUmowyOPraceEnum wiersz = (TypUmowyOPraceEnum)e.ListItem;
            e.Value = wiersz.DajOpis();
        }

        private void cmbGrupaUmow_SelectedIndexChanged(object sender, EventArgs e) {
            // Skips the -1 state left by Items.Clear.
            if (cmbGrupaUmow.SelectedIndex >= 0)
                ucPlanUrlopu1.TypUmowyOPrace = (TypUmowyOPraceEnum)cmbGrupaUmow.SelectedItem;
        }

        private void chkFiltrRok_CheckedChanged(object sender, EventArgs e) {
            if (chkFiltrRok.Checked) {
                numRok.Enabled = true;
            } else {
                numRok.Enabled = false;
            }
            // Must run after Enabled is set, because the filter reads Enabled rather than Checked.
            UstalFiltrRokWgKontrolki();
        }

        private void numRok_ValueChanged(object sender, EventArgs e) {
            UstalFiltrRokWgKontrolki();
        }

    }
}
