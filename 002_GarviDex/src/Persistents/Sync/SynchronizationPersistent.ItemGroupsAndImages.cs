/*
 * Pulls item groups, item images and item last costs from a remote API and writes them into a
 * local Firebird database with UPDATE OR INSERT statements. Each method first reads its stored
 * process record through LocalDbPersistent, keyed by a SyncProcessFunction value, and sends that
 * record's date as a Unix timestamp so the endpoint returns only later changes. Failures are
 * reported by copying ErrorNo and ErrorDescription from the failing helper into this object and
 * returning early, after ClearErrorInfo has reset them. Groups and last costs are upserted in one
 * transaction that also stamps the SYNCHRONIZATION_PROCESS row when start_date is at least 1.
 * Images are fetched page by page with an offset, their bytes are downloaded from each URL, and
 * each page gets its own connection and transaction.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GarviDex.Connection;
using GarviDex.Global;
using GarviDex.Global.Settings;
using GarviDex.Models.Sync;
using GarviDex.Persistents.Api;
using GarviDex.Persistents.DB;

namespace GarviDex.Persistents.Sync
{
    // ReSharper disable once InconsistentNaming
    internal partial class SynchronizationPersistent
    {
        // ReSharper disable once MemberHidesStaticFromOuterClass
        // ReSharper disable once InconsistentNaming
        public async Task SyncItemGroup()
        {
            // Resets the error state so a caller that checks ErrorNo after awaiting sees only this
            // run's outcome.
            this.ClearErrorInfo();

            var prProc = new LocalDbPersistent();
            // runProc[0] is read below, so the returned list needs at least one entry once no
            // error is reported; an empty list would throw at that indexing.
            var runProc = prProc.Get((int)Api.Models.SyncProcessFunction.SyncItemGroup);
            if (prProc.ErrorNo > 0)
            {
                this.ErrorNo = prProc.ErrorNo;
                this.ErrorDescription = prProc.ErrorDescription;
                return;
            }

            // The date of the last recorded run; only groups changed after it are requested.
            var lastUpdate = runProc[0].date;

            var groupPa = new PersistentAction<ItemGroupSync[]>("sync/item_group");
            var itemGroupGet = new ItemGroupSyncGet()
            {
                last_update = lastUpdate.ConvertToUnixTimestamp(),
            };

            var itemGroups = await groupPa.Act(itemGroupGet);
            if (groupPa.ErrorNo > 0)
            {
                // Any API failure is reported under the fixed number 2001, with the API's own
                // number and text folded into the description, e.g. ErrorNo 5 with "timeout"
                // becomes "5 timeout".
                this.ErrorNo = 2001;
                this.ErrorDescription = $"{groupPa.ErrorNo} {groupPa.ErrorDescription}";
                return;
            }

            // Reaching here means groupPa.ErrorNo is not above zero, so an empty or null result
            // ends the run without an error and without advancing the process date.
            if (!itemGroups.NotNullAndHasLength())
            {
                this.ErrorNo = groupPa.ErrorNo;
                this.ErrorDescription = groupPa.ErrorDescription;
                return;
            }

            var dbi = new DBConnection();
            // Every OpenConnection and CloseConnection call passes the base code plus a different
            // offset (+1, +3 to +10), so the number identifies which step touched the connection.
            if (!dbi.OpenConnection((int)Api.Models.ErrorCode.SyncItemGroupPersistentError + 1))
            {
                this.ErrorNo = dbi.ErrorNo;
                this.ErrorDescription = dbi.ErrorDescription;
                return;
            }

            // One transaction covers all group upserts and the date stamp below, so they are
            // committed together or not at all.
            if (!dbi.StartTransact())
            {
                this.ErrorNo = dbi.ErrorNo;
                this.ErrorDescription = dbi.ErrorDescription;
                dbi.CloseConnection((int)Api.Models.ErrorCode.SyncItemGroupPersistentError + 3);
                return;
            }

            foreach (var itemGroup in itemGroups)
            {
                // The names and values lists are joined position by position into the statement,
                // so an entry added to one must be added at the same position in the other.
                var names = new List<string>
                {
                    "ID",
                    "PARENT_ID",
                    "NAME",
                    "IS_DELETED",
                    "LAST_UPDATE",
                };
                // Numbers are inlined as text, the deleted flag becomes 0 or 1 through
                // Convert.ToInt32, and LAST_UPDATE is computed by Firebird as that many seconds
                // after 1970-01-01; only the name goes through the ?NAME parameter.
                var values = new List<string>
                {
                    itemGroup.id.ToString(),
                    itemGroup.parent_id.ToString(),
                    "?NAME",
                    Convert.ToInt32(itemGroup.deleted).ToString(),
                    $"DATEADD(SECOND, {itemGroup.last_update.ConvertFromUnixTimestampLocal()}, '1970-1-1')",
                };

                // Without a MATCHING clause Firebird matches on the table's primary key, so a
                // group with an existing ID is overwritten and a new ID is inserted.
                dbi.SQL = $@"UPDATE OR INSERT INTO ITEM_GROUP ({string.Join(", ", names)}) 
		VALUES ({string.Join(", ", values)});";

                // The name is trimmed before binding, so stray leading or trailing spaces from the
                // API are not stored.
                var namePar = new FirebirdSql.Data.FirebirdClient.FbParameter("NAME", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar)
                {
                    SourceColumn = "NAME",
                    Value = itemGroup.name.Trim()
                };

                // On failure the whole batch is rolled back, so no partial set of groups remains,
                // and the error is then written in a fresh transaction.
                if (!dbi.ExecuteWithParameters(namePar))
                {
                    this.ErrorNo = dbi.ErrorNo;
                    this.ErrorDescription = dbi.ErrorDescription;
                    dbi.RollBackTransact();

                    //Error log
                    if (!dbi.StartTransact())
                    {
                        this.ErrorNo = dbi.ErrorNo;
                        this.ErrorDescription = dbi.ErrorDescription;
                        dbi.CloseConnection((int)Api.Models.ErrorCode.SyncItemGroupPersistentError + 4);
                        return;
                    }

                    // dbi.SQL still holds the failed upsert while this string is built, so the log
                    // holds the error text and the statement joined by ';', with single quotes
                    // doubled to keep a valid literal, e.g. it's becomes it''s.
                    dbi.SQL = $@"UPDATE SYNCHRONIZATION_PROCESS SET ERROR_NO = {(int)Api.Models.ErrorCode.SyncItemGroupPersistentError},
	ERROR_DESCRIPTION = '{($"{this.ErrorDescription};{dbi.SQL}").Replace("'", "''")}'
	WHERE SYNCHRONIZATION_PROCESS.FUNCTION_ID = {(int)Api.Models.SyncProcessFunction.SyncItemGroup};";

                    if (!dbi.Execute())
                    {
                        this.ErrorNo = dbi.ErrorNo;
                        this.ErrorDescription = dbi.ErrorDescription;
                        dbi.RollBackTransact();
                        dbi.CloseConnection((int)Api.Models.ErrorCode.SyncItemGroupPersistentError + 5);
                        return;
                    }

                    if (!dbi.CommitTransact())
                    {
                        this.ErrorNo = dbi.ErrorNo;
                        this.ErrorDescription = dbi.ErrorDescription;
                        dbi.RollBackTransact();
                        dbi.CloseConnection((int)Api.Models.ErrorCode.SyncItemGroupPersistentError + 6);
                        return;
                    }

                    // The run ends after logging; DATE is left unchanged, so the next run asks
                    // again from the same last date.
                    dbi.CloseConnection((int)Api.Models.ErrorCode.SyncItemGroupPersistentError + 7);
                    return;
                }
            }

            //Update last job date if syncronized some data
            if (this.start_date >= 1)
            {
                // When start_date is at least 1 it becomes the new DATE and the error columns are
                // reset to NoError; the enum is interpolated as its member name, giving the text
                // NoError.
                dbi.SQL = $@"UPDATE SYNCHRONIZATION_PROCESS SET DATE = '{this.start_date.ConvertFromUnixTimestampLocal()}', 
ERROR_NO = {(int)Api.Models.ErrorCode.NoError},
ERROR_DESCRIPTION = '{Api.Models.ErrorCode.NoError}'
WHERE SYNCHRONIZATION_PROCESS.FUNCTION_ID = {(int)Api.Models.SyncProcessFunction.SyncItemGroup};";

                if (!dbi.Execute())
                {
                    this.ErrorNo = dbi.ErrorNo;
                    this.ErrorDescription = dbi.ErrorDescription;
                    dbi.RollBackTransact();
                    dbi.CloseConnection((int)Api.Models.ErrorCode.SyncItemGroupPersistentError + 8);
                    return;
                }

                if (!dbi.CommitTransact())
                {
                    this.ErrorNo = dbi.ErrorNo;
                    this.ErrorDescription = dbi.ErrorDescription;
                    dbi.RollBackTransact();
                    dbi.CloseConnection((int)Api.Models.ErrorCode.SyncItemGroupPersistentError + 9);
                    return;
                }
            }
            else if (!dbi.CommitTransact())
            {
                // Reached only when start_date is below 1 and committing the upserts failed; in
                // that branch the process row is never touched.
                this.ErrorNo = dbi.ErrorNo;
                this.ErrorDescription = dbi.ErrorDescription;
                dbi.RollBackTransact();
            }

            // Reached after a successful commit and also after a failed final commit that was
            // rolled back.
            dbi.CloseConnection((int)Api.Models.ErrorCode.SyncItemGroupPersistentError + 10);
        }

        // ReSharper disable once MemberHidesStaticFromOuterClass
        // ReSharper disable once InconsistentNaming
        // ReSharper disable once UnusedMember.Global
        public async Task SyncItemImage()
        {
            // Same reset as in SyncItemGroup, so ErrorNo reflects only this run.
            this.ClearErrorInfo();

            var prProc = new LocalDbPersistent();
            // The image process record is keyed by SyncItemImagePersistentError, and the same
            // value keys the error record and the date stamp below.
            var runProc = prProc.Get((int)Api.Models.SyncProcessFunction.SyncItemImagePersistentError);
            if (prProc.ErrorNo > 0)
            {
                this.ErrorNo = prProc.ErrorNo;
                this.ErrorDescription = prProc.ErrorDescription;
                return;
            }

            var lastUpdate = runProc[0].date;

            var imagePa = new PersistentAction<ItemImageSync[]>("sync/item_image");
            // The offset starts at 0, the server's first page; afterwards it comes only from
            // next_offset of pages that held rows.
            var offset = 0;
            while (true)
            {
                // Each page repeats the same last_update and takes its page size from
                // Setting.synchronization.QueryLimit.
                var itemImageGet = new ItemImageSyncGet()
                {
                    last_update = lastUpdate.ConvertToUnixTimestamp(),
                    limit = Setting.synchronization.QueryLimit,
                    offset = offset,
                };
                // Image bytes are not requested from the API; they are downloaded separately from
                // each url below.
                itemImageGet.include_data = false;

                var itemImageQueryResult = await imagePa.PagingAction(itemImageGet);
                if (imagePa.ErrorNo > 0)
                {
                    // As with groups, API failures are reported under 2001 with the API's number
                    // and text in the description.
                    this.ErrorNo = 2001;
                    this.ErrorDescription = $"{imagePa.ErrorNo} {imagePa.ErrorDescription}";
                    return;
                }

                var totalRows = 0;
                var itemImages = (ItemImageSync[])itemImageQueryResult.result;
                // An empty page leaves offset at its previous value; e.g. pages answering
                // next_offset 100, 200 and then 0 are all processed, and the loop stops after the
                // third.
                if (itemImages.NotNullAndHasLength())
                {
                    offset = itemImageQueryResult.next_offset;
                    totalRows = (int)itemImageQueryResult.total;
                }
                
                if (itemImages.NotNullAndHasLength())
                {
                    // A page opens and closes its own connection, so pages already committed stay
                    // stored if a later page fails.
                    var dbi = new DBConnection();
                    if (!dbi.OpenConnection((int)Api.Models.ErrorCode.SyncItemImagePersistentError + 0))
                    {
                        this.ErrorNo = dbi.ErrorNo;
                        this.ErrorDescription = dbi.ErrorDescription;
                        return;
                    }

                    if (!dbi.StartTransact())
                    {
                        this.ErrorNo = dbi.ErrorNo;
                        this.ErrorDescription = dbi.ErrorDescription;
                        dbi.CloseConnection((int)Api.Models.ErrorCode.SyncItemImagePersistentError + 0);
                        return;
                    }

                    foreach (var itemImage in itemImages)
                    {
                        // data stays null when the url is blank, the image is deleted, or the
                        // download returns null.
                        var data = (byte[]) null;

                        //Get image
                        if (!string.IsNullOrWhiteSpace(itemImage.url) && !itemImage.deleted)
                        {
                            // FileDownload.Get runs synchronously inside this async method, once
                            // per image in turn.
                            var image = FileDownload.Get(itemImage.url);
                            if (image != null)
                            {
                                data = image;
                            }
                        }

                        var names = new List<string>
                        {
                            "ID",
                            "ITEM_ID",
                            "HEIGHT",
                            "WIDTH",
                            "SIZE",
                            "IS_DELETED",
                            "LAST_UPDATE",
                            "URL"
                        };
                        // The URL is inlined as a quoted literal with its quotes doubled; a null
                        // url interpolates as empty text and is stored as ''.
                        var values = new List<string>
                        {
                            itemImage.id.ToString(),
                            itemImage.item_id.ToString(),
                            itemImage.height.ToString(),
                            itemImage.width.ToString(),
                            itemImage.size.ToString(),
                            Convert.ToInt32(itemImage.deleted).ToString(),
                            $"DATEADD(SECOND, {itemImage.last_update.ConvertFromUnixTimestampLocal()}, '1970-1-1')",
                            $"'{itemImage.url?.Replace("'", "''")}'",
                        };
                        // With bytes, DATA is bound as ?DATA. Without bytes a live image is
                        // skipped, leaving any stored row untouched, while a deleted image is
                        // written with DATA NULL.
                        if (data.NotNullAndHasLength())
                        {
                            names.Add("DATA");
                            values.Add("?DATA");
                        }
                        else
                        {
                            if (!itemImage.deleted)
                            {
                                continue;
                            }
                            
                            names.Add("DATA");
                            values.Add("NULL");
                        }

                        // Same primary-key upsert as for groups: an existing image ID is
                        // overwritten.
                        dbi.SQL = $@"UPDATE OR INSERT INTO ITEM_IMAGE ({string.Join(", ", names)}) 
		VALUES ({string.Join(", ", values)});";
                        
                        // ReSharper disable once InvertIf
                        if (!itemImage.deleted)
                        {
                            // Non-deleted images reaching here always have bytes, bound as a
                            // binary parameter; deleted rows run without parameters because DATA
                            // is the literal NULL.
                            var par = new FirebirdSql.Data.FirebirdClient.FbParameter("DATA", FirebirdSql.Data.FirebirdClient.FbDbType.Binary)
                            {
                                SourceColumn = "DATA",
                                Value = data
                            };
                            
                            if (!dbi.ExecuteWithParameters(par))
                            {
                                this.ErrorNo = dbi.ErrorNo;
                                this.ErrorDescription = dbi.ErrorDescription;
                                dbi.RollBackTransact();
                                // The rollback comes before SetErrorToSyncProccess, so the error
                                // record is not discarded together with the failed page.
                                this.SetErrorToSyncProccess(dbi, (int) Api.Models.SyncProcessFunction.SyncItemImagePersistentError);
                                return;
                            }
                        }
                        else
                        {
                            if (!dbi.Execute())
                            {
                                this.ErrorNo = dbi.ErrorNo;
                                this.ErrorDescription = dbi.ErrorDescription;
                                dbi.RollBackTransact();
                                this.SetErrorToSyncProccess(dbi, (int) Api.Models.SyncProcessFunction.SyncItemImagePersistentError);
                                return;
                            }
                        }
                    }

                    // Commits the whole page at once; a failed commit rolls it back and ends the
                    // run.
                    if (!dbi.CommitTransact())
                    {
                        this.ErrorNo = dbi.ErrorNo;
                        this.ErrorDescription = dbi.ErrorDescription;
                        dbi.RollBackTransact();
                        dbi.CloseConnection((int)Api.Models.ErrorCode.SyncItemImagePersistentError + 0);
                        return;
                    }

                    dbi.CloseConnection((int)Api.Models.ErrorCode.SyncItemImagePersistentError + 0);
                }
                
                // An offset of zero or below after a page ends paging, including when the very
                // first page is empty.
                if (offset <= 0)
                {
                    break;
                }
            }

            //Update last job date if syncronized some data
            if (this.start_date >= 1)
            {
                // The page connections are all closed by now, so the date stamp opens its own;
                // unlike groups, it runs even when no page held rows.
                var dbi = new DBConnection();
                if (!dbi.OpenConnection((int)Api.Models.ErrorCode.SyncItemImagePersistentError + 0))
                {
                    this.ErrorNo = dbi.ErrorNo;
                    this.ErrorDescription = dbi.ErrorDescription;
                    return;
                }
                
                if (!dbi.StartTransact())
                {
                    this.ErrorNo = dbi.ErrorNo;
                    this.ErrorDescription = dbi.ErrorDescription;
                    dbi.CloseConnection((int)Api.Models.ErrorCode.SyncItemImagePersistentError + 0);
                    return;
                }
                
                // Stamps DATE with start_date and resets the error columns for the image process
                // record.
                dbi.SQL = $@"UPDATE SYNCHRONIZATION_PROCESS SET DATE = '{this.start_date.ConvertFromUnixTimestampLocal()}', 
ERROR_NO = {(int)Api.Models.ErrorCode.NoError},
ERROR_DESCRIPTION = '{Api.Models.ErrorCode.NoError}'
WHERE SYNCHRONIZATION_PROCESS.FUNCTION_ID = {(int)Api.Models.SyncProcessFunction.SyncItemImagePersistentError};";

                if (!dbi.Execute())
                {
                    this.ErrorNo = dbi.ErrorNo;
                    this.ErrorDescription = dbi.ErrorDescription;
                    dbi.RollBackTransact();
                    dbi.CloseConnection((int)Api.Models.ErrorCode.SyncItemImagePersistentError + 0);
                    return;
                }

                if (!dbi.CommitTransact())
                {
                    this.ErrorNo = dbi.ErrorNo;
                    this.ErrorDescription = dbi.ErrorDescription;
                    dbi.RollBackTransact();
                    dbi.CloseConnection((int)Api.Models.ErrorCode.SyncItemImagePersistentError + 0);
                    return;
                }
                
                dbi.CloseConnection((int)Api.Models.ErrorCode.SyncItemImagePersistentError + 0);
            }
        }

        public async Task SyncItemLastCost()
        {
            this.ClearErrorInfo();

            var prProc = new LocalDbPersistent();
            // The first record is taken in the same expression as the lookup, before ErrorNo is
            // checked.
            var runProc = prProc.Get((int)Api.Models.SyncProcessFunction.SyncItemLastCostPersistentError)[0];
            if (prProc.ErrorNo > 0)
            {
                this.ErrorNo = prProc.ErrorNo;
                this.ErrorDescription = prProc.ErrorDescription;
                return;
            }

            // Only costs changed after this date are requested.
            var lastUpdate = runProc.date;

            var itemLastCostPa = new PersistentAction<ItemLastCostSync[]>("sync/item_last_cost");
            var itemLastCostGet = new ItemLastCostSyncGet()
            {
                last_update = lastUpdate.ConvertToUnixTimestamp(),
            };

            var itemLastCost = await itemLastCostPa.Act(itemLastCostGet);
            if (itemLastCostPa.ErrorNo > 0)
            {
                // API failures use the same 2001 reporting as the other two methods.
                this.ErrorNo = 2001;
                this.ErrorDescription = $"{itemLastCostPa.ErrorNo} {itemLastCostPa.ErrorDescription}";
                return;
            }

            // An empty result ends the run with no error and without advancing the process date.
            if (!itemLastCost.NotNullAndHasLength())
            {
                this.ErrorNo = itemLastCostPa.ErrorNo;
                this.ErrorDescription = itemLastCostPa.ErrorDescription;
                return;
            }

            var dbi = new DBConnection();
            if (!dbi.OpenConnection((int)Api.Models.ErrorCode.SyncItemLastCostPersistentError + 1))
            {
                this.ErrorNo = dbi.ErrorNo;
                this.ErrorDescription = dbi.ErrorDescription;
                return;
            }

            // One transaction holds every cost upsert and the date stamp below.
            if (!dbi.StartTransact())
            {
                this.ErrorNo = dbi.ErrorNo;
                this.ErrorDescription = dbi.ErrorDescription;
                dbi.CloseConnection((int)Api.Models.ErrorCode.SyncItemLastCostPersistentError + 3);
                return;
            }

            // The loop variable is named itemGroup but holds ItemLastCostSync entries.
            foreach (var itemGroup in itemLastCost)
            {
                var names = new List<string>
                {
                    "ITEM_ID",
                    "EXTENDED_COST",
                    "LAST_UPDATE"
                };
                // id goes to ITEM_ID and price to EXTENDED_COST, both inlined as their ToString
                // text with no parameter.
                var values = new List<string>
                {
                    itemGroup.id.ToString(),
                    itemGroup.price.ToString(),
                    $"DATEADD(SECOND, {itemGroup.last_update.ConvertFromUnixTimestampLocal()}, '1970-1-1')"
                };
                var conditions = new List<string>
                {
                    "ITEM_ID",
                };
                // MATCHING (ITEM_ID) makes Firebird find the row by ITEM_ID instead of the primary
                // key, so each item keeps one cost row that is updated or inserted.
                dbi.SQL = $@"UPDATE OR INSERT INTO ITEM_EXTENDED ({string.Join(", ", names)}) 
		VALUES ({string.Join(", ", values)})" + $@" MATCHING ({string.Join(", ", conditions)});";

                if (!dbi.Execute())
                {
                    this.ErrorNo = dbi.ErrorNo;
                    this.ErrorDescription = dbi.ErrorDescription;
                    dbi.RollBackTransact();

                    //Error log
                    if (!dbi.StartTransact())
                    {
                        this.ErrorNo = dbi.ErrorNo;
                        this.ErrorDescription = dbi.ErrorDescription;
                        dbi.CloseConnection((int)Api.Models.ErrorCode.SyncItemLastCostPersistentError + 4);
                        return;
                    }

                    // As with groups, the message and the failed statement are stored with quotes
                    // doubled, in a transaction of their own after the rollback.
                    dbi.SQL = $@"UPDATE SYNCHRONIZATION_PROCESS SET ERROR_NO = {(int)Api.Models.ErrorCode.SyncItemLastCostPersistentError},
	ERROR_DESCRIPTION = '{($"{this.ErrorDescription};{dbi.SQL}").Replace("'", "''")}'
	WHERE SYNCHRONIZATION_PROCESS.FUNCTION_ID = {(int)Api.Models.SyncProcessFunction.SyncItemLastCostPersistentError};";

                    if (!dbi.Execute())
                    {
                        this.ErrorNo = dbi.ErrorNo;
                        this.ErrorDescription = dbi.ErrorDescription;
                        dbi.RollBackTransact();
                        dbi.CloseConnection((int)Api.Models.ErrorCode.SyncItemLastCostPersistentError + 5);
                        return;
                    }

                    if (!dbi.CommitTransact())
                    {
                        this.ErrorNo = dbi.ErrorNo;
                        this.ErrorDescription = dbi.ErrorDescription;
                        dbi.RollBackTransact();
                        dbi.CloseConnection((int)Api.Models.ErrorCode.SyncItemLastCostPersistentError + 6);
                        return;
                    }

                    // The process date stays unchanged after a failure, so the next run requests
                    // the same range again.
                    dbi.CloseConnection((int)Api.Models.ErrorCode.SyncItemLastCostPersistentError + 7);
                    return;
                }
            }

            //Update last job date if syncronized some data
            if (this.start_date >= 1)
            {
                // Runs in the same transaction as the upserts, so the new date is committed only
                // together with the costs.
                dbi.SQL = $@"UPDATE SYNCHRONIZATION_PROCESS SET DATE = '{this.start_date.ConvertFromUnixTimestampLocal()}', 
ERROR_NO = {(int)Api.Models.ErrorCode.NoError},
ERROR_DESCRIPTION = '{Api.Models.ErrorCode.NoError}'
WHERE SYNCHRONIZATION_PROCESS.FUNCTION_ID = {(int)Api.Models.SyncProcessFunction.SyncItemLastCostPersistentError};";

                if (!dbi.Execute())
                {
                    this.ErrorNo = dbi.ErrorNo;
                    this.ErrorDescription = dbi.ErrorDescription;
                    dbi.RollBackTransact();
                    dbi.CloseConnection((int)Api.Models.ErrorCode.SyncItemLastCostPersistentError + 8);
                    return;
                }

                if (!dbi.CommitTransact())
                {
                    this.ErrorNo = dbi.ErrorNo;
                    this.ErrorDescription = dbi.ErrorDescription;
                    dbi.RollBackTransact();
                    dbi.CloseConnection((int)Api.Models.ErrorCode.SyncItemLastCostPersistentError + 9);
                    return;
                }
            }
            else if (!dbi.CommitTransact())
            {
                // Reached only when start_date is below 1 and the upsert commit failed.
                this.ErrorNo = dbi.ErrorNo;
                this.ErrorDescription = dbi.ErrorDescription;
                dbi.RollBackTransact();
            }

            // Closes the connection after the final commit, whether it succeeded or was rolled
            // back.
            dbi.CloseConnection((int)Api.Models.ErrorCode.SyncItemLastCostPersistentError + 10);
        }
    }
}
