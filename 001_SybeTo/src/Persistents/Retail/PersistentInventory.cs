using System;
using System.IO;
using SybeTo.Models.Retail;

namespace SybeTo.Persistents.Retail
{
    /// <summary>
    /// Item pictures for the sale screen: the picture stored in ITEM_IMAGES (PersistentRetail
    /// .GetItemImage) is written to the temporary folder, and its path is the picture's url.
    /// </summary>
    public class PersistentInventory
    {
        public ItemImageModel GetItemImage(long item_id)
        {
            var result = new ItemImageModel();
            ItemImage image = new PersistentRetail().GetItemImage(item_id, true);
            if (image == null || image.file == null || image.file.Length == 0)
                return result;
            try
            {
                string path = Path.Combine(Path.GetTempPath(), "item_image_" + image.item_id + "_" + image.last_update.Ticks + ".img");
                if (!File.Exists(path))
                    File.WriteAllBytes(path, image.file);
                result.url = path;
            }
            catch (Exception)
            {
            }
            return result;
        }
    }
}
