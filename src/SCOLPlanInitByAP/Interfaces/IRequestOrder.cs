namespace ISKOLInt.Interfaces
{
    /// <summary>
    /// интерфейс запроса записи заказа
    /// </summary>
    public interface IRequestOrder : IOrderMongo
    {
        /// <summary>
        /// код SCOL
        /// </summary>
        public string key { get; set; }
    }
}
