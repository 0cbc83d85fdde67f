/*
 * Supplies fixed Polish texts for the labels, tooltips, prompts and messages of the WinForms
 * Report Viewer control by implementing both message interfaces from Microsoft.Reporting.WinForms.
 * Each property getter returns a constant string, so the viewer gets the same text every time it
 * asks. The four methods build their text by appending the argument to a fixed prefix. No state is
 * kept.
 */
using Microsoft.Reporting.WinForms;

namespace QuabeVo.Report {
	/// <summary>
	/// Implementing both interfaces lets one instance serve the basic toolbar and menu texts and
	/// the extra members added by IReportViewerMessages2.
	/// </summary>
	public class CustomReportViewerMessages: IReportViewerMessages, IReportViewerMessages2 {

		public string BackButtonToolTip {
			get {
				// Several buttons have both a tooltip and a menu item entry, each with its own
				// property. Here both return the same word, so changing one text leaves the other
				// unchanged.
				return "Cofnij";
			}
		}

		public string BackMenuItemText {
			get {
				return "Cofnij";
			}
		}

		public string ChangeCredentialsText {
			get {
				return "Current";
			}
		}

		public string CurrentPageTextBoxToolTip {
			get {
				return "Aktualna strona";
			}
		}

		public string DocumentMapButtonToolTip {
			get {
				return "Mapa dokumentu";
			}
		}

		public string DocumentMapMenuItemText {
			get {
				return "Mapa dokumentu";
			}
		}

		public string ExportButtonToolTip {
			get {
				return "Eksport";
			}
		}

		public string ExportMenuItemText {
			get {
				return "Eksport";
			}
		}

		public string FalseValueText {
			get {
				// Shown for boolean report parameters, together with TrueValueText.
				return "Fałsz";
			}
		}

		public string FindButtonText {
			get {
				return "Szukaj";
			}
		}

		public string FindButtonToolTip {
			get {
				return "Szukaj";
			}
		}

		public string FindNextButtonText {
			get {
				return "Znajdź następny";
			}
		}

		public string FindNextButtonToolTip {
			get {
				return "Znajdź następny";
			}
		}

		public string FirstPageButtonToolTip {
			get {
				return "Pierwsza strona";
			}
		}

		public string LastPageButtonToolTip {
			get {
				return "Ostatnia strona";
			}
		}

		public string NextPageButtonToolTip {
			get {
				return "Następna strona";
			}
		}

		/// <summary>
		/// Used after a search has already found matches and runs out; TextNotFound covers a search
		/// with no hit at all.
		/// </summary>
		public string NoMoreMatches {
			get {
				return "Nie znaleziono pasujących wartości.";
			}
		}

		/// <summary>
		/// The three Null texts label the checkbox that sets a nullable parameter to null and the
		/// value shown for it.
		/// </summary>
		public string NullCheckBoxText {
			get {
				return "Null";
			}
		}

		public string NullCheckBoxToolTip {
			get {
				return "Null";
			}
		}

		public string NullValueText {
			get {
				return "Null";
			}
		}

		/// <summary>
		/// The viewer's word for "of" in its page counter, placed between the current page number
		/// and the total.
		/// </summary>
		public string PageOf {
			get {
				return "z";
			}
		}

		public string PageSetupButtonToolTip {
			get {
				return "Ustawienia strony";
			}
		}

		public string PageSetupMenuItemText {
			get {
				return "Ustawienia strony";
			}
		}

		public string ParameterAreaButtonToolTip {
			get {
				return "Parametry";
			}
		}

		public string PasswordPrompt {
			get {
				return "Hasło";
			}
		}

		public string PreviousPageButtonToolTip {
			get {
				return "Poprzednia strona";
			}
		}

		public string PrintButtonToolTip {
			get {
				return "Drukuj";
			}
		}

		public string PrintLayoutButtonToolTip {
			get {
				return "Podgląd wydruku";
			}
		}

		public string PrintLayoutMenuItemText {
			get {
				return "Ustawienia wydruku";
			}
		}

		public string PrintMenuItemText {
			get {
				return "Drukuj";
			}
		}

		/// <summary>
		/// Text shown while the report is being processed.
		/// </summary>
		public string ProgressText {
			get {
				return "Proszę czekać...";
			}
		}

		public string RefreshButtonToolTip {
			get {
				return "Odśwież";
			}
		}

		public string RefreshMenuItemText {
			get {
				return "Odśwież";
			}
		}

		public string SearchTextBoxToolTip {
			get {
				return "Szukaj";
			}
		}

		public string SelectAll {
			get {
				return "Zaznacz wszystko";
			}
		}

		public string SelectAValue {
			get {
				return "Zaznacz wartość";
			}
		}

		public string StopButtonToolTip {
			get {
				return "Zatrzymaj";
			}
		}

		public string StopMenuItemText {
			get {
				return "Zatrzymaj";
			}
		}

		public string TextNotFound {
			get {
				return "Tekst nie został znaleziony.";
			}
		}

		public string TotalPagesToolTip {
			get {
				return "Liczba stron";
			}
		}

		public string TrueValueText {
			get {
				return "Prawda";
			}
		}

		public string UserNamePrompt {
			get {
				return "Użytkownik";
			}
		}

		public string ViewReportButtonText {
			get {
				return "Przeglądaj raport";
			}
		}

		public string ViewReportButtonToolTip {
			get {
				return "Przeglądaj raport";
			}
		}

		public string ZoomControlToolTip {
			get {
				return "Powiększenie";
			}
		}

		public string ZoomMenuItemText {
			get {
				return "Powiększenie";
			}
		}

		public string ZoomToPageWidth {
			get {
				return "Szerokość strony";
			}
		}

		public string ZoomToWholePage {
			get {
				return "Cała strona";
			}
		}

		/// <summary>
		/// The members from here on answer IReportViewerMessages2.
		/// </summary>
		public string AllFilesFilter {
			get {
				return "Wszystkie pliki";
			}
		}

		public string CredentialMissingUserNameError(string dataSourcePrompt) {
			// The prompt is appended after a space. A null prompt concatenates as an empty string,
			// so only the prefix and the space remain.
			return "CredentialMissingUserNameError " + dataSourcePrompt;
		}

		public string DateToolTip {
			get {
				return "Data";
			}
		}

		public string ExportErrorTitle {
			get {
				return "Błąd eksportu.";
			}
		}

		public string FloatToolTip {
			get {
				return "Liczba rzeczywista";
			}
		}

		public string GetLocalizedNameForRenderingExtension(string format) {
			// The format name is appended to a fixed word, so a format "PDF" is listed as
			// "Dokument PDF".
			return "Dokument " + format;
		}

		public string HyperlinkErrorTitle {
			get {
				return "Niepoprawne łącze";
			}
		}

		public string IntToolTip {
			get {
				return "Liczba";
			}
		}

		public string MessageBoxTitle {
			get {
				return "Uwaga";
			}
		}

		public string ParameterMissingSelectionError(string parameterPrompt) {
			return "ParameterMissingSelectionError " + parameterPrompt;
		}

		public string ParameterMissingValueError(string parameterPrompt) {
			// The parameter prompt is appended after the fixed sentence and a space.
			return "Wartość parametru nie została podana " + parameterPrompt;
		}

		public string ProcessingStopped {
			get {
				return "Wstrzymano przetwarzanie";
			}
		}

		public string PromptAreaErrorTitle {
			get {
				return "PromptAreaErrorTitle";
			}
		}

		public string StringToolTip {
			get {
				return "Napis";
			}
		}
	}
}
