/*
 * Tracks the current parent row of an optional binding source and keeps a dictionary name and key
 * pair (sySlow, syKlucz) taken from it, picking the key column by the Slownik mode. Once GetData
 * has supplied a dataset, every later change of the current row reloads XPKDPodmiot rows into that
 * same dataset for the new key. The class also builds the list and edit forms with the current
 * key, resolves a display name for an entity, and passes writes straight to the entity.
 */
using System;
using System.Data;

using System.Windows.Forms;

using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.Testy;
using Infra.Walidacja;
using Infra.Bazy;
using Infra.Standardy;
using Infralib;
using System.Security.Cryptography;

namespace Infra.GarmeTor
{
	public class CntrlXPKDPodmiot
	{
		/// <summary>
		/// Tryb w jakim dziala XPKDPodmiot
		/// </summary>
		public enum Slownik
		{
			/// <summary>
			/// In XSlKth mode the key is read from the SyKth column and loads use both sySlow and
			/// the key; in XFirmaCechy mode it is read from SyPodm and loads use only the key.
			/// </summary>
			XSlKth,
			XFirmaCechy
		};

        #region pola
		private Uprawnienia upr;
		private BindingSource bds;

		//Tryb pracy
		private Slownik tryb;

		private DSXPKDPodmiot ds;
		/// <summary>
		/// Both stay empty until a current row supplies them or the second constructor sets them.
		/// </summary>
		private string sySlow = "";
		private string syKlucz = "";

		internal string modul = "";
        #endregion

		#region konstruktory
		public CntrlXPKDPodmiot(Slownik tryb, Uprawnienia upr, BindingSource bds, string modul)
		{
			this.tryb = tryb;
			this.upr = upr;
			this.bds = bds;
			this.modul = modul;
			this.bds.CurrentChanged += new EventHandler(bds_CurrentChanged);
			// Reads the key from any row that is already current; ds is still null here, so
			// nothing is loaded yet.
			bds_CurrentChanged(null, null);
		}

		/// <summary>
		/// With no binding source, the key pair is fixed for the controller's lifetime and no
		/// row-change handler is attached.
		/// </summary>
		public CntrlXPKDPodmiot(Slownik tryb, Uprawnienia upr, string sySlow, string syKlucz, string modul)
		{
			this.tryb = tryb;
			this.upr = upr;
            this.modul = modul;
            this.sySlow = sySlow;
			this.syKlucz = syKlucz;
		}
		#endregion

		private void bds_CurrentChanged(Object sender, EventArgs e)
		{
			try
			{
				// If Current is null or not a DataRowView, or a key column is missing, the outer
				// catch resets both keys to empty.
				DataRow dr = ((DataRowView)bds.Current).Row;
				switch (tryb)
				{
					case Slownik.XSlKth:
						sySlow = dr["SySlow"].ToString();
						syKlucz = dr["SyKth"].ToString();
						break;
					case Slownik.XFirmaCechy:
						sySlow = dr["SySlow"].ToString();
						syKlucz = dr["SyPodm"].ToString();
						break;
				}
				// ds is null until GetData has been called from outside; an error from that call
				// empties the table and is shown to the user.
				if (ds != null)
				{
					try { GetData(ds); }
					catch (Exception ex)
					{
						ds.XPKDPodmiot.Clear();
						MessageBox.Show(ex.Message);
					}
				}
			}
			catch { sySlow = ""; syKlucz = ""; }
		}

		public FrmXPKDPodmiot DajFrmXPKDPodmiot(Form topForm)
		{
			return new FrmXPKDPodmiot(upr, this, tryb, topForm);
		}


		/// <summary>
		/// Pobranie zbioru XPKDPodmiot
		/// </summary>
		internal void GetData(DSXPKDPodmiot ds)
		{
            // The dataset is kept so that later row changes refresh this same instance.
            this.ds = ds;
			
            ds.XPKDPodmiot.Clear();
			switch (tryb)
			{
				case Slownik.XSlKth:
					XPKDPodmiot.DajWszystkoXSlKth(ds, sySlow, syKlucz);
					break;
				case Slownik.XFirmaCechy:
                    XPKDPodmiot.DajWszystkoXFirmaCechy(ds, syKlucz);
					break;
			}
		}

		/// <summary>
		/// Pobranie zbioru XPKDPodmiot
		/// </summary>
		internal void GetDataDM(DSXPKDPodmiotDM ds)
		{
			ds.XPKD.Clear();
			ds.XPKDDzialy.Clear();

            // Both tables are filled for the year of the module's period in the company's open
            // period.
            XPKDDzialy.DajWszystkoRok(ds, modul);
			ActivityClassification.LoadAllForYear(ds, modul);
		}

		/// <summary>
		/// Pobranie nazwy aktualnie wybranego Slownik
		/// </summary>
        internal string DajNazwe(XPKDPodmiot ent)
		{
			string tmp = "";
			switch (tryb)
			{
				case Slownik.XSlKth:
                    // The result is the short name plus a space and the city name; a failed city
                    // lookup is swallowed and leaves the short name alone.
                    Counterparty kth = Counterparty.GetObject(ent.sySlow, ent.syKth);
					tmp = kth.ShortName;
					try
					{
						XSlMiast miasto = XSlMiast.GetByNumber(kth.idMiejscowosc);
						tmp = tmp + " " + miasto.nMiasta;
					}
					catch { }
					break;
				case Slownik.XFirmaCechy:
                    XFirmaCechy fir = XFirmaCechy.DajObiekt(CntrlXOkresy.okresFirmy.okresO, ent.sySlow, ent.syPodm);
					tmp = fir.naSkrFirmy;
					try
					{
						XSlMiast miasto = XSlMiast.GetByNumber(fir.idMiejscowosc);
						tmp = tmp + " " + miasto.nMiasta;
					}
					catch { }
					break;

			}
			// Stays empty if tryb matches neither case.
			return tmp;
		}

        #region interfejs edycji klasy XPKDPodmiot
        internal XPKDPodmiot Dopisz(IWin32Window oknoRodzica)
		{
			// Each call builds a new dialog with the keys that are current at that moment.
			FrmXPKDPodmiotDM dlg = new FrmXPKDPodmiotDM(sySlow, syKlucz, this, tryb, upr);
			return dlg.Dopisz(oknoRodzica);
		}

        internal XPKDPodmiot Modyfikuj(XPKDPodmiot ent, IWin32Window oknoRodzica)
		{
			FrmXPKDPodmiotDM dlg = new FrmXPKDPodmiotDM(sySlow, syKlucz, this, tryb, upr);
			return dlg.Modyfikuj(ent, oknoRodzica);
		}

		/// <summary>
		/// The Int methods write through the entity directly, with no dialog.
		/// </summary>
		internal void DopiszInt(XPKDPodmiot ent)
		{
			ent.Dopisz();
		}

		internal void ModyfikujInt(XPKDPodmiot ent)
		{
			ent.Modyfikuj();
		}

		internal void UsunInt(XPKDPodmiot ent)
		{
			ent.Usun();
		}
        #endregion
    }
}
