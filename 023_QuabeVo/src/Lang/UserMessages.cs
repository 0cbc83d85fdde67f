using System;
using System.Windows.Forms;
using System.Resources;
using QuabeVo.Flow;

namespace QuabeVo.Lang
{
	/// <summary>
	/// Standard message dialog boxes with message codes, used in the applications
	/// </summary>
	public class UserMessages
	{
		/// <summary>
		/// Resources manager. Lazy cached value. DO not use this property directly, calll GetResources() instead.
		/// </summary>
		static ResourceManager resources = null;

		/// <summary>
		/// Initialize resource manager and returns it
		/// </summary>
		/// <returns>The resources manager object</returns>
		static ResourceManager GetResources()
		{
			// The lazy setup has no lock; if two threads race, each may build a manager, and the
			// last one assigned is kept.
			if (resources == null)
			{
				resources = new ResourceManager(typeof(UserMessages));
			}
			return resources;
		}

		/// <summary>
		/// Displays a message dialog with an arbitrariy message
		/// </summary>
		/// <param name="message">Message to display</param>
		/// <param name="error">True to display standard error message, false to display a warning message</param>
		public static void DisplayAlertMessage(string message, bool error)
		{
			ResourceManager r = GetResources();
			string title = error ? r.GetString("title_user_error") : r.GetString("title_user_warning");
			MessageBoxIcon icon = error ? MessageBoxIcon.Error : MessageBoxIcon.Warning;
			MessageBox.Show(message, title, MessageBoxButtons.OK, icon);
		}

		/// <summary>
		/// Displays a message dialog asking a confirmation to perform a DELETE-RECORD command
		/// </summary>
		/// <returns>True to confgirm suppression, false to cancel</returns>
		public static bool AskDelete()
		{
			ResourceManager r = GetResources();
			// The No button is the default, so pressing Enter does not confirm the deletion.
			DialogResult dr = MessageBox.Show(r.GetString("message_delete_row"), r.GetString("title_delete"),
				MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
			return (dr == DialogResult.Yes);
		}

		/// <summary>
		/// Displays a message dialog to notify about a report preparation error
		/// </summary>
		/// <param name="ex"></param>
		public static void DisplayReportPreparationError(Exception ex)
		{
			ResourceManager r = GetResources();
			// The full exception text, including the stack trace, goes into the dialog. A null
			// exception just adds nothing after the blank lines.
			MessageBox.Show(r.GetString("message_report_preparation_error") + "\r\n\r\n" + ex?.ToString(), r.GetString("title_error"),
				MessageBoxButtons.OK, MessageBoxIcon.Stop);
		}

		public static void DisplayApplicationError(Exception ex)
		{
			ResourceManager r = GetResources();
			MessageBox.Show(r.GetString("message_general_error") + "\r\n\r\n" + ex?.ToString(), r.GetString("title_error"),
				MessageBoxButtons.OK, MessageBoxIcon.Stop);
			Console.WriteLine(ex?.Message);
		}

		/// <summary>
		/// Displays a message dialog to notify about a database access error
		/// </summary>
		/// <param name="ex"></param>
		public static void DisplayDatabaseAccessError(Exception ex)
		{
			ResourceManager r = GetResources();
			// Unlike the other error dialogs, this one reads ex.Message directly, so a null
			// exception throws here.
			MessageBox.Show(r.GetString("message_database_error") + "\r\n" + ex.Message,
				r.GetString("title_error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
		}

		/// <summary>
		/// Shows a status message about an external library error
		/// </summary>
		/// <param name="name">Name of the external library or function</param>
		/// <param name="errorId">Error kind</param>
		public static void DisplayExternalError(string name, int errorId)
		{
			ResourceManager r = GetResources();
			string txt = r.GetString("message_external_library_error");
			// Error kinds other than 1, 2 and 3 fall back to the generic library message.
			if (errorId == 1)
			{
				txt = r.GetString("message_external_function_search_error");
			}
			if (errorId == 2)
			{
				txt = r.GetString("message_external_function_execution_error");
			}
			if (errorId == 3)
			{
				txt = r.GetString("message_external_function_termination_error");
			}
			MainFormHandlers main = FormStack.Stack.MainHandlers;
			// The notice goes only to the main form's status bar; when there is no main handler it
			// is silently dropped, and no dialog is shown.
			if (main != null)
			{
				main.SetStatusMessage(txt + " " + name);
			}
		}

		/// <summary>
		/// Shows a status message about an external program call error
		/// </summary>
		/// <param name="command">Command that failed</param>
		public static void DisplayProgramCallError(string command)
		{
			ResourceManager r = GetResources();
			MainFormHandlers main = FormStack.Stack.MainHandlers;
			if (main != null)
			{
				string txt = r.GetString("message_external_program_error") + " " + command;
				main.SetStatusMessage(txt);
			}
		}

		/// <summary>
		/// Displays a message dialog to notify about database connect error.
		/// </summary>
		public static bool ReconnectMessage()
		{
			ResourceManager r = GetResources();
			DialogResult dr = MessageBox.Show(r.GetString("message_database_reconnect"),
				r.GetString("title_error"), MessageBoxButtons.RetryCancel, MessageBoxIcon.Stop);
			return (dr == DialogResult.Retry);
		}

		/// <summary>
		/// Displays a message dialog to notify about restoring of the main window caption after standalone report execution ends
		/// </summary>
		public static void RestoreOnExecutionCompleteMessage()
		{
			// Without a main form nothing is shown, because the dialog title comes from that
			// form's caption.
			Form f = FormStack.Stack.MainForm;
			if (f != null)
			{
				MessageBox.Show(UserMessages.GetResources().GetString("message_restore_main_form"), f.Text,
					MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
    }
}
