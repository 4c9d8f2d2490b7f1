using SybeTo.Models.Retail;

namespace SybeTo.Models.DocOrderDeliverys
{
	/// <summary>
	/// Источник доставки
	/// </summary>
	public class DeliveryFrom
    {
		/// <summary>
		/// ID 
		/// </summary>
		public long id { get; set; }

		/// <summary>
		/// Наименование
		/// </summary>
		public string name { get; set; }

		/// <summary>
		/// Удален
		/// </summary>
		public bool deleted { get; set; }

		/// <summary>
		/// Время изменения
		/// </summary>
		public long last_update { get; set; }
	}

	/// <summary>
	/// Тип доставки(Экспресс, Стандарт)
	/// </summary>
	public class DeliveryType
    {
		/// <summary>
		/// ID 
		/// </summary>
		public long id { get; set; }

		/// <summary>
		/// Наименование
		/// </summary>
		public string name { get; set; }

		/// <summary>
		/// Время изменения
		/// </summary>
		public long last_update { get; set; }
	}

	/// <summary>
	/// Курьер
	/// </summary>
	public class DeliveryCourier
    {
		/// <summary>
		/// ID 
		/// </summary>
		public long id { get; set; }

		/// <summary>
		/// Наименование
		/// </summary>
		public string name { get; set; }

		/// <summary>
		/// Описание
		/// </summary>
		public string description { get; set; }

		/// <summary>
		/// Время изменения
		/// </summary>
		public long last_update { get; set; }
	}
	
	/// <summary>
	/// Колонка сортировки
	/// </summary>
	public class DeliveryCourier_SortOrder
	{
		/// <summary>
		/// Колонка
		/// </summary>
		public DeliveryCourier_SortOrderColumn column { get; set; }

		/// <summary>
		/// Порядок сортировки
		/// </summary>
		public ColumnSortOrderDirection direction { get; set; }
	}

	/// <summary>
	/// Получить список
	/// </summary>
	public class DeliveryCourierGet
    {
		/// <summary>
		/// Поиск по определенным ID
		/// </summary>
		public long[] ids { get; set; }

		/// <summary>
		/// Сортировать данные
		/// </summary>
		public DeliveryCourier_SortOrder[] sort_orders { get; set; }

		/// <summary>
		/// Поиск
		/// </summary>
		public string search { get; set; }

		/// <summary>
		/// Показать кол-во
		/// </summary>
		public int limit { get; set; }

		/// <summary>
		/// Смещение
		/// </summary>
		public int offset { get; set; }
	}
}
