/*
 * Adds stock reversals, payment writes, payment reversals, and lookups of payment types, document
 * payments and items to the partial PersistentRetail class. StornoStockOperation and StornoPayment
 * open a Prms session for their reads and call End on every return after Begin succeeds.
 * AddPayment and StornoPayment gather statement strings in a list and hand it to
 * ExecuteTransaction. Failures go into the shared ErrorNo and ErrorDescription fields, and the
 * three write methods clear both with GlobalErrorClear before starting. Read methods run one query
 * through DbGetLocal and turn each row into an array element, mostly through the shared
 * fill_doc_payment and fill_item.
 */
using SybeTo.Models.PaymentSystems;
using SybeTo.Models.Retail;
using System;
using System.Collections.Generic;
using System.Data;

namespace SybeTo.Persistents.Retail
{
	public partial class PersistentRetail
	{
		/// <summary>
		/// Reverses one stock operation. It reads the row matched by _storno_uuid, then inserts a
		/// new row inside a transaction and returns that row's guid as a string, or null with
		/// ErrorNo set. The lookup runs before BeginTrans, so the transaction covers only the
		/// insert.
		/// </summary>
		public string StornoStockOperation(string _storno_uuid)
		{
			GlobalErrorClear();
			Prms prms = new Prms();
			// When Begin fails the session was never opened, so this is the one return that does
			// not call prms.End().
			if (!prms.Begin())
			{
				ErrorNo = prms.ErrorNo();
				ErrorDescription = prms.ErrorDescription();
				return null;
			}
			DataTable dataTable = new DataTable();
			// The query is built by concatenation, not with parameters, so the uuid passes through
			// EscapeSqlLiteral before it is spliced in.
			prms.openSql(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-827934531 ^ -827951711) + EscapeSqlLiteral(_storno_uuid) + KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1110723829 ^ -1110738267));
			dataTable = prms.GetDataTable();
			if (prms.ErrorNo() > 0)
			{
				ErrorNo = prms.ErrorNo();
				ErrorDescription = prms.ErrorDescription();
				prms.End();
				return null;
			}
			// When no row matches, ErrorNo becomes 3013 and ErrorDescription stays as
			// GlobalErrorClear left it.
			if (dataTable.Rows.Count < 1)
			{
				ErrorNo = 3013;
				prms.End();
				return null;
			}
			// Only the first row is read, and any further rows are ignored. Field<T> with a value
			// type throws InvalidCastException on DBNull, so the long, short and decimal columns
			// below must hold values.
			string doc_stock_uuid = dataTable.Rows[0].Field<string>(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(1446416851 ^ 1446442393));
			long store_id = dataTable.Rows[0].Field<long>(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-1834659091 + 271421854) ^ -1563272725));
			long stock_id = dataTable.Rows[0].Field<long>(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(1400534611 ^ 1400550469));
			// num is written back as num + 1, so a stored 2 becomes 3. The sum is an int, so 32767
			// is written as 32768 rather than wrapping.
			short num = dataTable.Rows[0].Field<short>(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(175369804 << 5 ^ 1316859366));
			decimal value = dataTable.Rows[0].Field<decimal>(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-1277299663 + -877014821) ^ 2140658478));
			decimal price = dataTable.Rows[0].Field<decimal>(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(1310155177 ^ 1310162839));
			decimal collection_price = dataTable.Rows[0].Field<decimal>(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-284048812 ^ -284056024));
			decimal operation_count = dataTable.Rows[0].Field<decimal>(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1395782619 ^ -1395758927));
			string doc_date = dataTable.Rows[0].Field<string>(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(638249214 + 529497052) ^ 1167720552));
			string value2 = dataTable.Rows[0].Field<string>(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(2070739586 ^ 2070715982));
			if (!prms.BeginTrans())
			{
				ErrorNo = prms.ErrorNo();
				ErrorDescription = prms.ErrorDescription();
				prms.End();
				return null;
			}
			// The guid is created before the insert so the same value is both stored and returned.
			Guid guid = Guid.NewGuid();
			// The statement places the new guid and two escaped uuids first, then store_id,
			// stock_id and num + 1. It then writes value negated, so 5 becomes -5, and price,
			// collection_price and operation_count unchanged. Each decimal passes through
			// DecimalExtension.ToSQLString, and each string through EscapeSqlLiteral or QuotedStr.
			prms.openSql(string.Concat(new string[]
			{
				KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(1833756926 - -124129803 ^ 1957835917),
				string.Format(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(474778780 ^ 474766732), guid, EscapeSqlLiteral(_storno_uuid), EscapeSqlLiteral(doc_stock_uuid)),
				string.Format(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-(-2020847648) ^ 2020827570), store_id, stock_id, num + 1),
				KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-399071389 ^ 761454010 ^ -984319759)),
				DecimalExtension.ToSQLString(-value),
				KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-2007298399 - 1374859754) ^ 912810153),
				DecimalExtension.ToSQLString(price),
				KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(394984853 ^ 394969483),
				DecimalExtension.ToSQLString(collection_price),
				KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(1636326204 ^ 1636329250),
				DecimalExtension.ToSQLString(operation_count),
				KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(837177265 ^ 837191349),
				EscapeSqlLiteral(doc_date),
				KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(2117225506 ^ 2117246358),
				StringExtension.QuotedStr(value2, KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-(2087913007) ^ -2087919857), false),
				KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1355356221 << 2 ^ -1126465502)
			}));
			prms.ExecSql();
			// An execution error rolls the transaction back before End, so no partial insert
			// remains.
			if (prms.ErrorNo() != 0)
			{
				ErrorNo = prms.ErrorNo();
				ErrorDescription = prms.ErrorDescription();
				prms.RollBack();
				prms.End();
				return null;
			}
			// A failed Commit is treated like an execution error: RollBack, then End, then null.
			if (!prms.Commit())
			{
				ErrorNo = prms.ErrorNo();
				ErrorDescription = prms.ErrorDescription();
				prms.RollBack();
				prms.End();
				return null;
			}
			prms.End();
			return guid.ToString();
		}

		/// <summary>
		/// A null _is_cash leaves text empty, so the query gets no extra fragment. True and false
		/// each splice in a different fixed fragment.
		/// </summary>
		public PaymentType[] GetPaymentTypes(bool? _is_cash = null)
		{
			string text = "";
			if (_is_cash != null)
			{
				if (_is_cash.Value)
				{
					text = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(1054912713 << 4 ^ -301212334);
				}
				else if (!_is_cash.Value)
				{
					// The value is already known to be false on this branch, so this test always
					// passes.
					text = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(393205975 >> 5 ^ 12300086);
				}
			}
			DataTable dataTable = DbGetLocal(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-522635665 ^ -522591119) + text + KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1658215619 ^ -1658220855));
			// A DbGetLocal failure shows up as ErrorNo > 0, and a null table also returns null. An
			// empty table returns an empty array, so callers can tell a failure from having no
			// rows.
			if (ErrorNo > 0)
			{
				return null;
			}
			if (dataTable == null)
			{
				return null;
			}
			List<PaymentType> list = new List<PaymentType>();
			foreach (object obj in dataTable.Rows)
			{
				DataRow dataRow = (DataRow)obj;
				PaymentType item = new PaymentType
				{
					id = dataRow.Field<long>(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(1463533832 ^ 1463527836)),
					name = dataRow.Field<string>(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-130326928 ^ -1535296536 ^ 1548094768)),
					is_cash = Convert.ToBoolean(dataRow.Field<short>(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(365469699 ^ -909175447 ^ -603464278))),
					shortkey = dataRow.Field<short>(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-2007298399 - 1374859754) ^ 912822213)),
					kkm_code = dataRow.Field<long>(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1355356221 << 2 ^ -1126434862))
				};
				list.Add(item);
			}
			return list.ToArray();
		}

		/// <summary>
		/// Rows are mapped by fill_doc_payment, as in GetDocPayment_REF. The two methods differ
		/// only in the fixed string passed to ywnkLYctaD along with the uuid.
		/// </summary>
		public DocPaymentTMP[] GetDocPayment_TMP(string _document_uuid)
		{
			DataTable dataTable = DbGetLocal(ywnkLYctaD(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(100972027 ^ 100951657), _document_uuid));
			if (ErrorNo > 0)
			{
				return null;
			}
			if (dataTable == null)
			{
				return null;
			}
			List<DocPaymentTMP> list = new List<DocPaymentTMP>();
			foreach (object obj in dataTable.Rows)
			{
				DataRow dr = (DataRow)obj;
				DocPaymentTMP item = fill_doc_payment(dr);
				list.Add(item);
			}
			return list.ToArray();
		}

		/// <summary>
		/// Same flow and row mapping as GetDocPayment_TMP; only the fixed string given to
		/// ywnkLYctaD differs.
		/// </summary>
		public DocPaymentTMP[] GetDocPayment_REF(string _document_uuid)
		{
			DataTable dataTable = DbGetLocal(ywnkLYctaD(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1185347791 ^ -1185295119), _document_uuid));
			if (ErrorNo > 0)
			{
				return null;
			}
			if (dataTable == null)
			{
				return null;
			}
			List<DocPaymentTMP> list = new List<DocPaymentTMP>();
			foreach (object obj in dataTable.Rows)
			{
				DataRow dr = (DataRow)obj;
				DocPaymentTMP item = fill_doc_payment(dr);
				list.Add(item);
			}
			return list.ToArray();
		}

		/// <summary>
		/// Adds a payment to a sale. When has_change is set, it also adds a second row for the
		/// change, linked to the payment. Both inserts go through one ExecuteTransaction call, and
		/// the method returns the payment row's guid or null.
		/// </summary>
		public string AddPayment(DocPaymentAdd model)
		{
			GlobalErrorClear();
			List<string> list = new List<string>();
			// A value of zero or less, such as 0 or -10, is rejected with 3008 and a fixed
			// description before anything is built.
			if (model.value <= decimal.Zero)
			{
				ErrorNo = 3008;
				ErrorDescription = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1355356221 << 2 ^ -1126478622);
				return null;
			}
			// With has_change set, change_value must be zero or less. A change_value of 5 fails
			// with 3008, while -5 passes and is written unchanged into the change row.
			if (model.has_change && model.change_value > decimal.Zero)
			{
				ErrorNo = 3008;
				ErrorDescription = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-697979122 ^ -697992404);
				return null;
			}
			Guid guid = Guid.NewGuid();
			// list2 holds column names and list3 the matching values in the same order. Each
			// starts with five entries and has_change adds one to each, so both have five or six.
			// Adding an entry to only one list makes the column and value counts differ.
			List<string> list2 = new List<string>
			{
				KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(1770599143 ^ 1770617049),
				KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1110723829 ^ -1110705831),
				KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(1954445305 ^ -1080007800 ^ -874619361),
				KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-1834659091 + 271421854) ^ -1563251191),
				KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(456861951 ^ 456876647)
			};
			if (model.has_change)
			{
				list2.Add(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-597246279 ^ -597239911));
			}
			List<string> list3 = new List<string>
			{
				string.Format(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1972926089 ^ -1972911637), guid),
				KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-(-2020847648) ^ 2020866278) + EscapeSqlLiteral(model.doc_sale_uuid) + KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-742783124 - -480848926 ^ -261915796),
				model.type_id.ToString(),
				DecimalExtension.ToSQLString(model.value),
				KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(2070739586 ^ 2070720556) + EscapeSqlLiteral(model.doc_sale_uuid) + KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-(-1932979302)) ^ 1932961560)
			};
			if (model.has_change)
			{
				list3.Add(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(1966508442 ^ 1966508242));
			}
			// Both lists are joined with separators and placed between fixed fragments to form one
			// insert statement.
			list.Add(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1972926089 ^ -1972911361) + string.Join(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(142615867 ^ 142612773), list2) + KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(813463797 ^ 813445927) + string.Join(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(~-2068414069 ^ 2068414212), list3) + KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-480822819 ^ -819324049 ^ 746416944));
			// The change row gets its own guid2 and carries the payment's guid through
			// string.Format, which ties it to the first row. list4 and list5 each hold six entries
			// in matching order, and running both statements in one transaction keeps the pair
			// together.
			if (model.has_change)
			{
				Guid guid2 = Guid.NewGuid();
				List<string> list4 = new List<string>
				{
					KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(394984853 ^ 394966955),
					KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1159272377 ^ -1159290347),
					KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(456861951 ^ 456876689),
					KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(837177265 ^ 837158195),
					KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-522635665 ^ -522625265),
					KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(995282391 ^ 995264335)
				};
				List<string> list5 = new List<string>
				{
					string.Format(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(365469699 ^ -909175447 ^ -603456010), guid2),
					KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-475197244 ^ -475179006) + EscapeSqlLiteral(model.doc_sale_uuid) + KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-1277299663 + -877014821) ^ 2140638698),
					model.type_id.ToString(),
					DecimalExtension.ToSQLString(model.change_value),
					string.Format(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1110723829 ^ -1110705257), guid),
					KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-597246279 ^ -597232617) + EscapeSqlLiteral(model.doc_sale_uuid) + KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-399071389 ^ 761454010 ^ -984338009)
				};
				list.Add(string.Concat(new string[]
				{
					KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-2008220175 ^ -2008238471),
					string.Join(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(1966508442 ^ 1966519684), list4),
					KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-742783124 - -480848926 ^ -261916584),
					string.Join(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(1080724610 - -1492119384) ^ -1722123606), list5),
					KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(142615867 ^ 142634169)
				}));
			}
			// ExecuteTransaction reports failure through ErrorNo, and the guid is returned only
			// when ErrorNo stays 0.
			ExecuteTransaction(list);
			if (ErrorNo != 0)
			{
				return null;
			}
			return guid.ToString();
		}

		/// <summary>
		/// Reverses a payment. It makes two checks through a Prms session, then sends one to three
		/// statements through ExecuteTransaction, depending on cash_reg and _storno_type. It
		/// returns the reversal row's guid.
		/// </summary>
		public string StornoPayment(string storno_uuid, PaymentSystemsEnum _storno_type, string _promo_uuid)
		{
			GlobalErrorClear();
			Prms prms = new Prms();
			if (!prms.Begin())
			{
				ErrorNo = prms.ErrorNo();
				ErrorDescription = prms.ErrorDescription();
				return null;
			}
			DataTable dataTable = new DataTable();
			// If this first lookup finds any row for storno_uuid, the reversal stops with 3009.
			prms.openSql(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1086845381 ^ -1086793107) + EscapeSqlLiteral(storno_uuid) + KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(386623063 >> 4 ^ 24160587));
			dataTable = prms.GetDataTable();
			if (prms.ErrorNo() > 0)
			{
				ErrorNo = prms.ErrorNo();
				ErrorDescription = prms.ErrorDescription();
				prms.End();
				return null;
			}
			if (dataTable.Rows.Count > 0)
			{
				ErrorNo = 3009;
				prms.End();
				return null;
			}
			bool cash_reg = false;
			prms.openSql(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(474778780 ^ 474765408) + EscapeSqlLiteral(storno_uuid) + KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-2037008087 ^ -2037012985));
			dataTable = prms.GetDataTable();
			if (prms.ErrorNo() > 0)
			{
				ErrorNo = prms.ErrorNo();
				ErrorDescription = prms.ErrorDescription();
				prms.End();
				return null;
			}
			// The checks run only when exactly one row comes back. Zero or several rows leave
			// cash_reg false and skip both checks.
			if (dataTable.Rows.Count == 1)
			{
				// Field<object> turns DBNull into null, so any value in either of these two
				// columns stops the reversal with 3008 and its own description.
				if (dataTable.Rows[0].Field<object>(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-1834659091 + 271421854) ^ -1563259787)) != null)
				{
					ErrorNo = 3008;
					ErrorDescription = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(89270941 << 5 ^ -1438284220);
					prms.End();
					return null;
				}
				if (dataTable.Rows[0].Field<object>(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(1326238120 ^ 1326227656)) != null)
				{
					ErrorNo = 3008;
					ErrorDescription = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(456861951 ^ 456916691);
					prms.End();
					return null;
				}
				// A DBNull here arrives as null, which Convert.ToBoolean turns into false. A
				// numeric 0 is also false, and any other number is true.
				cash_reg = Convert.ToBoolean(dataTable.Rows[0].Field<object>(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-847822244 ^ 1402007060 ^ -1628977816)));
			}
			Guid guid = Guid.NewGuid();
			List<string> list = new List<string>();
			// The first statement carries the new guid and the escaped storno_uuid, and picks one
			// of two fixed fragments by cash_reg.
			list.Add(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-597246279 ^ -597268267) + string.Format(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-124620027 ^ 262131949 ^ -150109778), guid) + KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(837177265 ^ 837195975) + (cash_reg ? KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1159272377 ^ -1159315569) : KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-480822819 ^ -819324049 ^ 746452248)) + KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(2070739586 ^ 2070687076) + EscapeSqlLiteral(storno_uuid) + KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1159272377 ^ -1159268503));
			// PayMe and Click add a statement keyed by storno_uuid, and Bonus adds one keyed by
			// _promo_uuid. A type of 0, or any other type, adds none.
			if (_storno_type != 0)
			{
				if (_storno_type == PaymentSystemsEnum.PayMe || _storno_type == PaymentSystemsEnum.Click)
				{
					list.Add(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-158612731 ^ -158655575) + EscapeSqlLiteral(storno_uuid) + KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-1977947782 - 177294224) ^ 2139739404));
				}
				else if (_storno_type == PaymentSystemsEnum.Bonus)
				{
					list.Add(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-2007298399 - 1374859754) ^ 912819661) + EscapeSqlLiteral(_promo_uuid) + KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-(-2020847648) ^ 2020847374));
				}
			}
			// When cash_reg is true, another statement gets its own guid2 and also carries guid
			// and storno_uuid, which ties it to the reversal row.
			if (cash_reg)
			{
				Guid guid2 = Guid.NewGuid();
				list.Add(string.Concat(new string[]
				{
					KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-(2084325863) ^ -2084344791),
					string.Format(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1260037456 - -309276540 ^ -950753174), guid2),
					KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-(32974299) ^ -33029857),
					string.Format(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-284048812 ^ -284092030), guid),
					KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(196146255 >> 2 ^ 49078545),
					EscapeSqlLiteral(storno_uuid),
					KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1395926524 ^ -1395931862)
				}));
			}
			// The Prms session closes before ExecuteTransaction runs, so the checks above and the
			// writes below do not share a connection or a transaction.
			prms.End();
			ExecuteTransaction(list);
			// The guid is returned without looking at ErrorNo after ExecuteTransaction, so callers
			// read ErrorNo to learn whether the statements ran.
			return guid.ToString();
		}

		/// <summary>
		/// A price type of 0 is replaced by the value from Branch.GetPriceTypeId before the query is built.
		/// </summary>
		public Item[] GetItemsByParentId(long parent_id, long price_type_id)
		{
			if (price_type_id == 0L)
			{
				price_type_id = SybeTo.Global.Branch.GetPriceTypeId();
			}
			// The query joins ItemSelectFields, price_type_id, Mbwk3CH8ky and parent_id between
			// fixed fragments. Both ids are longs formatted with string.Format, so they are
			// spliced in without escaping.
			string secureSql = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(1081455996 ^ 1081436650) + ItemSelectFields() + KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(1559614136 ^ 1559563806) + string.Format(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(758675675 + 475303490) ^ 1234033233), price_type_id) + KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-130326928 ^ -1535296536 ^ 1548138524) + Mbwk3CH8ky + KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1154230560 ^ -1154282710) + string.Format(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(~310215370 ^ -310205671), parent_id) + KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(1559614136 ^ 1559563480);
			DataTable dataTable = DbGetLocal(secureSql);
			if (ErrorNo > 0)
			{
				return null;
			}
			if (dataTable == null)
			{
				return null;
			}
			// Each row becomes an Item through fill_item. A failure returns null, and no rows
			// returns an empty array.
			List<Item> list = new List<Item>();
			foreach (object obj in dataTable.Rows)
			{
				DataRow dataRow = (DataRow)obj;
				Item item = fill_item(dataRow);
				list.Add(item);
			}
			return list.ToArray();
		}

		/// <summary>
		/// Works like GetItemsByParentId but filters by group_id instead of parent_id. A
		/// price_type_id of 0 is likewise replaced by Branch.GetPriceTypeId before the query is
		/// built.
		/// </summary>
		public Item[] GetItems(long group_id, long price_type_id)
		{
			if (price_type_id == 0L)
			{
				price_type_id = SybeTo.Global.Branch.GetPriceTypeId();
			}
			// Only the fixed fragments and the group_id value differ from the query in
			// GetItemsByParentId.
			string secureSql = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(394984853 ^ 394928387) + ItemSelectFields() + KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(1138027329 << 3 ^ 514295470) + string.Format(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-158612731 ^ -158654903), price_type_id) + KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-2093098034 ^ -2093152694) + Mbwk3CH8ky + KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(880379174 ^ 880367852) + string.Format(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(638249214 + 529497052) ^ 1167768150), group_id) + KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(1446416851 ^ 1446399923);
			DataTable dataTable = DbGetLocal(secureSql);
			if (ErrorNo > 0)
			{
				return null;
			}
			if (dataTable == null)
			{
				return null;
			}
			List<Item> list = new List<Item>();
			foreach (object obj in dataTable.Rows)
			{
				DataRow dataRow = (DataRow)obj;
				Item item = fill_item(dataRow);
				list.Add(item);
			}
			return list.ToArray();
		}
	}
}
