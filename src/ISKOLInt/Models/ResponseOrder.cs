using ISKOLInt.Interfaces;

namespace ISKOLInt.Models
{
    /// <summary>
    /// класс ответа для записи заказа
    /// </summary>
    public class ResponseOrder : IResponseOrder
    {
        /// <summary>
        /// статус завершения операции
        /// </summary>
        public bool Successfull { get; set; }
    }
}
