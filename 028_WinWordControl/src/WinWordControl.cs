/*
 * Embeds a Word application window in a WinForms user control and drives one document through it:
 * opening or creating a file, saving it as a Word file or a PDF, and shutting Word down.
 * LoadDocument opens the file if it exists or adds a blank document, sets the window's view
 * options, makes Word visible and strips items from the Word window's system menu. The Word window
 * handle is held in wordWnd and kept sized to the control by the resize handlers. The
 * deactivateevents flag is shared by the loading, closing and event-handling methods so that
 * document changes the control makes itself are not blocked or undone by OnClose and OnNewDoc.
 * CloseControl runs from both Dispose and the finalizer; it closes the document, restores the
 * window's parent and quits Word.
 */
namespace WinWordControl
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Threading;
	using System.Diagnostics;
    using System.Runtime.InteropServices;    
	using System.Reflection;
    using Word = Microsoft.Office.Interop.Word;


    /// <summary>
    /// Kontrolka osadzająca okno aplikacji Word.
    /// </summary>
    public partial class WinWordControl : System.Windows.Forms.UserControl
	{
		[DllImport("user32.DLL")]
        public static extern int FindWindow(string strclassName, string strWindowName);

        [DllImport("user32.dll", SetLastError = true)]
        static extern UInt32 GetWindowThreadProcessId(IntPtr hWnd, out UInt32 lpdwProcessId);

        [DllImport("user32.dll")]
        private static extern int SetParent(int hWndChild, int hWndNewParent);

        [DllImport("user32.dll")]
        private static extern bool MoveWindow(int hWnd, int X, int Y, int nWidth, int nHeight, bool bRepaint);
		
        [DllImport("user32.dll")]
        private static extern int GetMenuItemCount(int hMenu);

        private const int MF_BYPOSITION = 0x400;
		private const int MF_REMOVE     = 0x1000;
        [DllImport("user32.dll")]
        private static extern int GetSystemMenu(int hWnd, bool bRevert);
        [DllImport("user32.dll")]
        private static extern int RemoveMenu(int hMenu, int nPosition, int wFlags);
        [DllImport("user32.dll")]
        private static extern int DrawMenuBar(int hWnd);
		
        /// <summary>
        /// These Word interop arguments are held as object because Close and Quit take them by ref;
        /// they ask Word to discard unsaved changes and keep the Word format.
        /// </summary>
        private object notSaveChanges = Microsoft.Office.Interop.Word.WdSaveOptions.wdDoNotSaveChanges;
		private object originalFormat = Microsoft.Office.Interop.Word.WdOriginalFormat.wdWordDocument;
		private object routeDocument  = false;
        /// <summary>
        /// Passed by ref for every optional interop parameter the calls leave at Word's default.
        /// </summary>
        private object missing = System.Reflection.Missing.Value;

		public Word.Document document;

        private Word.ApplicationClass wd;
		/// <summary>
		/// In the code here this is only read by CloseControl: when it is non-zero, the Word window
		/// is re-parented to this handle before Word quits.
		/// </summary>
		private int   oryginalneWordWnd;
		private int   wordWnd;
		private string  filename;
		/// <summary>
		/// While true, OnClose lets documents close and OnNewDoc leaves new documents open; the
		/// control sets it around its own document operations.
		/// </summary>
		private bool deactivateevents = false;
        private bool tylkoOdczyt;
        /// <summary>
        /// Decides whether OnClose asks the user to save unsaved changes; LoadDocument sets it from
        /// its third argument.
        /// </summary>
        private bool zapiszDokumentNaDysku;
        /// <summary>
        /// Set true only after a successful SaveDocument; LoadDocument and OnNewDoc reset it to
        /// false.
        /// </summary>
        private bool zapisanoDokumentNaDysku;
        private bool czyWordDostepny = true;
        /// <summary>
        /// Records the last value passed to OchronaPrzedPisaniem, even when applying the protection
        /// fails.
        /// </summary>
        private bool blokadaModyfikacji= false;
        private bool blokujKlawisze = false;

        public bool ZapisanoDokumentNaDysku
        {
            get { return zapisanoDokumentNaDysku; }
            set { zapisanoDokumentNaDysku = value; }
        }

        public bool ZapiszDokumentNaDysku
        {
            get { return zapiszDokumentNaDysku; }
            set { zapiszDokumentNaDysku = value; }
        }

        public bool CzyWordDostepny
        {
            get { return czyWordDostepny; }
        }

        /// <summary>
        /// False when no document is loaded, otherwise the inverse of Word's Saved flag.
        /// </summary>
        public bool CzyDokumentMaNiezapisaneZmiany
        {
            get
            {
                bool zmiany = false;
                if (document != null)
                    zmiany = !document.Saved;

                return zmiany;
            }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

		/// <summary>
		/// InitializeWord is called only when LicenseManager reports runtime use, so hosting the
		/// control in the designer skips it.
		/// </summary>
		public WinWordControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Code below run on initialization or when runtime, but not for design time
			if (LicenseManager.UsageMode == LicenseUsageMode.Runtime)
				InitializeWord();
		}

		/// <summary>
		/// Lets callers reposition the embedded Word window without raising a Resize event.
		/// </summary>
		public void ForceResize()
		{
			OnResize();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Word is closed with the no-argument overload, so disposal does not wait for the Word
			// process to exit.
			CloseControl();
			// Use interop to call the method necessary
			// to clean up the unmanaged resource.
			System.GC.SuppressFinalize(this);
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
			base.Dispose( disposing );
		}

        /// <summary>
        /// Setting this also sets BlokujKlawisze to the opposite value, so disabling the control
        /// turns key blocking on.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
                BlokujKlawisze = !value;
            }
        }


        public bool BlokujKlawisze
        {
            get
            {
                return blokujKlawisze;
            }
            set
            {
                blokujKlawisze = value;
            }
        }

		~WinWordControl()
		{
			CloseControl();
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			//
			// WinWordControl
			//
			this.Size = new System.Drawing.Size(148, 104);
			this.Name = "WinWordControl";
			this.Resize += new System.EventHandler(this.OnResize);
			this.ResumeLayout(false);
		}
		#endregion
		
		/// <summary>
		/// Throws InvalidOperationException when Word is not available. Any current document is
		/// closed without saving before a new one is opened or created. The read-only argument is
		/// stored in tylkoOdczyt, which the save methods use to restore protection afterwards.
		/// </summary>
		public void LoadDocument(string t_filename, bool parTylkoOdczyt, bool pZapiszDokumentNaDysku)
		{
			if (this.czyWordDostepny==false)
				throw new System.InvalidOperationException("Niemożna załadować dokumentu, poniważ aplikacja Worda nie jest dostępna.");

            this.zapiszDokumentNaDysku = pZapiszDokumentNaDysku;
            this.zapisanoDokumentNaDysku = false;
            // Set before CloseDocument and the Open or Add call, so OnClose and OnNewDoc do not
            // interfere with the control's own close and open.
            deactivateevents = true; 
            filename = t_filename;
            tylkoOdczyt = parTylkoOdczyt;
			CloseDocument();
			try
			{
			// A path that does not exist gives a new blank document; its path is still kept in
			// filename, so a later SaveDocument() writes there.
			if (System.IO.File.Exists(filename))
			{
				object readOnlyDoc = filename;
				document = wd.Documents.Open(
					ref readOnlyDoc, ref missing, ref missing,  
					ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, 
					ref missing, ref missing, ref missing); // doc, confirmConversions, readOnly, addToRecent, passwordDoc, passwordDot, revert format, encoding, visibleDoc, routeDoc
			}
			else
			{
				object newTemplate = false;
				object docType = Microsoft.Office.Interop.Word.WdNewDocumentType.wdNewBlankDocument;
                object visibleDoc = true;
                
				document = wd.Documents.Add(
					ref missing, ref newTemplate, ref docType, ref visibleDoc); // template, newTemplate, documentType, visible
			}
			}
			catch
			{
				// The flag is cleared before the exception propagates, so later user actions are
				// handled normally.
				deactivateevents = false;
				throw;
			}
            // The view settings are cosmetic, so a COM failure here is ignored and the load still
            // succeeds.
            try
            {
                wd.ActiveWindow.DisplayRightRuler = false;
                wd.ActiveWindow.DisplayScreenTips = false;
                wd.ActiveWindow.DisplayVerticalRuler = false;
                wd.ActiveWindow.DisplayRightRuler = false;
                wd.ActiveWindow.ActivePane.DisplayRulers = false;
                wd.ActiveWindow.ActivePane.View.Type = Word.WdViewType.wdPrintView;
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
            }
			wd.Visible = true;

			// Usuwam pozycje menu systemowego okna worda
			try
			{
				// A non-positive handle means no system menu was returned, and the menu is left
				// unchanged.
				int lMenu = GetSystemMenu(wordWnd, false);
				if (lMenu > 0)
				{
					int lendIdxMenu = GetMenuItemCount(lMenu);
					
					// Items are removed from the end backwards, so each position still points at
					// an existing item: with 10 items, positions 9 down to 2 are removed and items
					// 0 and 1 remain.
					RemoveMenu(lMenu, lendIdxMenu - 1, MF_BYPOSITION|MF_REMOVE);
					RemoveMenu(lMenu, lendIdxMenu - 2, MF_BYPOSITION|MF_REMOVE);
					RemoveMenu(lMenu, lendIdxMenu - 3, MF_BYPOSITION|MF_REMOVE);
					RemoveMenu(lMenu, lendIdxMenu - 4, MF_BYPOSITION|MF_REMOVE);
					RemoveMenu(lMenu, lendIdxMenu - 5, MF_BYPOSITION|MF_REMOVE);
					RemoveMenu(lMenu, lendIdxMenu - 6, MF_BYPOSITION|MF_REMOVE);
					RemoveMenu(lMenu, lendIdxMenu - 7, MF_BYPOSITION|MF_REMOVE);
					RemoveMenu(lMenu, lendIdxMenu - 8, MF_BYPOSITION|MF_REMOVE);

					// Redraws the window so the menu changes show at once.
					DrawMenuBar(wordWnd);
				}
			}
			catch (System.Runtime.InteropServices.ExternalException)
			{
			}
            deactivateevents = false;
		}

        /// <summary>
        /// Saves to the path last given to LoadDocument.
        /// </summary>
        public void SaveDocument()
        {
            SaveDocument(filename);
        }

        public void SaveDocument(string pFilename)
        {
			object obj_filename = (object)pFilename;

            // Protection is lifted before saving and set back from tylkoOdczyt afterwards. If
            // SaveAs throws, protection is set back and the method returns after the message box.
            OchronaPrzedPisaniem(false);

			try
			{
                Trace.WriteLine("Zapisuje dokument...");
				document.SaveAs(ref obj_filename, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing); // filename, fileformat, lockcomments, password, addtorecent, writepassword, readonlyrecommended, embed fonts, nativedoc, encoding, inlinealias
                Trace.WriteLine("...Zapisano");
            }
			catch (System.Exception exc)
			{
                Trace.WriteLine(exc.ToString(), "Wyjatek");
                Trace.WriteLine(exc.StackTrace, "Wyjatek");
                System.Windows.Forms.MessageBox.Show(exc.Message, "Błąd!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                OchronaPrzedPisaniem(this.tylkoOdczyt);
                return;
			}

            Trace.WriteLine("Czekam na zapis...");
            // SaveAs can return while Word is still saving in the background; this loop polls
            // every 10 ms until the status drops to zero.
            while (wd.BackgroundSavingStatus > 0)
            {
                System.Threading.Thread.Sleep(10);
            }
            Trace.WriteLine("...Doczekano");
            
            // Reached only on success; the catch above returns before this, so a failed save
            // leaves the flag unchanged.
            this.zapisanoDokumentNaDysku = true;
            OchronaPrzedPisaniem(this.tylkoOdczyt);
        }

        /// <summary>
        /// Same flow as SaveDocument, except the WdFormatPDF value is passed as the file format. The
        /// PDF is a copy, so the document is not marked as saved.
        /// </summary>
        public void SaveDocumentAsPDF(string pFilename)
        {
            const int WdFormatPDF = 17;

			object obj_filename = (object)pFilename;

            OchronaPrzedPisaniem(false);

            // Boxed so it can be passed by ref as SaveAs's file-format argument.
            object fileFormat = WdFormatPDF;
			try
			{
                Trace.WriteLine("Zapisuje dokument...");
				document.SaveAs(ref obj_filename, ref fileFormat, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing); // filename, fileformat, lockcomments, password, addtorecent, writepassword, readonlyrecommended, embed fonts, nativedoc, encoding, inlinealias
                Trace.WriteLine("...Zapisano");
            }
			catch (System.Exception exc)
			{
                Trace.WriteLine(exc.ToString(), "Wyjatek");
                Trace.WriteLine(exc.StackTrace, "Wyjatek");
                System.Windows.Forms.MessageBox.Show(exc.Message, "Błąd!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                OchronaPrzedPisaniem(this.tylkoOdczyt);
                return;
			}

            Trace.WriteLine("Czekam na zapis...");
            while (wd.BackgroundSavingStatus > 0)
            {
                System.Threading.Thread.Sleep(10);
            }
            Trace.WriteLine("...Doczekano");
            
            OchronaPrzedPisaniem(this.tylkoOdczyt);
        }

        /// <summary>
        /// Both branches act on Word's ActiveDocument, not on the document field, and each checks
        /// the current protection first, so a second call with the same value does nothing. COM
        /// failures are logged and swallowed, so callers cannot tell whether protection changed.
        /// </summary>
        public void OchronaPrzedPisaniem(bool pReadOnly)
        {
            this.blokadaModyfikacji = pReadOnly;


            object useIRM = false;
            // Protect and Unprotect use this same value, so protection set here can be removed by
            // the same method.
            object password = "<protection-password>";
            try
            {
                Trace.WriteLine(string.Format("Ustawiam blokade przed pisaniem na wartosc: {0}...", pReadOnly));
                if (pReadOnly)
                {
                    // jesli jej nie ma to ja ustaw
                    if (wd.ActiveDocument.ProtectionType == Microsoft.Office.Interop.Word.WdProtectionType.wdNoProtection)
                        wd.ActiveDocument.Protect(Microsoft.Office.Interop.Word.WdProtectionType.wdAllowOnlyComments, ref useIRM, ref password);
                }
                else
                {
                    // jesli jest to ja usun
                    if (wd.ActiveDocument.ProtectionType != Microsoft.Office.Interop.Word.WdProtectionType.wdNoProtection)
                        wd.ActiveDocument.Unprotect(ref password);
                }
                Trace.WriteLine("...Usatwiono");
            }
            catch (System.Runtime.InteropServices.ExternalException exc)
            {
                Trace.WriteLine(exc.ToString(), "Wyjatek");
                Trace.WriteLine(exc.StackTrace, "Wyjatek");
            }
        }



        public void CloseControl()
        {
            CloseControl(false, 0);
        }

        /// <summary>
        /// Safe to call more than once: after the first call wd is null and only the flag is
        /// touched. A COM or cast exception is logged and swallowed, and in that case
        /// deactivateevents stays true.
        /// </summary>
        public void CloseControl(bool pocztekajNaZamkniecieWorda, int timeoutDlaZamknieciaProcesuMillis)
		{
			try
			{
                this.deactivateevents = true;
                if (wd != null)
				{
                    CloseDocument();
                    if (oryginalneWordWnd != 0)
                    {
                        // jesli zmieniliśmy rodzine oknie worda to przywracam poprzednią
                        Trace.WriteLine("Zmieniam rodzina worda na oryginalny: " + oryginalneWordWnd + "...");
                        // SetParent returns the previous parent handle, which is only logged.
                        int wyn = SetParent(wordWnd, oryginalneWordWnd);
                        Trace.WriteLine("...Zmieniono z " + wyn);
                    }
                    UInt32 idProcesuDlaWorda = 0;
                    // The process id is read before Quit, while the window handle still refers to
                    // a live Word window.
                    if (pocztekajNaZamkniecieWorda)
                        GetWindowThreadProcessId(new IntPtr(wordWnd), out idProcesuDlaWorda);
                    Trace.WriteLine("Zamykam Worda...");
					wd.Quit(ref notSaveChanges, ref originalFormat, ref routeDocument);
					wd = null;
					Trace.WriteLine("...Zamknięto");

                    // Czekam na zakończenie procesu jesli kazali 
                    if ((pocztekajNaZamkniecieWorda == true) && (idProcesuDlaWorda != 0))
                    {
                        Trace.WriteLine(string.Format("Czekam na zakończenie procesu Worda... (idProcesu: {0})", idProcesuDlaWorda));
                        try
                        {
                            // WaitForExit returns false if the process is still running when the
                            // timeout ends; a timeout of 0 only checks once.
                            if (Process.GetProcessById((int)idProcesuDlaWorda).WaitForExit(timeoutDlaZamknieciaProcesuMillis))
                                Trace.WriteLine("...proces Worda się zakończył");
                            else
                                Trace.WriteLine("...proces Woda NIE ZAKOŃCZYŁ się w wyznaczonym czasie: " + timeoutDlaZamknieciaProcesuMillis);
                        }
                        catch (System.ArgumentException)
                        {
                            Trace.WriteLine("...proces Worda się zakończył");
                        }
                    }
                }
                this.deactivateevents = false;
			}
            catch (System.Runtime.InteropServices.ExternalException exc)
            {
                Trace.WriteLine(exc.ToString(), "Wyjatek");
                Trace.WriteLine(exc.StackTrace, "Wyjatek");
            }
            catch (System.InvalidCastException exc)
            {
                Trace.WriteLine(exc.ToString(), "Wyjatek");
                Trace.WriteLine(exc.StackTrace, "Wyjatek");
            }
        }

        /// <summary>
        /// Does nothing unless Word and a tracked document both exist. After closing the tracked
        /// document without saving, it also closes every other open Word document the same way, so
        /// a following Open or Add starts from an empty Documents collection.
        /// </summary>
        public void CloseDocument()
		{
			if (wd != null && document != null)
			{
                Trace.WriteLine("Zamykam dokument...");
				document.Close(ref notSaveChanges, ref originalFormat, ref routeDocument);
				Trace.WriteLine("...Zamknieto");
				document = null;
                Trace.WriteLine("Moze zamykam pozostale dokumenty");
                if (wd.Documents.Count > 0)
                {
                    Trace.WriteLine("Zamykam pozostale dokumenty...");
                    wd.Documents.Close(ref notSaveChanges, ref originalFormat, ref routeDocument);
                    Trace.WriteLine("...Zamknieto");
                }
                else
                {
                    Trace.WriteLine("Nie zamykam - nie ma potrzeby");
                }
			}
		}

		public void PreActivate()
		{
		}

		private void OnResize()
		{
			// Before Word's window handle is known the resize is skipped; afterwards the window is
			// stretched to fill the control from its top-left corner.
			if (wordWnd != 0)
				MoveWindow(wordWnd, 0, 0, this.Width, this.Height, true);
		}

		private void OnResize(object sender, EventArgs e)
		{
			OnResize();
		}

        
		/// <summary>
		/// Unless the control itself is closing documents, the close is cancelled. When saving to
		/// disk was requested, nothing has been saved since loading, and the document has unsaved
		/// changes, the user is asked and SaveDocument runs on Yes.
		/// </summary>
		private void OnClose(Microsoft.Office.Interop.Word.Document doc, ref bool cancel)
		{
            if (deactivateevents == false)
                cancel = true;

            // Jesli edycja i nie zapisane zmiany to zapytaj czy zapisac.
            if ((this.zapiszDokumentNaDysku == true) &&
                (this.zapisanoDokumentNaDysku == false) &&
                (this.CzyDokumentMaNiezapisaneZmiany == true))
            {
                if (MessageBox.Show("Zapamiętać dokument?", "Zdecyduj!",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    SaveDocument();
                }
            }
		}

		private void OnOpenDoc(Microsoft.Office.Interop.Word.Document doc)
		{
			OnNewDoc(doc);
		}

		/// <summary>
		/// A document that arrives while events are active is closed at once without saving; the
		/// flag is raised around the Close so OnClose does not cancel it. The saved-to-disk flag is
		/// reset either way.
		/// </summary>
		private void OnNewDoc(Microsoft.Office.Interop.Word.Document doc)
		{
			if (!deactivateevents)
			{
				deactivateevents = true;
				doc.Close(ref notSaveChanges, ref originalFormat, ref routeDocument);
				deactivateevents = false;
			}
            this.zapisanoDokumentNaDysku = false;
		}

		/// <summary>
		/// Passing focus on to Word and the tracked document makes the embedded window the one that
		/// receives keyboard input.
		/// </summary>
		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus (e);
			if (wd != null)
			{
				wd.Activate();
				if (document != null)
					document.Activate();
			}
		}

		/// <summary>
		/// Dropping the reference makes CloseDocument and CloseControl skip their Word calls.
		/// </summary>
		private void OnQuit()
		{
			wd = null;
		}
	}
}
