namespace ISKOLInt.Interfaces
{
    /// <summary>
    /// интерфейс для ответа от метода записи заказа
    /// </summary>
    public interface IResponseOrder
    {
        /// <summary>
        /// статус завершения операции
        /// </summary>
        public bool Successfull { get; set; }
    }
}
