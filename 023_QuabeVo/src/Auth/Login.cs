using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;

using QuabeVo.Database;

namespace QuabeVo.Auth
{
    /// <summary>
    /// Login form
    /// </summary>
    public partial class Login : Form
    {
        /// <summary>
        /// Set only by the OK and Cancel handlers. Closing the window any other way leaves it
        /// false, so UserName and Password return null.
        /// </summary>
        private bool wasOK;

        /// <summary>
        /// Obtains the name of the user.
        /// </summary>
        /// <returns>The user's name. Returns null if the login has not succedeed</returns>
        public String UserName 	
        {
            get 
            {
                if (wasOK)
                    return textBox1.Text.ToLower().Trim();
                else
                    return null;
            }
        }
         
        //--------------------------------------------

        /// <summary>
        /// Obtains the user's password.
        /// </summary>
        /// <returns>The user's password. Returns null if the login has not succedeed</returns>
        public String Password
        {
            get
            {
                if (wasOK)
                    return textBox2.Text;
                else
                    return null;
            }
        }

        //------------------------------------------------
        public DateTime CurrentDate 
        {
            get
            {
                // Returned even when the dialog was cancelled.
                return dateTimePicker1.Value;
            }
        }

        //------------------------------------------------
        public bool LoginStatus
        {
            get
            {
                return wasOK;
            }
        }

  
        //------------------------------------------------
        private Keys auxTabKey = Keys.Return;
        
        /// <summary>
        /// Default constructor
        /// </summary>
        public Login()
        {
            InitializeComponent();
        }

        //------------------------------------------------
        /// <summary>
        /// Cancels the login process.
        ///  After calling it, <code>LoginStatus</code> is going to return false.
        /// </summary>
        private void bCancel_Click(object sender, EventArgs e)
        {
            wasOK = false;
            this.Close();
        }

        //------------------------------------------------
        /// <summary>
        /// Ends the login calling process successfully.
        ///  After calling it, <code>LoginStatus</code> is going to return true.
        /// </summary>
        private void bOk_Click(object sender, EventArgs e)
        {
            wasOK = true;
            this.Close();
        }

        /// <summary>
        /// Calls to the login user name/password checking procedures and prints error messages
        ///  if the checking fails.
        /// </summary>
        /// <param name="useEncryption">whether the application runs with encrypted data or not</param>
        /// <param name="args">arguments of the run-time command line call</param>
        /// <returns></returns>
        public static bool PerformApplicationLogin(bool useEncryption, string[] args)
        {
            // Runs before any credentials are read, so every path below sees the same user data
            // state.
            if (useEncryption)
                Users.EncryptUserData();

            String user = null;
            String pass = "";
            // Defaults to today in the same invariant format as the parse below, so a missing
            // /date: still parses.
            String date = DateTime.Now.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture);

            // Prefixes are case-sensitive and a later repeat overrides an earlier one. Replace
            // removes every occurrence of the prefix, not only the leading one.
            for (int i = 0; i < args.Length; i++)
            {
                String arg = args[i];
                if (arg.StartsWith("/user:"))
                    user = arg.Replace("/user:", "");
                if (arg.StartsWith("/pass:"))
                    pass = arg.Replace("/pass:", "");
                if (arg.StartsWith("/date:"))
                    date = arg.Replace("/date:", "");
            }

            ResourceManager res = new ResourceManager(typeof(Login));
            // pass and date start non-null and Replace never returns null, so only a missing
            // /user: ends here. An empty password passes.
            if (user == null || pass == null || date == null)
            {
                Console.WriteLine(res.GetString("message_required_parameters_missing"));
                return false;
            }

            DateTime time = DateTime.Now;
            // The date must be exact, with day and month zero-padded to two digits.
            if (!DateTime.TryParseExact(date, "dd-MM-yyyy", CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out time))
            {
                Console.WriteLine(res.GetString("message_incorrect_date_format"));
                return false;
            }

            if (!Users.LogIn(user, pass, time, useEncryption))
                return false;

            return true;
        }

        /// <summary>
        /// Calls to the login procedure with the given user name/password and date.
        /// </summary>
        /// <param name="useEncryption"> whether the application runs with encrypted data or not </param>
        /// <param name="login"> the user name </param>
        /// <param name="pass"> the user password </param>
        /// <param name="date"> the login date </param>
        /// <returns></returns>
        public static bool PerformApplicationLogin(bool useEncryption, string login, string pass, DateTime date)
        {
            if (useEncryption)
                Users.EncryptUserData();
            if (!Users.LogIn(login, pass, date, useEncryption))
                return false;

            return true;
        }

        /// <summary>
        /// Creates a login dialog, and performs the user login and date selection.
        /// </summary>
        /// <param name="useEncryption"> if the application uses encrypted data or not </param>
        /// <returns></returns>
        public static bool PerformApplicationLogin(bool useEncryption)
        {
            if (useEncryption)
                Users.EncryptUserData();

            bool loginWindowOpened = false;
            // The dialog is reopened after each failed login, with empty fields. The loop ends
            // with true on success, or with false when a dialog closes without OK.
            do
            {
                using (Login loginBox = new Login())
                {
                    loginBox.ShowDialog();

                    loginWindowOpened = loginBox.LoginStatus;
                    if (loginWindowOpened)
                        if (!Users.LogIn(loginBox.UserName, loginBox.Password, loginBox.CurrentDate, useEncryption))
                        {
                            System.Windows.Forms.MessageBox.Show(new ResourceManager(typeof(Login)).GetString("message_incorrect_login"));
                        }
                        else
                            return true;
                }
            } while (loginWindowOpened == true);
            return false;
        }

        //----------------------------------------------------
        private void control_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see Enter first. Enter moves focus to the next non-label
            // control, and SuppressKeyPress keeps the key from reaching the focused control.
            if (e.KeyData == auxTabKey)
            {
                Control currentControl = this.ActiveControl;
                do
                {
                    // GetNextControl returns null past the last control. The loop then stops, and
                    // focus stays where it was.
                    currentControl = this.GetNextControl(currentControl, true);
                }

                while (currentControl is Label);

                if (currentControl != null)
                    currentControl.Focus();
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }
    }
}
