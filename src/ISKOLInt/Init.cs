namespace ISKOLInt
{
    /// <summary>
    /// Статический класс инициализации библиотеки SCOLPlanInitByAP
    /// </summary>
    public static class Init
    {
        /// <summary>
        /// константная инициализация
        /// </summary>
        /// <param name="ConnString">строка подключения к БД</param>
        /// <param name="CollectionName">строка названия коллекции с данными</param>
        /// <param name="DBName">строка названия БД</param>
        /// <returns></returns>
        public static bool MongoConst(string ConnString, string CollectionName, string DBName)
        {
            // passes through the result of the shared library call unchanged; this method does no
            // checks of its own on the connection string, collection or database name.
            return UsefullStuff.Common.Methods.MongoTools.Init.MongoConst(ConnString, CollectionName, DBName);
        }
    }
}
