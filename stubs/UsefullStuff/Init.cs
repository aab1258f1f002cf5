// Stand-in for the maker's UsefullStuff library (MongoTools), which no registry serves.
using MongoDB.Driver;

namespace UsefullStuff.Common.Methods.MongoTools
{
    /// <summary>
    /// инициализация подключения к MongoDB
    /// </summary>
    public static class Init
    {
        internal static IMongoDatabase DataBase;

        internal static string CollectionName;

        /// <summary>
        /// константная инициализация; false, если ConnString не строка подключения MongoDB
        /// </summary>
        public static bool MongoConst(string ConnString, string CollectionName, string DBName)
        {
            try
            {
                DataBase = new MongoClient(ConnString).GetDatabase(DBName);
            }
            catch (MongoConfigurationException)
            {
                return false;
            }
            Init.CollectionName = CollectionName;
            return true;
        }
    }
}
