// Stand-in for the maker's UsefullStuff library (MongoTools), which no registry serves.
using System;

namespace UsefullStuff.Common.Methods.MongoTools.Methods
{
    /// <summary>
    /// запись в коллекцию, заданную в Init.MongoConst
    /// </summary>
    public class Write<T>
    {
        /// <summary>
        /// вставка одного документа
        /// </summary>
        public Exception InSert(T item)
        {
            try
            {
                Init.DataBase.GetCollection<T>(Init.CollectionName).InsertOne(item);
                return null;
            }
            catch (Exception e)
            {
                return e;
            }
        }
    }
}
