/*
 * Does the local-database side of the updater: it records an applied version, reads and sets a
 * flag that marks an update as in progress, and runs a downloaded update script. Each method opens
 * its own DBConnection, does its work, and closes it on every exit path, so no connection state is
 * kept between calls. AddVersionToHst and SetUpdateToLocalDb wrap their statement in a transaction
 * and roll it back on any failure once the transaction has started. Outcomes come back only
 * through ErrorNo and ErrorDescription, which every public method clears on entry, so the caller
 * has to check them after each call.
 */
using GarviDex.Connection;
using GarviDex.Models;
using System;
using System.Data;

namespace GarviDex.Persistents.DbUpdater
{
    /// <summary>
    /// Used by PersistentDbUpdateActions to apply scripts and track update state.
    /// </summary>
    class PersistentDb
    {
        #region Error Info
        private void ClearErrorInfo()
        {
            ErrorNo = 0;
            ErrorDescription = "";
        }

        /// <summary>
        /// 0 means success. The only code this class sets itself is 3006; all others come from
        /// DBConnection.
        /// </summary>
        public int ErrorNo { get; private set; }
        public string ErrorDescription { get; private set; } = "";
        #endregion

        //обновление версии в локальной БД
        public void AddVersionToHst(int new_version)
        {
            // Records one version number in the local history table inside a transaction: open,
            // begin, execute, commit, close.
            ClearErrorInfo();

            DBConnection dBConnection = new DBConnection();
            bool res = dBConnection.OpenConnection(2);
            if (!res)
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                return;
            }

            // The transaction is begun before the insert so that a failed execute or commit can be
            // rolled back.
            res = dBConnection.StartTransact();
            if (!res)
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                dBConnection.CloseConnection(11);
                return;
            }

            // The statement is built from two encoded parts, and string.Format puts new_version
            // into the second part as its {0} argument.
            dBConnection.SQL = AuxTools.xor("583335383936381E536E6532711A0125052923206D2F66373E33232710763F2F2D3E") + string.Format(AuxTools.xor("796C66596D632A41655C58766142686565286441645E65627425786772677C647A6B4F"), new_version);
            res = dBConnection.Execute();
            if (!res)
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                dBConnection.RollBackTransact();
                dBConnection.CloseConnection(12);
                return;
            }

            res = dBConnection.CommitTransact();
            if (!res)
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                dBConnection.RollBackTransact();
                dBConnection.CloseConnection(13);
                return;
            }

            dBConnection.CloseConnection(14);
        }

        /// <summary>
        /// Returns false both on error and when the flag is off, so callers must use ErrorNo to
        /// tell the two apart.
        /// </summary>
        public bool GetIsDbUpdating()
        {
            ClearErrorInfo();

            DBConnection dBConnection = new DBConnection();
            bool res = dBConnection.OpenConnection(3);
            if (!res)
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                return false;
            }

            dBConnection.SQL = AuxTools.xor("1B3051090A0400792E7B6A6E4F2949611E0016616565212D2A726C2D2D002A14");
            // Select reports failure through ErrorNo, not through its return value, so ErrorNo is
            // checked directly.
            System.Data.DataTable dataTable = dBConnection.Select();
            if (dBConnection.ErrorNo > 0)
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                dBConnection.CloseConnection(15);
                return false;
            }
            // Anything other than exactly one row (for example, an empty table) counts as "not
            // updating" and returns false without setting an error.
            if (dataTable.Rows.Count != 1)
            {
                dBConnection.CloseConnection(16);
                return false;
            }

            // The flag column is read as text and then converted: "1" becomes 1 and then true, and
            // "0" becomes false. Text that is not numeric makes Convert.ToInt16 throw.
            bool res2 = Convert.ToBoolean(Convert.ToInt16(dataTable.Rows[0].Field<string>(AuxTools.xor("282C54540F3C171E15040E15141417010940470A1C1D42"))));
            dBConnection.CloseConnection(16);
            return res2;
        }

        /// <summary>
        /// Turns the in-progress flag on or off by running one of two encoded statements, picked by
        /// is_updating.
        /// </summary>
        public void SetUpdateToLocalDb(bool is_updating)
        {
            ClearErrorInfo();

            DBConnection dBConnection = new DBConnection();
            bool res = dBConnection.OpenConnection(4);
            if (!res)
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                return;
            }

            res = dBConnection.StartTransact();
            if (!res)
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                dBConnection.CloseConnection(4);
                return;
            }

            if (is_updating) { dBConnection.SQL = AuxTools.xor("04270C2E177D2A34392A312A267F2D2C3B252A3327321E16267B3731271C2F"); }
            else { dBConnection.SQL = AuxTools.xor("3F5F594E51665A6446266E292273182B303F16102E130B2F3821083427171E"); }
            
            // Errors from ExecuteInt are likewise signalled through ErrorNo, which is checked
            // before the returned number.
            int res2 = dBConnection.ExecuteInt();
            if (dBConnection.ErrorNo > 0)
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                dBConnection.RollBackTransact();
                dBConnection.CloseConnection(5);
                return;
            }
            // The returned number must be exactly 1. Any other value, such as 0, rolls back and
            // sets 3006 with no description.
            if (res2 != 1)
            {
                ErrorNo = 3006;
                dBConnection.RollBackTransact();
                dBConnection.CloseConnection(6);
                return;
            }

            res = dBConnection.CommitTransact();
            if (!res)
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                dBConnection.RollBackTransact();
                dBConnection.CloseConnection(7);
                return;
            }

            dBConnection.CloseConnection(8);
        }

        /// <summary>
        /// Runs the given script text through ExecuteScript on a new connection; this method begins
        /// no transaction of its own.
        /// </summary>
        public void ExecuteUpd(string _sql)
        {
            ClearErrorInfo();

            DBConnection dBConnection = new DBConnection();
            bool res = dBConnection.OpenConnection(5);
            if (!res)
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                return;
            }

            dBConnection.SQL = _sql;
            res = dBConnection.ExecuteScript();
            if (!res)
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                dBConnection.RollBackTransact();
                dBConnection.CloseConnection(9);
                return;
            }

           dBConnection.CloseConnection(10);
        }
    }
}
