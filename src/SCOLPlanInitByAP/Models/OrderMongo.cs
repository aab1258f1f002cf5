using AUPloadUniversal.Global.Models.Global.Models;
using ISKOLInt.Interfaces;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using System.Collections.Generic;

namespace ISKOLInt.Models
{
    /// <summary>
    /// класс расширения интерфейса IOrderMongo для работы с MongoDB
    /// </summary>
    public class OrderMongo : IOrderMongo
    {
        /// <summary>
        /// id как он есть для монога
        /// </summary>
        [BsonRepresentation(BsonType.ObjectId)]
        public string _id { get; set; }
        /// <summary>
        /// перекодировка
        /// </summary>
        public string contract_n { get; set; }

        /// <summary>
        /// перекодировка
        /// </summary>
        public double contract_date { get; set; }

        /// <summary>
        /// перекодировка
        /// </summary>
        public string bid_n { get; set; }

        /// <summary>
        /// перекодировка
        /// </summary>
        public double bid_date { get; set; }

        /// <summary>
        /// перекодировка
        /// </summary>
        public string shipper { get; set; }

        /// <summary>
        /// перекодировка
        /// </summary>
        public string buyer { get; set; }

        /// <summary>
        /// перекодировка
        /// </summary>
        public bool planned { get; set; }

        /// <summary>
        /// перекодировка
        /// </summary>
        public double planned_date { get; set; }

        /// <summary>
        /// перекодировка
        /// </summary>
        public double total_price { get; set; }

        /// <summary>
        /// перекодировка
        /// </summary>
        public List<AssForSKOL> lass { get; set; }

    }
}
