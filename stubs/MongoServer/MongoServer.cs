// Stand-in for a MongoDB server: the real driver talks to it on loopback, and it keeps what it is sent in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;

/// <summary>
/// сервер-заменитель MongoDB
/// </summary>
public static class MongoServer
{
    /// <summary>
    /// записанные документы по ключу "БД.коллекция"
    /// </summary>
    public static Dictionary<string, List<BsonDocument>> Collections = new();

    static int connections;

    /// <summary>
    /// запуск на 127.0.0.1 (порт 0: любой свободный)
    /// </summary>
    public static TcpListener Start(int port)
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Task.Run(async () =>
        {
            while (true)
            {
                TcpClient client = await listener.AcceptTcpClientAsync();
                _ = Task.Run(() => Serve(client.GetStream()));
            }
        });
        return listener;
    }

    static void Main(string[] args)
    {
        Console.WriteLine("listening on " + Start(args.Length > 0 ? int.Parse(args[0]) : 27017).LocalEndpoint);
        Thread.Sleep(Timeout.Infinite);
    }

    static void Serve(NetworkStream stream)
    {
        int connectionId = Interlocked.Increment(ref connections);
        BinaryReader reader = new BinaryReader(stream);
        try
        {
            while (true)
            {
                int length = reader.ReadInt32();
                int requestId = reader.ReadInt32();
                reader.ReadInt32();
                int opCode = reader.ReadInt32();
                byte[] body = reader.ReadBytes(length - 16);
                BsonDocument command = null;
                List<BsonDocument> documents = new List<BsonDocument>();
                // OP_QUERY: flags, collection name, numberToSkip, numberToReturn, command
                int position = 4;
                if (opCode == 2004)
                {
                    position = Array.IndexOf(body, (byte)0, position) + 9;
                    command = Document(body, ref position);
                }
                // OP_MSG: flags, then sections of kind 0 (command) or 1 (size, identifier, documents)
                while (opCode == 2013 && position < body.Length)
                {
                    if (body[position++] == 0)
                    {
                        command = Document(body, ref position);
                        continue;
                    }
                    int end = position + BitConverter.ToInt32(body, position);
                    position = Array.IndexOf(body, (byte)0, position + 4) + 1;
                    while (position < end)
                    {
                        documents.Add(Document(body, ref position));
                    }
                }
                byte[] answer = Answer(command, documents, connectionId).ToBson();
                // OP_REPLY: flags, cursorID, startingFrom, numberReturned = 1; OP_MSG: flags, kind 0
                byte[] head = new byte[opCode == 2004 ? 20 : 5];
                if (opCode == 2004)
                {
                    head[16] = 1;
                }
                MemoryStream reply = new MemoryStream();
                BinaryWriter writer = new BinaryWriter(reply);
                writer.Write(16 + head.Length + answer.Length);
                writer.Write(0);
                writer.Write(requestId);
                writer.Write(opCode == 2004 ? 1 : 2013);
                writer.Write(head);
                writer.Write(answer);
                stream.Write(reply.ToArray());
            }
        }
        catch (IOException)
        {
        }
    }

    static BsonDocument Document(byte[] body, ref int position)
    {
        int size = BitConverter.ToInt32(body, position);
        position += size;
        return BsonSerializer.Deserialize<BsonDocument>(body[(position - size)..position]);
    }

    static BsonDocument Answer(BsonDocument command, List<BsonDocument> documents, int connectionId)
    {
        // Only hello, isMaster and insert are understood here; every other command, such as find
        // or ping, which a real MongoDB server serves, gets error code 59.
        string name = command.GetElement(0).Name;
        if (name.ToLowerInvariant() is "hello" or "ismaster")
        {
            // Unlike a real server's handshake reply, this one holds only these fixed fields and
            // reports no size limits.
            return new BsonDocument { { "ismaster", true }, { "helloOk", true }, { "maxWireVersion", 21 }, { "minWireVersion", 0 }, { "connectionId", connectionId }, { "ok", 1 } };
        }
        if (name != "insert")
        {
            return new BsonDocument { { "ok", 0 }, { "errmsg", "no such command: " + name }, { "code", 59 } };
        }
        string key = command["$db"] + "." + command["insert"];
        lock (Collections)
        {
            // Documents are appended without checks, so a repeated _id is stored twice, whereas a
            // real server rejects it with duplicate key error 11000.
            Collections.TryAdd(key, new List<BsonDocument>());
            Collections[key].AddRange(documents);
        }
        foreach (BsonDocument document in documents)
        {
            Console.WriteLine(key + " " + document.ToJson());
        }
        return new BsonDocument { { "n", documents.Count }, { "ok", 1 } };
    }
}
