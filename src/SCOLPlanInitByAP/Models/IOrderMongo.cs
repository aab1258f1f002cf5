using AUPloadUniversal.Global.Models.Global.Models;
using System.Collections.Generic;

namespace ISKOLInt.Interfaces
{
    /// <summary>
    /// интерфейс класса OrderMongo
    /// </summary>
    public interface IOrderMongo
    {
        /// <summary>
        /// номер контракта из SCOL
        /// </summary>
        public string contract_n { get; set; }

        /// <summary>
        /// дата контракта из SCOL
        /// </summary>
        public double contract_date { get; set; }

        /// <summary>
        /// номер заявки из SCOL
        /// </summary>
        public string bid_n { get; set; }

        /// <summary>
        /// дата заявки из SCOL
        /// </summary>
        public double bid_date { get; set; }

        /// <summary>
        /// Грузоотправитель
        /// </summary>
        public string shipper { get; set; }

        /// <summary>
        /// Покупатель из SCOL
        /// </summary>
        public string buyer { get; set; }

        /// <summary>
        /// Запланирован или нет, в плане отправлен или нет
        /// </summary>
        public bool planned { get; set; }

        /// <summary>
        /// Дата планирования
        /// </summary>
        public double planned_date { get; set; }

        /// <summary>
        /// Общая сумма
        /// </summary>
        public double total_price { get; set; }

        /// <summary>
        /// Список ассортиментов
        /// </summary>
        public List<AssForSKOL> lass { get; set; }
    }
}
