/*
 * Holds at most one open database transaction for the whole process in static fields, together
 * with the object that opened it. A begin while one is open is ignored, so nested callers share
 * the outer transaction and only its opener can commit it. A rollback needs no owner.
 */
using System.Data.Common;

namespace QuabeVo.Database
{
    public class TransactionEngine
    {
	    static DbTransaction transaction = null;
        static DataEngine                transactionEngine = null;

        static object transactionOwner = null;

//--------------------------------------------------------------------------
        public static void BeginTransaction(object owner, DataEngine currentEngine)
        {
            // A BeginTransaction from another owner while one is open does nothing and does not
            // record that owner.
            if (transaction == null)
            {
                transactionOwner = owner;
		        transaction = currentEngine.BeginTransaction();
                transactionEngine = currentEngine;
            }
	    }

//--------------------------------------------------------------------------
        public static void CommitTransaction(object owner)
        {
            if (transaction != null)
                if (owner == transactionOwner)
                {
                    transaction.Commit();
                    transaction = null;
                    transactionOwner = null;
                }
	    }

//--------------------------------------------------------------------------
        public static void RollbackTransaction()
        {
            // Rollback ends the transaction and clears the owner, so a later begin opens a new one.
            if (transaction != null)
            {
                transaction.Rollback();
                transaction = null;
                transactionOwner = null;
            }
	    }

        /// <summary>
        /// Returns null when no transaction is open.
        /// </summary>
        internal static DbTransaction GetCurrentTransaction()
        {
            return transaction;
        }
    }
}
