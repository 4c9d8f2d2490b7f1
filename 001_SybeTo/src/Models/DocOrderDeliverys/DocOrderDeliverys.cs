using SybeTo.Models.Retail;
using System;
using System.Linq;

namespace SybeTo.Models.DocOrderDeliverys
{
	/// <summary>
	/// Объект с информацией о доставке
	/// </summary>
	public class DocOrderDelivery
	{
		/// <summary>
		/// The raw Unix values are kept beside their DateTime copies so the wire form goes back
		/// unchanged; the setters below keep each pair in step.
		/// </summary>
		private long _date;
		/// <summary>
		/// Nullable because an order can lack a delivery date; null must stay distinct from zero,
		/// which would be a real timestamp.
		/// </summary>
		private long? _delivery_date;

		/// <summary>
		/// ID док. справки
		/// </summary>
		public long id { get; set; }

		/// <summary>
		/// Дата создания док. справки в системе
		/// </summary>
		public long date
		{
			// date_2 has its own public setter and is never read back into _date, so a changed
			// date_2 never reaches the value returned here.
			get { return _date; }
			set
			{
				_date = value;
				// date_2 is refreshed only through this setter. Assigning date_2 directly leaves
				// date untouched, so the two can disagree until date is set again.
				date_2 = UnixTimeStamp.ConvertFromUnixTimestamp(value);
			}
		}

		/// <summary>
		/// Дата создания док. справки в системе
		/// </summary>
		public DateTime date_2 { get; set; }

		/// <summary>
		/// Код док. справки
		/// </summary>
		public string code { get; set; }

		/// <summary>
		/// ID склада
		/// </summary>
		public long stock_id { get; set; }

		/// <summary>
		/// Покупатель
		/// </summary>
		public RetailCustomer customer { get; set; }

		/// <summary>
		/// ID покупателя
		/// </summary>
		public long customer_id { get; set; }

		/// <summary>
		/// Карта покупателя
		/// </summary>
		public long card_id { get; set; }

		/// <summary>
		/// Карта покупателя
		/// </summary>
		public string card_barcode_value { get; set; }

		/// <summary>
		/// ID операционной кассы
		/// </summary>
		public long operating_cash_id { get; set; }

		/// <summary>
		/// Сумма
		/// </summary>
		public decimal amount { get; set; }

		/// <summary>
		/// Статус доставки(ID сущности ERP_Status)
		/// </summary>
		public long status_id { get; set; }

		/// <summary>
		/// Дата доставки
		/// </summary>
		public long? delivery_date
		{
			// delivery_date_2 is not read back into _delivery_date, so a change made only to
			// delivery_date_2 never reaches the value returned here.
			get { return _delivery_date; }
			set
			{
				_delivery_date = value;
				// The nullable overload of ConvertFromUnixTimestamp is used here, so
				// delivery_date_2 follows delivery_date through every assignment, including null.
				delivery_date_2 = UnixTimeStamp.ConvertFromUnixTimestamp(value);
			}
		}

		/// <summary>
		/// Дата доставки
		/// </summary>
		public DateTime? delivery_date_2 { get; set; }

		/// <summary>
		/// Описание
		/// </summary>
		public string description { get; set; }

		/// <summary>
		/// Адрес
		/// </summary>
		public string address { get; set; }

		/// <summary>
		/// Телефон
		/// </summary>
		public string phone { get; set; }

		/// <summary>
		/// Источник доставки
		/// </summary>
		public DeliveryFrom from { get; set; }

		/// <summary>
		/// ID источника (откуда создан заказ на доставку)
		/// </summary>
		public long from_id { get; set; }
		
		/// <summary>
		/// Тип доставки(Экспресс, Стандарт)
		/// </summary>
		public DeliveryType delivery_type { get; set; }

		/// <summary>
		/// Курьер
		/// </summary>
		public DeliveryCourier courier { get; set; }

		/// <summary>
		/// Местоположение
		/// </summary>
		public Location location { get; set; }

		/// <summary>
		/// ID тип цены
		/// </summary>
		public long price_type_id { get; set; }

		/// <summary>
		/// Фискальный ID
		/// </summary>
		public string qrcodeurl { get; set; }

		/// <summary>
		/// Фискальный чек?
		/// </summary>
		public bool is_fiscal { get { return !String.IsNullOrWhiteSpace(qrcodeurl); } }

		/// <summary>
		/// Заблокирован?
		/// </summary>
		public bool blocked { get; set; }

		/// <summary>
		/// Помечен на удаление?
		/// </summary>
		public bool deleted_mark { get; set; }

		/// <summary>
		/// Время изменения
		/// </summary>
		public long last_update { get; set; }
	}

	/// <summary>
	/// Колонка сортировки
	/// </summary>
	public class DocOrderDeliveryColumn
	{
		/// <summary>
		/// Колонка
		/// </summary>
		public DocOrderDeliveryColumns column { get; set; }

		/// <summary>
		/// Порядок сортировки
		/// </summary>
		public ColumnSortOrderDirection direction { get; set; }
	}

	/// <summary>
	/// Получить список
	/// </summary>
	public class DocOrderDeliveryGet
	{
		/// <summary>
		/// С даты [Время Unix в секундах]
		/// </summary>
		public long start_date { get; set; }

		/// <summary>
		/// По дату [Время Unix в секундах]
		/// </summary>
		public long end_date { get; set; }

		/// <summary>
		/// Код чека
		/// </summary>
		public string code { get; set; }

		/// <summary>
		/// Поиск по определенным ID чеков
		/// </summary>
		public long[] ids { get; set; }

		/// <summary>
		/// Поиск по определенным статусам чеков
		/// </summary>
		public long[] status_ids { get; set; }

		/// <summary>
		/// Поиск по определенным ID складов
		/// </summary>
		public long[] stock_ids { get; set; }

		/// <summary>
		/// Покупатели
		/// </summary>
		public long[] customer_ids { get; set; }
		
		/// <summary>
		/// Операционная касса
		/// </summary>
		public long[] operating_cash_ids { get; set; }

		/// <summary>
		/// [Источник заказа] ID источников (откуда создан заказ на доставку)
		/// </summary>
		public long[] from_ids { get; set; }

		/// <summary>
		/// Сортировать данные
		/// </summary>
		public DocOrderDeliveryColumn[] orders { get; set; }

		/// <summary>
		/// Показать кол-во
		/// </summary>
		public int limit { get; set; }

		/// <summary>
		/// Смещение
		/// </summary>
		public int offset { get; set; }
	}

	/// <summary>
	/// Установить операционную кассу
	/// </summary>
	public class DocOrderDelivery_SetOperatingCash
	{
		/// <summary>
		/// ID док. справки
		/// </summary>
		public long id { get; set; }

		/// <summary>
		/// ID операционной кассы
		/// </summary>
		public long operating_cash_id { get; set; }
	}

	/// <summary>
	/// Установить статус
	/// </summary>
	public class DocOrderDelivery_SetStatus
    {
		/// <summary>
		/// ID док. справки
		/// </summary>
		public long id { get; set; }

		/// <summary>
		/// Статус
		/// </summary>
		public DocOrderDelivery_StatusEnum? status { get; set; }
	}

	/// <summary>
	/// Установить карту покупателя
	/// </summary>
	public class DocOrderDelivery_SetRetailCard
	{
		/// <summary>
		/// ID док. справки
		/// </summary>
		public long id { get; set; }

		/// <summary>
		/// ID покупатель
		/// </summary>
		public long card_id { get; set; }
	}

	/// <summary>
	/// Установить курьера
	/// </summary>
	public class DocOrderDeliverySet_Courier
	{
		/// <summary>
		/// ID док. справки
		/// </summary>
		public long id { get; set; }

		/// <summary>
		/// ID курьера
		/// </summary>
		public long courier_id { get; set; }
	}
}
