/*
 * Saves status changes for retail sale documents and reads back the stock operations that belong
 * to a sale. Each method builds SQL text and runs it through execSql, querySql or a
 * TransactionSession. Most status changes touch only docsales rows whose docsale_status_id is 0,
 * so a sale in any other state is left alone. Writes with more than one step go through connect,
 * startTransaction, execTransactionSql and endTransaction, rolling back and closing on failure and
 * copying the session's error number and description into ErrorNo and ErrorDescription. The
 * readers return null when ErrorNo is above zero after the query or the table is null, and
 * otherwise map each row into an array.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using FirebirdSql.Data.FirebirdClient;
using Newtonsoft.Json;
using System.Linq;
using System.Security.Policy;
using SybeTo.Models;
using SybeTo.Models.Retail;
using System.Runtime.Remoting.Messaging;
using System.ComponentModel.Design;
using static SybeTo.Persistents.Retail.PersistentRetail;
using DevExpress.XtraExport.Xls;
using System.Security.Cryptography;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
namespace SybeTo.Persistents.Retail
{
	public partial class PersistentRetail
	{
		/// <summary>
		/// Writes the external promo operation id into opr.amount and the sale uuid into
		/// opr.comment on the opr row whose id and reason are both 0. CancelExternalPromoOperation
		/// later finds rows by that same comment value.
		/// </summary>
		public bool CloseExternalPromoOperation(DocSale doc_sale)
		{
			string _sql = "update opr set opr.amount=" + doc_sale.external_promo_data.opr_id.ToString() + ",opr.comment= " + doc_sale.uuid + " where opr.id=0 and opr.reason=0";
			return this.execSql(_sql);
		}
		/// <summary>
		/// Deletes the opr rows whose comment equals the sale uuid, which are the rows
		/// CloseExternalPromoOperation tagged.
		/// </summary>
		public bool CancelExternalPromoOperation(DocSale doc_sale)
		{
			string _sql = "delete from opr where opr.comment= " + doc_sale.uuid;
			return this.execSql(_sql);
		}
		/// <summary>
		/// Sets the sale to Closed and stamps closecheck_date, then marks its stock operations as
		/// reversed. The stock step runs only if the header update succeeded.
		/// </summary>
		public bool CloseSale(DocSale doc_sale)
		{
			bool retVal = this.execSql("update docsales set docsale_status_id=" + (int)SaleStatus.Closed + ",closecheck_date=current_timestamp where uuid=" + doc_sale.uuid.QuotedStr());
			if (retVal)
			{
				// The search is by document uuid (searchByCode false), and the query returns only
				// rows with storno=0.
				StockOperation[] stockOperations_REF = this.GetStockOperations_REF(doc_sale.uuid, false);
				StockOperation[] array = stockOperations_REF;
				for (int i = 0; i < array.Length; i++)
				{
					StockOperation stockOperation = array[i];
					// Operations that already have a reversal or carry a storno uuid are skipped,
					// so each operation is reversed at most once here.
					if (!stockOperation.has_storno && string.IsNullOrEmpty(stockOperation.storno_uuid))
					{
						string _sql = "";
						if (doc_sale.is_return)
						{
							// The barcode becomes the quantity, "X", the item id, "R" and the
							// default storage id. For example, item 15 in storage 3 gives
							// "<quantity>X15R3".
							_sql = "update stoper set storno=1,is_valid=0,status_changed_at=current_timestamp,barcode='" + stockOperation.quantity.ToSQLString() + "X" + string.Format("{0}R{1}", stockOperation.item.id, PosSettings.GetDefaultStorageId()) + "' where uuid=" + stockOperation.uuid.QuotedStr();
						}
						else
						{
							_sql = " update stoper set storno=1,is_valid=0,status_changed_at=current_timestamp,barcode='" + stockOperation.quantity.ToSQLString() + "X" + string.Format("{0}R{1}", stockOperation.item.id, PosSettings.GetDefaultStorageId()) + "' where uuid=" + stockOperation.uuid.QuotedStr();
						}
						// retVal keeps only the result of the last update, so the method's return
						// reflects the last statement run.
						retVal = this.execSql(_sql);
					}
				}
			}
			return retVal;
		}
		/// <summary>
		/// Without the delay permission it returns false and changes nothing. Otherwise it moves a
		/// status-0 sale to Delayed, then reverses that sale's stock operations inside one
		/// transaction.
		/// </summary>
		public bool DelaySale(string doc_sale)
		{
			bool result;
			if (!this.CheckPermission(PersistentRetail.PermissionEnum.doc_sale_status_delay_sale))
			{
				result = false;
			}
			else
			{
				this.CheckStorage();
				TransactionSession session = new TransactionSession();
				if (!session.connect())
				{
					this.ErrorNo = session.getErrorNo();
					this.ErrorDescription = session.getErrorDescription();
					result = false;
				}
				else
				{
					// This status update is sent through getTransactionSqlData before
					// startTransaction, so it is not part of the transaction that follows.
					session.setTransactionSqlCommand("update docsales set docsale_status_id=" + (int)SaleStatus.Delayed + ",is_valid=0,status_changed_at=current_timestamp where uuid=" + doc_sale.QuotedStr() + " and docsale_status_id=" + 0);
					DataTable affectedRowsCheck_dt = session.getTransactionSqlData();
					if (session.getErrorNo() > 0)
					{
						this.ErrorNo = session.getErrorNo();
						this.ErrorDescription = session.getErrorDescription();
						session.close();
						result = false;
					}
					else
					{
						// A non-empty result table stops the method with ErrorNo 3008, before any
						// stock row is touched.
						if (affectedRowsCheck_dt.Rows.Count > 0)
						{
							this.ErrorNo = 3008;
							this.ErrorDescription = "Affected rows count = 0";
							result = false;
						}
						else
						{
							if (!session.startTransaction())
							{
								this.ErrorNo = session.getErrorNo();
								this.ErrorDescription = session.getErrorDescription();
								session.close();
								result = false;
							}
							else
							{
								// Only rows with storno=0 are updated, and barcode=barcode leaves
								// the existing barcode as it is while the status fields change.
								session.setTransactionSqlCommand("update stoper set storno=1,is_valid=0,status_changed_at=current_timestamp,barcode= barcode where uuid_docsale=" + doc_sale.QuotedStr() + " and storno=0");
								session.execTransactionSql();
								if (session.getErrorNo() != 0)
								{
									this.ErrorNo = session.getErrorNo();
									this.ErrorDescription = session.getErrorDescription();
									session.rollBackTransaction();
									session.close();
									result = false;
								}
								else
								{
									// A failed commit is rolled back as well, and true is returned
									// only after a successful commit and close.
									if (!session.endTransaction())
									{
										this.ErrorNo = session.getErrorNo();
										this.ErrorDescription = session.getErrorDescription();
										session.rollBackTransaction();
										session.close();
										result = false;
									}
									else
									{
										session.close();
										result = true;
									}
								}
							}
						}
					}
				}
			}
			return result;
		}
		/// <summary>
		/// If the sale has any payment with payment_status_id 0, it returns false with ErrorNo 3029
		/// and the status is not changed. Otherwise it moves a status-0 sale to DelayedPayment.
		/// </summary>
		public bool DelayPayment(string doc_sale)
		{
			if (this.querySql("select id from payments where uuid_docsale=" + doc_sale.QuotedStr() + " and payment_status_id=" + 0).Rows.Count > 0)
			{
				this.ErrorNo = 3029;
				return false;
			}
			return this.execSql("update docsales set docsale_status_id=" + (int)SaleStatus.DelayedPayment + " where uuid=" + doc_sale.QuotedStr() + " and docsale_status_id=" + 0);
		}
		/// <summary>
		/// Returns true when the query finds no payment with payment_status_id 0 for the sale, and
		/// false when at least one exists.
		/// </summary>
		public bool NoPaymnetsCheck(string doc_sale)
		{
			this.CheckStorage();
			bool result;
			if (this.querySql("select id from payments where uuid_docsale=" + doc_sale.QuotedStr() + " and payment_status_id=" + 0).Rows.Count > 0)
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Refuses with ErrorNo 3041 when the sale has a payment with status 0. Otherwise it sets
		/// Canceled and is_valid=0, and only on a status-0 sale.
		/// </summary>
		public bool CancelSale(string doc_sale)
		{
			if (!this.NoPaymnetsCheck(doc_sale))
			{
				this.ErrorNo = 3041;
				return false;
			}
			return this.execSql("update docsales set is_valid=0,docsale_status_id=" + (int)SaleStatus.Canceled + " where uuid=" + doc_sale.QuotedStr() + " and docsale_status_id=" + 0);
		}
		public bool CancelDelayedSales()
		{
			// Sets status 99 on every sale for this POS's park name whose status is 2.
			return this.execSql("update docsales set docsale_status_id=" + 99 + " where Parkname=" + string.Format("{0}", PosSettings.GetParkName()) + " and docsale_status_id=" + 2);
		}
		/// <summary>
		/// Returns false when GetPriceTypeById finds no price type. Otherwise it sets price_type_id
		/// on the sale's payments that have status 0.
		/// </summary>
		public bool ChangePriceType(string doc_sale_uuid, long price_type_id)
		{
			PriceType priceType = this.GetPriceTypeById(price_type_id);
			bool result;
			if (priceType == null)
			{
				result = false;
			}
			else
			{
				result = this.execSql(" update payments set price_type_id=" + string.Format("{0}", price_type_id) + " where uuid_docsale=" + doc_sale_uuid + " and payment_status_id=" + 0);
			}
			return result;
		}
		/// <summary>
		/// Runs a single payments update in its own transaction. On an execution or commit failure
		/// it rolls back, closes the session and copies the error into ErrorNo and
		/// ErrorDescription.
		/// </summary>
		public bool SetRefundInfoToDocSale(string doc_sale_uuid, RefundInfo refund_info)
		{
			this.CheckStorage();
			TransactionSession session = new TransactionSession();
			bool result;
			if (!session.connect())
			{
				this.ErrorNo = session.getErrorNo();
				this.ErrorDescription = session.getErrorDescription();
				result = false;
			}
			else
			{
				if (!session.startTransaction())
				{
					this.ErrorNo = session.getErrorNo();
					this.ErrorDescription = session.getErrorDescription();
					result = false;
				}
				else
				{
					string _sql;
					// A null or blank QRCodeURL takes the first branch, which calls Trim on
					// TerminalID, ReceiptNo and FiscalSign and formats the date as yyyy-MM-dd
					// HH:mm:ss. A non-blank URL is trimmed, quoted and stored in act_sum.
					if (string.IsNullOrWhiteSpace(refund_info.QRCodeURL))
					{
						_sql = string.Concat(new string[]
						{
							"update payments set terminal_id='",
							doc_sale_uuid,
							"', inout_order=",
							refund_info.TerminalID.Trim(),
							", document_no=",
							refund_info.ReceiptNo.Trim(),
							", extra_uid=",
							refund_info.FiscalSign.Trim(),
							", timestamp=",
							refund_info.DateTime.ToString("yyyy-MM-dd HH:mm:ss"),
							",is_valid=1 where uuid_docsale="
						});
					}
					else
					{
						_sql = string.Concat(new string[]
						{
							"update payments set terminal_id='",
							doc_sale_uuid,
							"', act_sum=",
							refund_info.QRCodeURL.Trim().QuotedStr(),
							",is_valid=1 where uuid_docsale="
						});
					}
					session.setTransactionSqlCommand(_sql);
					session.execTransactionSql();
					if (session.getErrorNo() > 0)
					{
						this.ErrorNo = session.getErrorNo();
						this.ErrorDescription = session.getErrorDescription();
						session.rollBackTransaction();
						session.close();
						result = false;
					}
					else
					{
						if (!session.endTransaction())
						{
							this.ErrorNo = session.getErrorNo();
							this.ErrorDescription = session.getErrorDescription();
							session.rollBackTransaction();
							session.close();
							result = false;
						}
						else
						{
							session.close();
							result = true;
						}
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Uses the same transaction pattern as SetRefundInfoToDocSale. It stores the trimmed,
		/// quoted URL in act_sum and sets is_valid=1 on the sale's payments with status 0. A null
		/// qrcodeurl throws at Trim.
		/// </summary>
		public bool SetQrCodeUrlToDocSale(string doc_sale_uuid, string qrcodeurl)
		{
			this.CheckStorage();
			TransactionSession session = new TransactionSession();
			bool result;
			if (!session.connect())
			{
				this.ErrorNo = session.getErrorNo();
				this.ErrorDescription = session.getErrorDescription();
				result = false;
			}
			else
			{
				if (!session.startTransaction())
				{
					this.ErrorNo = session.getErrorNo();
					this.ErrorDescription = session.getErrorDescription();
					result = false;
				}
				else
				{
					string _sql = "update payments set act_sum = " + qrcodeurl.Trim().QuotedStr() + ",is_valid = 1 where uuid_docsale = " + doc_sale_uuid + " and payment_status_id = " + 0;
					session.setTransactionSqlCommand(_sql);
					session.execTransactionSql();
					if (session.getErrorNo() > 0)
					{
						this.ErrorNo = session.getErrorNo();
						this.ErrorDescription = session.getErrorDescription();
						session.rollBackTransaction();
						session.close();
						result = false;
					}
					else
					{
						if (!session.endTransaction())
						{
							this.ErrorNo = session.getErrorNo();
							this.ErrorDescription = session.getErrorDescription();
							session.rollBackTransaction();
							session.close();
							result = false;
						}
						else
						{
							session.close();
							result = true;
						}
					}
				}
			}
			return result;
		}
		public bool SetIsReturnToDocSale(string doc_sale, bool _is_return_new_value, long _return_reason_id = 0L)
		{
			// is_return is written as 1 or 0 through Convert.ToByte. The reason id is written only
			// when it is above zero and is null otherwise. For example, (true, 0) gives
			// is_return=1 and return_reasons_id=null.
			return this.execSql("update docsales set is_return=" + Convert.ToByte(_is_return_new_value).ToString() + ",return_reasons_id=" + ((_return_reason_id > 0L) ? _return_reason_id.ToString() : "null") + " where uuid=" + doc_sale.QuotedStr());
		}
		public bool DocSale_SetOrderId(string doc_sale, long _ordrd_id)
		{
			// The uuid is appended as passed, without QuotedStr.
			return this.execSql(string.Format("update docsales set order_id={0} ", _ordrd_id) + " where uuid=" + doc_sale);
		}
		public bool SetSellerToDocSale(string doc_sale, long _seller_id)
		{
			return this.execSql(string.Format("update docsales set seller_id={0} ", _seller_id) + " where uuid=" + doc_sale);
		}
		public int CreateVCRSale(string _vcr_uuid, string _doc_sale_uuid)
		{
			// Inserts a vcrsales row linking the register uuid to the sale uuid and returns the
			// int from execSqlRetId.
			return this.execSqlRetId("insert into vcrsales(uuid,uuid_docsale) values(" + _vcr_uuid + "," + _doc_sale_uuid + ")");
		}
		/// <summary>
		/// Returns an empty string for a blank uuid, when ErrorNo is non-zero after the query, or
		/// when no row matches. Otherwise it returns the first column of the first row.
		/// </summary>
		public string Get_VCR_Sale_uuid(string _doc_sale_uuid)
		{
			string result;
			if (string.IsNullOrWhiteSpace(_doc_sale_uuid))
			{
				result = string.Empty;
			}
			else
			{
				DataTable dataTable = this.querySql("select uuid from vcrsales where uuid_docsale=" + _doc_sale_uuid);
				if (this.ErrorNo != 0)
				{
					result = string.Empty;
				}
				else
				{
					if (dataTable.Rows.Count < 1)
					{
						result = string.Empty;
					}
					else
					{
						result = dataTable.Rows[0].Field<string>(0);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Filters by document_uuid when searchByCode is false and by document_code otherwise. Only
		/// storno=0 rows are read, ordered by order_id. An empty result gives an empty array, not
		/// null.
		/// </summary>
		public StockOperation[] GetStockOperations_REF(string _search_string, bool searchByCode = true)
		{
			string where_str = "";
			if (!searchByCode)
			{
				where_str = " and stoper.document_uuid=" + _search_string.QuotedStr() + " ";
			}
			else
			{
				where_str = " and stoper.document_code=" + _search_string.QuotedStr("'", true) + " ";
			}
			DataTable dt = this.querySql(this.StockOperations_REF_sql("") + " where stoper.storno=0 " + where_str + " order by stoper.order_id ");
			bool flag = this.ErrorNo > 0;
			StockOperation[] result;
			if (flag)
			{
				result = null;
			}
			else
			{
				bool flag2 = dt == null;
				if (flag2)
				{
					result = null;
				}
				else
				{
					List<StockOperation> stockOpers = new List<StockOperation>();
					foreach (DataRow row in dt.Rows)
					{
						stockOpers.Add(this.getStockOperationFromRow(row));
					}
					result = stockOpers.ToArray();
				}
			}
			return result;
		}
		/// <summary>
		/// Unlike GetStockOperations_REF, it has no storno filter and uses the NO_VALID query and
		/// getStockOperationFromRowEX.
		/// </summary>
		public StockOperation[] GetStockOperations_REF_ForReturn(string _search_string, bool searchByCode = true)
		{
			string where_str = "";
			if (!searchByCode)
			{
				where_str = " and stoper.document_uuid=" + _search_string.QuotedStr() + " ";
			}
			else
			{
				where_str = " and stoper.document_code=" + _search_string.QuotedStr("'", true) + " ";
			}
			// "where 1=1" lets where_str always start with "and".
			DataTable dt = this.querySql(this.StockOperations_REF_NO_VALID_sql("") + " where 1=1 " + where_str + " order by stoper.order_id ");
			bool flag = this.ErrorNo > 0;
			StockOperation[] result;
			if (flag)
			{
				result = null;
			}
			else
			{
				bool flag2 = dt == null;
				if (flag2)
				{
					result = null;
				}
				else
				{
					List<StockOperation> stockOpers = new List<StockOperation>();
					foreach (DataRow row in dt.Rows)
					{
						StockOperation stockOp = this.getStockOperationFromRowEX(row);
						// Unlabeled items are always kept. Labeled items are kept only when
						// quantity_int equals 1000.
						if (!stockOp.item.is_labeled)
						{
							stockOpers.Add(stockOp);
						}
						else
						{
							bool flag3 = stockOp.quantity_int == 1000L;
							if (flag3)
							{
								stockOpers.Add(stockOp);
							}
						}
					}
					result = stockOpers.ToArray();
				}
			}
			return result;
		}
		/// <summary>
		/// Returns a three-state answer: null on a query error, a null table or anything other than
		/// exactly one row; true when the count is above zero; false when it is zero.
		/// </summary>
		public bool? HasStockOperations_TMP(string _document_uuid)
		{
			DataTable cnt_dt = this.querySql("select count(*) as cnt from stoper where stoper.uuid_docsale=" + _document_uuid.QuotedStr());
			bool flag = this.ErrorNo > 0;
			bool? result;
			if (flag)
			{
				result = default(bool?);
			}
			else
			{
				bool flag2 = cnt_dt == null;
				if (flag2)
				{
					result = default(bool?);
				}
				else
				{
					bool flag3 = cnt_dt.Rows.Count != 1;
					if (flag3)
					{
						result = default(bool?);
					}
					else
					{
						// Field<long> expects the cnt column as a 64-bit integer and throws an
						// invalid cast exception for any other type.
						bool flag4 = cnt_dt.Rows[0].Field<long>("cnt") > 0L;
						if (flag4)
						{
							result = new bool?(true);
						}
						else
						{
							result = new bool?(false);
						}
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Reads storno=0 rows whose stoper.uuid matches and sorts them by the requested column. An
		/// unknown field falls back to order_id, and any direction other than DESC sorts ascending.
		/// </summary>
		public StockOperation_ForPromoCheck[] GetStockOperations_TMP_ForPromo(string _document_uuid, StockOperationSortField field = StockOperationSortField.Order, ColumnSortOrderDirection direction = ColumnSortOrderDirection.ASC)
		{
			string sql = "select stoper.uuid, stoper.order_id, stoper.promo_id,  stoper.item_external_code,stoper.item_parent_external_code,stoper.item_group_uuid,stoper.quantity,stoper.price,stoper.price2 from stoper where storno=0 and stoper.uuid=" + _document_uuid + " order by ";
			string str_requested = "";
			switch (field)
			{
			case StockOperationSortField.Order:
				str_requested = "stoper.order_id";
				break;
			case StockOperationSortField.Price:
				str_requested = "stoper.price";
				break;
			case StockOperationSortField.Price2:
				str_requested = "stoper.price2";
				break;
			case StockOperationSortField.Amount:
				str_requested = "stoper.amount";
				break;
			case StockOperationSortField.Amount2:
				str_requested = "stoper.amount2";
				break;
			case StockOperationSortField.Quantity:
				str_requested = "stoper.quantity";
				break;
			default:
				str_requested = "stoper.order_id";
				break;
			}
			bool flag = direction == ColumnSortOrderDirection.DESC;
			if (flag)
			{
				str_requested += " DESC";
			}
			else
			{
				str_requested += " ASC";
			}
			sql += str_requested;
			DataTable dt = this.querySql(sql);
			bool flag2 = this.ErrorNo > 0;
			StockOperation_ForPromoCheck[] result;
			if (flag2)
			{
				result = null;
			}
			else
			{
				bool flag3 = dt == null;
				if (flag3)
				{
					result = null;
				}
				else
				{
					List<StockOperation_ForPromoCheck> stockOpers = new List<StockOperation_ForPromoCheck>();
					// order_sort is the zero-based position in the sorted result, while order
					// keeps the stored order_id. For example, sorting three rows by price DESC
					// gives the highest-priced row order_sort 0.
					int order = 0;
					foreach (DataRow row in dt.Rows)
					{
						StockOperation_ForPromoCheck stockOp = new StockOperation_ForPromoCheck
						{
							uuid = row.Field<string>("uuid"),
							order_sort = order,
							order = System.Convert.ToInt32(row.Field<object>("order_id")),
							promo_id = row.Field<long>("promo_id"),
							item_id = row.Field<long>("item_external_code"),
							item_parent_id = row.Field<long>("item_parent_external_code"),
							item_group_id = row.Field<long>("item_group_uuid"),
							quantity = row.Field<decimal>("quantity"),
							price = row.Field<decimal>("price"),
							price2 = row.Field<decimal>("price2")
						};
						stockOpers.Add(stockOp);
						order++;
					}
					result = stockOpers.ToArray();
				}
			}
			return result;
		}
	}
}
