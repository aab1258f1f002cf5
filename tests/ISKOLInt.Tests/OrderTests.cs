using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using AUPloadUniversal.Global.Models.Global.Models;
using ISKOLInt.Methods;
using ISKOLInt.Models;
using Xunit;

namespace ISKOLInt.Tests
{
    public class OrderTests
    {
        static readonly string Server = "mongodb://" + MongoServer.Start(0).LocalEndpoint;

        [Fact]
        public void MongoConstAnswersWhetherTheConnectionStringIsMongoDB()
        {
            Assert.True(Init.MongoConst(Server, "orders", "scol"));
            Assert.False(Init.MongoConst("not a connection string", "orders", "scol"));
        }

        [Fact]
        public void WriteStoresEachOrderInTheNamedCollection()
        {
            // The database name write gives this test its own key, write.orders, so the stored
            // list holds just its two documents, in insert order.
            Init.MongoConst(Server, "orders", "write");
            OrderMongo first = new OrderMongo { contract_n = "K-1", buyer = "ООО Лес", total_price = 1500.5, planned = true, lass = new List<AssForSKOL> { new AssForSKOL() } };
            OrderMongo second = new OrderMongo { contract_n = "K-2", bid_n = "З-7" };

            Assert.True(Order.Write(first).Successfull);
            Assert.True(Order.Write(second).Successfull);

            List<MongoDB.Bson.BsonDocument> stored = MongoServer.Collections["write.orders"];
            Assert.Equal(new[] { first._id, second._id }, stored.ConvertAll(d => d["_id"].AsObjectId.ToString()));
            Assert.Equal("ООО Лес", stored[0]["buyer"]);
            Assert.Equal(1500.5, stored[0]["total_price"]);
            Assert.True(stored[0]["planned"].AsBoolean);
            Assert.Single(stored[0]["lass"].AsBsonArray);
            Assert.Equal("K-2", stored[1]["contract_n"]);
            Assert.Equal("З-7", stored[1]["bid_n"]);
        }

        [Fact]
        public void WriteAnswersFalseWhenNothingListens()
        {
            // Starting a listener on port 0 and stopping it again yields an address nothing
            // answers on, and the 300 ms server selection timeout makes the failing write return
            // quickly.
            TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            string address = "mongodb://" + closed.LocalEndpoint + "/?serverSelectionTimeoutMS=300";
            closed.Stop();
            // MongoConst still answers true, because only a well-formed string is needed and
            // building the client does not connect.
            Assert.True(Init.MongoConst(address, "orders", "scol"));

            Assert.False(Order.Write(new OrderMongo()).Successfull);
        }
    }
}
