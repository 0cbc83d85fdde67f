/*
 * Base class for data models that reach SQL Server directly or, as a remote client, through the
 * inherited web call. Connection details come from the current permissions object through
 * Aplikacja.App.Upr. An ambient transaction lives in Tran: GetTransaction opens a connection,
 * begins a ReadCommitted transaction and stores it. After that, GetCommand called without an
 * argument enlists new commands in that transaction until it is committed or rolled back. Oper and
 * DataCzas are bindable fields that every model inherits.
 */
using Infra.Interfejsy;
using System;
using System.Data;
using System.Data.SqlClient;
using Infra.Bazy;
using Infra.Enums;
using Infra.WebAPI.Client;
using Newtonsoft.Json;

namespace Infra.KlasyBazowe
{
    public abstract class InfraModelBase: WebAPICommonClient, IModelInfra
    {



        /// <summary>
        /// Model widoku klienta (WPF, Xamarin, UWP), z którego serwer bierze klucz obiektu.
        /// </summary>
        [JsonIgnoreAttribute]
        public IModel ModelView { get; set; }

        string _Oper = string.Empty;
        [JsonIgnoreAttribute]
        protected static DostepBd Baza
        {
            get
            {
                // In RemoteServer mode Upr builds a new permissions object each time, so every
                // read of Baza goes through the thread-to-login lookup.
                return Upr.DajDostepBd();
            }
        }

        [JsonIgnoreAttribute]
        protected static Infra.Bezpieczenstwo.Uprawnienia Upr
        {
            get
            {
                return Aplikacja.App.Upr;
            }
        }
        // A server serves each request on its own thread (Aplikacja.Upr maps the thread to its
        // login), so there the transaction belongs to the thread; a remote client never opens one
        // (its models hand the call on to the server first).
        [ThreadStatic]
        static SqlTransaction _tranWatek;
        static SqlTransaction _tran;
        [JsonIgnoreAttribute]
        protected static SqlTransaction Tran
        {
            get
            {
                // The mode is read on every access, so switching WorkMode changes which slot is
                // used.
                return Aplikacja.WorkMode == WorkModeEnum.RemoteServer ? _tranWatek : _tran;
            }
            set
            {
                if (Aplikacja.WorkMode == WorkModeEnum.RemoteServer) _tranWatek = value;
                else _tran = value;
            }
        }

        /// <summary>
        /// Cache for non-web modes; an empty string means the value has not been computed yet.
        /// </summary>
        static string cnstr = "";
        protected static string CnStr
        {
            get
            {
                // In RemoteClient mode the string is rebuilt on every read instead of being
                // cached.
                if (Aplikacja.App.IsWebApp)
                {
                    return ConnectionStringHelper.ConvertToSQLConnectionString(Baza.DajConnectionString());
                }
                else
                {
                    if (cnstr == "") cnstr = ConnectionStringHelper.ConvertToSQLConnectionString(Baza.DajConnectionString());
                    return cnstr;
                }
            }
        }
        protected static SqlCommand GetCommand(SqlTransaction trn = null)
        {
            SqlConnection cnn = null;
            if (Tran != null)
            {
                // SqlTransaction.Connection becomes null after commit or rollback, so a finished
                // ambient transaction is dropped here before it can be reused.
                if (Tran.Connection == null) Tran = null;
            }
            // An explicit trn wins. Otherwise the ambient transaction's connection is reused.
            // Otherwise a new connection is created, which is not opened here, so the caller must
            // open and dispose it.
            if (trn == null)
            {
                if (Tran != null && Tran.Connection != null)
                {
                    cnn = Tran.Connection;
                }
                else
                {
                    cnn = new SqlConnection(CnStr);
                }
            }
            else
            {
                cnn = trn.Connection;
            }
            SqlCommand c = cnn.CreateCommand();
            if (trn != null)
            {
                c.Transaction = trn;
            }
            else
            {
                if (Tran != null)
                {
                    c.Transaction = Tran;
                }
            }
            return c;
        }
        public static SqlTransaction GetTransaction()
        {
            SqlConnection cnn = new SqlConnection(CnStr);
            cnn.Open();
            SqlTransaction trn = cnn.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
            // The caller owns the returned transaction and its connection. Once it commits or
            // rolls back, the next GetCommand clears Tran.
            Tran = trn;
            return trn;
        }
        public string Oper
        {
            get
            {
                return _Oper;
            }
            set
            {
                SetProperty(ref _Oper, value, nameof(Oper));
            }
        }
        /// <summary>
        /// Defaults to the moment the model is constructed.
        /// </summary>
        DateTime _DataCzas = DateTime.Now;
        public DateTime DataCzas
        {
            get
            {
                return _DataCzas;
            }
            set
            {
                SetProperty(ref _DataCzas, value, nameof(DataCzas));
            }
        }

        /// <summary>
        /// Reading this member or either of the two below throws unless a derived model overrides
        /// it.
        /// </summary>
        public virtual string ModelOpisProsty
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public virtual string ModelOpisZlozony
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public virtual string ModelKlucz
        {
            get
            {
                throw new NotImplementedException();
            }
        }


        /// <summary>
        /// Zwraca Opis Operatora
        /// </summary>
        /// <returns></returns>
        public string GetOperDescription()
        {
            // Without a permissions object, the raw Oper value is returned instead of the user
            // description.
            if (Upr != null)
                return Upr.DajOpisUzytkownika(this.Oper);
            else
                return this.Oper;
        }
    }
}
