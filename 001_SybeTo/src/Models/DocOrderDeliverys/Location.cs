namespace SybeTo.Models.DocOrderDeliverys
{
	/// <summary>
	/// Координаты
	/// </summary>
	public class Location
    {
		/// <summary>
		/// Долгота
		/// </summary>
		public decimal longitude { get; set; }

		/// <summary>
		/// Широта
		/// </summary>
		public decimal latitude { get; set; }
	}
}
