/*
 * Pulls changed retail card groups, retail cards and program-to-stock links from the server API
 * and writes them into the local database, one pass per kind of data. Each pass reads its sync
 * record to get the last update time, sends it as a Unix timestamp, and inserts every returned row
 * inside one transaction. On success the same transaction also moves the sync record to the
 * class-level start_date, so the rows and the new date commit together. If a row fails, the rows
 * are rolled back and a separate transaction rewrites the sync record instead. Results come back
 * only through the shared ErrorNo and ErrorDescription, which each pass clears first, so callers
 * must check them after awaiting.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GarviDex.Connection;
using GarviDex.Models.Sync;
using GarviDex.Persistents.Api;
using GarviDex.Persistents.DB;

namespace GarviDex.Persistents.Sync {
  internal partial class SynchronizationPersistent {
    /// <summary>
    /// Syncs retail card groups. SyncRetailCard and SyncPromoProgramStock below follow the same
    /// steps with their own API name, row type, columns and sync id, so a change to the flow here
    /// usually has to be repeated in both.
    /// </summary>
    private async Task SyncRetailCardGroup() {
      // Resets the shared error fields so an error left by an earlier pass is not reported for
      // this one.
      ClearErrorInfo();

      LocalDbPersistent _localDbPersistent = new LocalDbPersistent();
      SyncProcess[] _data_by_id = _localDbPersistent.Get((long) SyncProcessData.retail_card_group);
      if (_localDbPersistent.ErrorNo > 0) {
        ErrorNo          = _localDbPersistent.ErrorNo;
        ErrorDescription = _localDbPersistent.ErrorDescription;
        return;
      }

      // Relies on Get returning at least one record when ErrorNo is 0. The first record's date is
      // the lower bound sent to the API.
      DateTime _last_update = _data_by_id[0].date;

      PersistentAction<RetailCardGroupSync[]> _current = new PersistentAction<RetailCardGroupSync[]>(
        ApiName.GetRetailCardGroup);
      // The server is asked only for rows changed since this time, passed as a Unix timestamp.
      RetailCardGroupSyncGet _current_params = new RetailCardGroupSyncGet {
        last_update = _last_update.ConvertToUnixTimestamp()
      };
      RetailCardGroupSync[] _buffer_all = await _current.Act(_current_params);
      if (_current.ErrorNo > 0) {
        // Any API failure becomes code 2001, with the API's own code and text kept in the
        // description, so a caller can tell a network error from a database one.
        ErrorNo          = 2001;
        ErrorDescription = string.Format("Сетевая ошибка [{0}] {1}", _current.ErrorNo, _current.ErrorDescription);
        return;
      }

      // A null or empty result means nothing changed on the server. The method returns with
      // ErrorNo still 0, without opening a connection and without moving the sync date.
      if (!_buffer_all.NotNullAndHasLength())
        return;

      DBConnection _connection = new DBConnection();
      if (!_connection.OpenConnection(39)) {
        ErrorNo          = _connection.ErrorNo;
        ErrorDescription = _connection.ErrorDescription;
        return;
      }

      // All inserts and the final sync-date update share this transaction, so either every row and
      // the new date are stored or none are.
      if (!_connection.StartTransact()) {
        ErrorNo          = _connection.ErrorNo;
        ErrorDescription = _connection.ErrorDescription;
        _connection.CloseConnection(201);
        return;
      }

      List<string> _columns;
      List<string> _values;
      foreach (RetailCardGroupSync item in _buffer_all) {
        // Columns and values are paired by position. Adding a column means adding its value at the
        // same index in both lists.
        _columns = new List<string> {
          RetailCardGroupSyncDAO.A,
          RetailCardGroupSyncDAO.B,
          RetailCardGroupSyncDAO.D,
          RetailCardGroupSyncDAO.I,
          RetailCardGroupSyncDAO.C
        };
        // Booleans become 1 or 0 through Convert.ToInt32, and last_update becomes a quoted local
        // date-time string. For example, id 5, parent_id 2, name " Gold " and deleted false give
        // the values 5, 2, the quoted Gold, 0 and the quoted local time.
        _values = new List<string> {
          item.id.ToString(),
          item.parent_id.ToString(),
          item.name.Trim().QuotedStr(),
          Convert.ToInt32(item.deleted).ToString(),
          $"'{UnixTimeStamp.ConvertFromUnixTimestampLocal(item.last_update).ToString()}'"
        };

        // Builds one statement per row: the CU text, the column list in parentheses, then DM and
        // the value list.
        _connection.SQL = $"{RetailCardGroupSyncDAO.CU}({string.Join(Chars.COMMA, _columns)}){Chars.SP}" +
                          $"{RetailCardGroupSyncDAO.DM}{Chars.SP}({string.Join(Chars.COMMA, _values)})";

        if (!_connection.Execute()) {
          ErrorNo          = _connection.ErrorNo;
          ErrorDescription = _connection.ErrorDescription;
          // Rolling back drops every row already inserted in this pass, not only the failed one.
          // The insert's ErrorNo and ErrorDescription stay set even if the steps below succeed, so
          // the caller still sees the failure.
          _connection.RollBackTransact();

          if (!_connection.StartTransact()) {
            ErrorNo          = _connection.ErrorNo;
            ErrorDescription = _connection.ErrorDescription;
            _connection.CloseConnection(202);
            return;
          }

          // In a fresh transaction, the sync record matched on A with this pass's id gets A set to
          // the DateTimeLocal type and B passed through UNIX_TIMESTAMP. The start_date update
          // further down is not reached on this path.
          _connection.SQL = $"{LocalDbPersistentDAO.DY}{Chars.SP}{LocalDbPersistentDAO.A} = " +
                            $"{(int) ESyncDateType.DateTimeLocal}, " +
                            $"{LocalDbPersistentDAO.B} = UNIX_TIMESTAMP({LocalDbPersistentDAO.B}) " +
                            $"WHERE {LocalDbPersistentDAO.A}{Chars.EQ}{(int) SyncProcessData.retail_card_group}";

          if (!_connection.Execute()) {
            ErrorNo          = _connection.ErrorNo;
            ErrorDescription = _connection.ErrorDescription;
            _connection.RollBackTransact();
            _connection.CloseConnection(203);
            return;
          }

          if (!_connection.CommitTransact()) {
            ErrorNo          = _connection.ErrorNo;
            ErrorDescription = _connection.ErrorDescription;
            _connection.RollBackTransact();
            _connection.CloseConnection(204);
            return;
          }

          // Returns after the failure-path commit, so the rest of the batch is not attempted in
          // this pass.
          _connection.CloseConnection(205);
          return;
        }
      }

      // When start_date is below 1, the inserted rows are committed but the sync record is left as
      // it was. The next pass then asks the server from the same last update time again.
      if (start_date < 1) {
        if (!_connection.CommitTransact()) {
          ErrorNo          = _connection.ErrorNo;
          ErrorDescription = _connection.ErrorDescription;
          _connection.RollBackTransact();
          _connection.CloseConnection(207);
          return;
        }

        _connection.CloseConnection(208);
        return;
      }

      // Sets this pass's sync record to the UTC type and to start_date converted to local time. It
      // runs inside the insert transaction, so the next pass starts from start_date only if the
      // rows were stored too.
      _connection.SQL = $"{RetailCardGroupSyncDAO.DP}{Chars.SP}{RetailCardGroupSyncDAO.A} = {(int) ESyncDateType.UTC}, " +
                        $"{RetailCardGroupSyncDAO.B} = " +
                        $"'{start_date.ConvertFromUnixTimestampLocal()}'{Chars.SP}" +
                        $"{RetailCardGroupSyncDAO.CS}{Chars.SP}{LocalDbPersistentDAO.A}" +
                        $"{Chars.EQ}{(int) SyncProcessData.retail_card_group}";
      if (!_connection.Execute()) {
        ErrorNo          = _connection.ErrorNo;
        ErrorDescription = _connection.ErrorDescription;
        _connection.RollBackTransact();
        _connection.CloseConnection(206);
        return;
      }

      // A failed commit rolls back the rows and the date update together.
      if (!_connection.CommitTransact()) {
        ErrorNo          = _connection.ErrorNo;
        ErrorDescription = _connection.ErrorDescription;
        _connection.RollBackTransact();
        _connection.CloseConnection(207);
        return;
      }

      _connection.CloseConnection(208);
    }

    /// <summary>
    /// Same flow as SyncRetailCardGroup, here for retail cards, with sync id retail_card and ten
    /// columns per row.
    /// </summary>
    private async Task SyncRetailCard() {
      ClearErrorInfo();

      LocalDbPersistent _localDbPersistent = new LocalDbPersistent();
      SyncProcess[] _data_by_id = _localDbPersistent.Get((long) SyncProcessData.retail_card);
      if (_localDbPersistent.ErrorNo > 0) {
        ErrorNo          = _localDbPersistent.ErrorNo;
        ErrorDescription = _localDbPersistent.ErrorDescription;
        return;
      }

      DateTime _last_update = _data_by_id[0].date;

      PersistentAction<RetailCardSync[]> _current = new PersistentAction<RetailCardSync[]>(ApiName.GetRetailCard);
      RetailCardSyncGet _current_params = new RetailCardSyncGet {
        last_update = _last_update.ConvertToUnixTimestamp()
      };
      RetailCardSync[] _buffer_all = await _current.Act(_current_params);
      if (_current.ErrorNo > 0) {
        ErrorNo          = 2001;
        ErrorDescription = string.Format("Сетевая ошибка [{0}] {1}", _current.ErrorNo, _current.ErrorDescription);
        return;
      }

      if (!_buffer_all.NotNullAndHasLength())
        return;

      DBConnection _connection = new DBConnection();
      if (!_connection.OpenConnection(40)) {
        ErrorNo          = _connection.ErrorNo;
        ErrorDescription = _connection.ErrorDescription;
        return;
      }

      if (!_connection.StartTransact()) {
        ErrorNo          = _connection.ErrorNo;
        ErrorDescription = _connection.ErrorDescription;
        _connection.CloseConnection(209);
        return;
      }

      List<string> _columns;
      List<string> _values;
      foreach (RetailCardSync item in _buffer_all) {
        _columns = new List<string> {
          RetailCardSyncDAO.A,
          RetailCardSyncDAO.B,
          RetailCardSyncDAO.D,
          RetailCardSyncDAO.I,
          RetailCardSyncDAO.C,
          RetailCardSyncDAO.E,
          RetailCardSyncDAO.J,
          RetailCardSyncDAO.K,
          RetailCardSyncDAO.M,
          RetailCardSyncDAO.Y
        };
        // barcode_value and expiry_date are trimmed before quoting, so a null there throws before
        // any SQL runs. For example, unlimited true, enabled true and deleted false put 1, 1 and 0
        // at the sixth, eighth and ninth positions.
        _values = new List<string> {
          item.id.ToString(),
          item.group_id.ToString(),
          item.customer_id.ToString(),
          item.barcode_value.Trim().QuotedStr(),
          item.promo_id.ToString(),
          Convert.ToInt32(item.unlimited).ToString(),
          item.expiry_date.Trim().QuotedStr(),
          Convert.ToInt32(item.enabled).ToString(),
          Convert.ToInt32(item.deleted).ToString(),
          $"'{UnixTimeStamp.ConvertFromUnixTimestampLocal(item.last_update).ToString()}'"
        };

        _connection.SQL = $"{RetailCardSyncDAO.CU}({string.Join(Chars.COMMA, _columns)}){Chars.SP}" +
                          $"{RetailCardSyncDAO.DM}{Chars.SP}({string.Join(Chars.COMMA, _values)})";

        if (!_connection.Execute()) {
          ErrorNo          = _connection.ErrorNo;
          ErrorDescription = _connection.ErrorDescription;
          // As in the group pass, this discards every card inserted so far and keeps the insert's
          // error for the caller.
          _connection.RollBackTransact();

          if (!_connection.StartTransact()) {
            ErrorNo          = _connection.ErrorNo;
            ErrorDescription = _connection.ErrorDescription;
            _connection.CloseConnection(210);
            return;
          }

          // Marks the retail_card sync record the same way as the group pass does on failure,
          // leaving start_date unused.
          _connection.SQL = $"{LocalDbPersistentDAO.DY}{Chars.SP}{LocalDbPersistentDAO.A} = " +
                            $"{(int) ESyncDateType.DateTimeLocal}, " +
                            $"{LocalDbPersistentDAO.B} = UNIX_TIMESTAMP({LocalDbPersistentDAO.B}) " +
                            $"WHERE {LocalDbPersistentDAO.A}{Chars.EQ}{(int) SyncProcessData.retail_card}";

          if (!_connection.Execute()) {
            ErrorNo          = _connection.ErrorNo;
            ErrorDescription = _connection.ErrorDescription;
            _connection.RollBackTransact();
            _connection.CloseConnection(211);
            return;
          }

          if (!_connection.CommitTransact()) {
            ErrorNo          = _connection.ErrorNo;
            ErrorDescription = _connection.ErrorDescription;
            _connection.RollBackTransact();
            _connection.CloseConnection(212);
            return;
          }

          _connection.CloseConnection(213);
          return;
        }
      }

      // When start_date is below 1, the cards are stored but the sync date stays put, so the same
      // range is requested again next time.
      if (start_date < 1) {
        if (!_connection.CommitTransact()) {
          ErrorNo          = _connection.ErrorNo;
          ErrorDescription = _connection.ErrorDescription;
          _connection.RollBackTransact();
          _connection.CloseConnection(215);
          return;
        }

        _connection.CloseConnection(216);
        return;
      }

      // Moves the retail_card sync record to start_date within the same transaction as the card
      // rows.
      _connection.SQL = $"{RetailCardSyncDAO.DP}{Chars.SP}{RetailCardSyncDAO.A} = {(int) ESyncDateType.UTC}, " +
                        $"{RetailCardSyncDAO.B} = " +
                        $"'{start_date.ConvertFromUnixTimestampLocal()}'{Chars.SP}" +
                        $"{RetailCardSyncDAO.CS}{Chars.SP}{LocalDbPersistentDAO.A}" +
                        $"{Chars.EQ}{(int) SyncProcessData.retail_card}";

      if (!_connection.Execute()) {
        ErrorNo          = _connection.ErrorNo;
        ErrorDescription = _connection.ErrorDescription;
        _connection.RollBackTransact();
        _connection.CloseConnection(214);
        return;
      }

      if (!_connection.CommitTransact()) {
        ErrorNo          = _connection.ErrorNo;
        ErrorDescription = _connection.ErrorDescription;
        _connection.RollBackTransact();
        _connection.CloseConnection(215);
        return;
      }

      _connection.CloseConnection(216);
    }

    /// <summary>
    /// Same flow for program-to-stock links. Each row here is only program_id, stock_id, the
    /// deleted flag and last_update, with no id of its own.
    /// </summary>
    private async Task SyncPromoProgramStock() {
      ClearErrorInfo();

      LocalDbPersistent _localDbPersistent = new LocalDbPersistent();
      SyncProcess[] _data_by_id = _localDbPersistent.Get((long) SyncProcessData.promo_programstock);
      if (_localDbPersistent.ErrorNo > 0) {
        ErrorNo          = _localDbPersistent.ErrorNo;
        ErrorDescription = _localDbPersistent.ErrorDescription;
        return;
      }

      DateTime _last_update = _data_by_id[0].date;

      PersistentAction<Promo_ProgramStock_Sync[]> _current =
        new PersistentAction<Promo_ProgramStock_Sync[]>(ApiName.GetPromo_ProgramStock);
      Promo_ProgramStock_Get_Sync _current_params = new Promo_ProgramStock_Get_Sync {
        last_update = _last_update.ConvertToUnixTimestamp()
      };
      Promo_ProgramStock_Sync[] _buffer_all = await _current.Act(_current_params);
      if (_current.ErrorNo > 0) {
        ErrorNo          = 2001;
        ErrorDescription = string.Format("Сетевая ошибка [{0}] {1}", _current.ErrorNo, _current.ErrorDescription);
        return;
      }

      if (!_buffer_all.NotNullAndHasLength())
        return;

      DBConnection _connection = new DBConnection();
      if (!_connection.OpenConnection(44)) {
        ErrorNo          = _connection.ErrorNo;
        ErrorDescription = _connection.ErrorDescription;
        return;
      }

      if (!_connection.StartTransact()) {
        ErrorNo          = _connection.ErrorNo;
        ErrorDescription = _connection.ErrorDescription;
        _connection.CloseConnection(241);
        return;
      }

      List<string> _columns;
      List<string> _values;
      foreach (Promo_ProgramStock_Sync item in _buffer_all) {
        // This list has only four columns, in a different order from the other two passes, so keep
        // each value matched to this list.
        _columns = new List<string> {
          Promo_ProgramStockSyncDAO.C,
          Promo_ProgramStockSyncDAO.G,
          Promo_ProgramStockSyncDAO.A,
          Promo_ProgramStockSyncDAO.I
        };
        // For example, program_id 3, stock_id 7 and deleted true give 3, 7, 1 and the quoted local
        // time of last_update.
        _values = new List<string> {
          item.program_id.ToString(),
          item.stock_id.ToString(),
          Convert.ToInt32(item.deleted).ToString(),
          $"'{UnixTimeStamp.ConvertFromUnixTimestampLocal(item.last_update).ToString()}'"
        };

        _connection.SQL = $"{Promo_ProgramStockSyncDAO.CU}({string.Join(Chars.COMMA, _columns)}){Chars.SP}" +
                          $"{Promo_ProgramStockSyncDAO.DM}{Chars.SP}({string.Join(Chars.COMMA, _values)})";

        if (!_connection.Execute()) {
          ErrorNo          = _connection.ErrorNo;
          ErrorDescription = _connection.ErrorDescription;
          // Drops all links inserted in this pass. The insert's error stays set for the caller
          // even if the sync-record update below succeeds.
          _connection.RollBackTransact();

          if (!_connection.StartTransact()) {
            ErrorNo          = _connection.ErrorNo;
            ErrorDescription = _connection.ErrorDescription;
            _connection.CloseConnection(242);
            return;
          }

          _connection.SQL = $"{LocalDbPersistentDAO.DY}{Chars.SP}{LocalDbPersistentDAO.A} = " +
                            $"{(int) ESyncDateType.DateTimeLocal}, " +
                            $"{LocalDbPersistentDAO.B} = UNIX_TIMESTAMP({LocalDbPersistentDAO.B}) " +
                            $"WHERE {LocalDbPersistentDAO.A}{Chars.EQ}{(int) SyncProcessData.promo_programstock}";

          if (!_connection.Execute()) {
            ErrorNo          = _connection.ErrorNo;
            ErrorDescription = _connection.ErrorDescription;
            _connection.RollBackTransact();
            _connection.CloseConnection(243);
            return;
          }

          if (!_connection.CommitTransact()) {
            ErrorNo          = _connection.ErrorNo;
            ErrorDescription = _connection.ErrorDescription;
            _connection.RollBackTransact();
            _connection.CloseConnection(244);
            return;
          }

          _connection.CloseConnection(245);
          return;
        }
      }

      // When start_date is below 1, the links are committed without moving the sync date, so they
      // are fetched again on the next pass.
      if (start_date < 1) {
        if (!_connection.CommitTransact()) {
          ErrorNo          = _connection.ErrorNo;
          ErrorDescription = _connection.ErrorDescription;
          _connection.RollBackTransact();
          _connection.CloseConnection(247);
          return;
        }

        _connection.CloseConnection(248);
        return;
      }

      // Moves the promo_programstock sync record to start_date in the same transaction as the link
      // rows.
      _connection.SQL = $"{Promo_ProgramStockSyncDAO.DP}{Chars.SP}{Promo_ProgramStockSyncDAO.A} = " +
                        $"{(int) ESyncDateType.UTC}, " +
                        $"{Promo_ProgramStockSyncDAO.B} = " +
                        $"'{start_date.ConvertFromUnixTimestampLocal()}'{Chars.SP}" +
                        $"{Promo_ProgramStockSyncDAO.CS}{Chars.SP}{LocalDbPersistentDAO.A}" +
                        $"{Chars.EQ}{(int) SyncProcessData.promo_programstock}";
      if (!_connection.Execute()) {
        ErrorNo          = _connection.ErrorNo;
        ErrorDescription = _connection.ErrorDescription;
        _connection.RollBackTransact();
        _connection.CloseConnection(246);
        return;
      }

      if (!_connection.CommitTransact()) {
        ErrorNo          = _connection.ErrorNo;
        ErrorDescription = _connection.ErrorDescription;
        _connection.RollBackTransact();
        _connection.CloseConnection(247);
        return;
      }

      // Closes the connection after a successful commit. Every exit after OpenConnection in these
      // passes closes it before returning.
      _connection.CloseConnection(248);
    }
  }
}
