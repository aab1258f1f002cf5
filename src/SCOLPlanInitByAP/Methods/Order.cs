using ISKOLInt.Interfaces;
using ISKOLInt.Models;
using UsefullStuff.Common.Methods.MongoTools.Methods;

namespace ISKOLInt.Methods
{
    /// <summary>
    /// класс методов для заказа
    /// </summary>
    public static class Order
    {
        /// <summary>
        /// запись заказа
        /// </summary>
        /// <param name="args">интерфейс заказа в БД</param>
        /// <returns></returns>
        public static IResponseOrder Write(IOrderMongo args)
        {
            bool Successfull = false;
            // args must be an OrderMongo, or any other IOrderMongo type throws
            // InvalidCastException; only a null return from InSert counts as success.
            if (new Write<OrderMongo>().InSert((OrderMongo)args) == null)
            {
                Successfull = true;

            }
            return new ResponseOrder()
            {
                Successfull = Successfull
            };
        }
    }
}
