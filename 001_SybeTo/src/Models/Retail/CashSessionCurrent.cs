using System;

namespace SybeTo.Models.Retail
{
    /// <summary>
    /// Snapshot of the open cash session: how it was opened, whether it is closed, and how far it
    /// has been synced.
    /// </summary>
    public class CashSessionCurrent
    {
        public string uuid { get; set; }// Схемы выполнения
        public string code { get; set; }// Номер сессии
        public DateTime start_date { get; set; }// Дата открытия сессии
        public User start_user { get; set; } // Пользователь от имени которого выполнен вход в сессию
        public decimal start_amount { get; set; } // Сумма открытия сессии
        public bool closed { get; set; } // Закрытие сессии
        /// <summary>
        /// Per its own note, this has to be refreshed on every session operation, because
        /// differential sync depends on it.
        /// </summary>
        public DateTime last_update { get; set; } // Время последнего обновления! Передавать при каждой операции сессии, для дифференциальной синхронизации.
        public SyncStatus sync_status { get; set; }
    }
}
