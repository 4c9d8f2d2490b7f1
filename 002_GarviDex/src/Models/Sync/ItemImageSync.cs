namespace GarviDex.Models.Sync
{

    public class ItemImageSync
    {
        public long id { get; set; } //Идентификатор записи
        public long item_id { get; set; }   //Код номенклатуры, которой принадлежит изображение
        public int width { get; set; }      //Длина изображения (пиксели)
        public int height { get; set; }     //Высота изображения (пиксели)
        public int size { get; set; }       //Размер файла изображения (байты)
        /// <summary>
        /// Base64 text is about a third larger than the bytes in size; for example, 3000 bytes
        /// become 4000 characters.
        /// </summary>
        public string file { get; set; }    //Файл изображения в формате base64
        public string url { get; set; }     //Полный путь к изображению
        public bool deleted { get; set; }     //Признак - запись удалена
        public long last_update { get; set; }   //Дата и время фиксации последнего изменения данных (Unix-time) 
    }

    public class ItemImageSyncGet
    {
        public long[] ids { get; set; }
        public long[] item_ids { get; set; }
        /// <summary>
        /// This flag travels with the query separately from the id filters.
        /// </summary>
        public bool include_data { get; set; }
        public long last_update { get; set; }
        /// <summary>
        /// When limit and offset are not set, both stay at zero, the int default.
        /// </summary>
        public int limit { get; set; }
        public int offset { get; set; }

    }


}
