// Stand-in for SQL Server's database EBS: a small TDS 7.4 server on 127.0.0.1 (port: the first argument, else 1433)
// that takes any login and carries out EBSApp's five stored procedures on an in-memory Users table.
using System.Net;
using System.Net.Sockets;
using System.Text;

string[] columns = { "AutoID", "UserId", "Password", "Role", "Status" };
byte[] collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
var users = new List<object[]>();
int lastId = 0;
var listener = new TcpListener(IPAddress.Loopback, args.Length > 0 ? int.Parse(args[0]) : 1433);
listener.Start();
while (true)
{
    var client = listener.AcceptTcpClient();
    new Thread(() => Serve(client.GetStream())).Start();
}

void Serve(NetworkStream stream)
{
    using (stream)
        for (byte[] message; (message = Read(stream, out byte type)) != null;)
        {
            var w = new BinaryWriter(new MemoryStream());
            if (type == 0x12)
                w.Write(new byte[] { 0, 0, 11, 0, 6, 1, 0, 17, 0, 1, 0xFF, 16, 0, 0, 0, 0, 0, 2 });
            else if (type == 0x10)
            {
                w.Write((byte)0xE3); w.Write((ushort)8); w.Write((byte)7); w.Write((byte)5); w.Write(collation); w.Write((byte)0);
                w.Write((byte)0xAD); w.Write((ushort)16); w.Write((byte)1); w.Write(new byte[] { 0x74, 0, 0, 4 });
                Name(w, "EBS"); w.Write(new byte[] { 16, 0, 0, 0 });
                Done(w, 0, 0);
            }
            else if (type == 0x03)
                lock (users) Rpc(new BinaryReader(new MemoryStream(message)), w);
            else
                Done(w, 0x20, 0); // an attention: the request is dropped
            Send(stream, ((MemoryStream)w.BaseStream).ToArray());
        }
}

void Rpc(BinaryReader r, BinaryWriter w)
{
    r.BaseStream.Position = r.ReadInt32();
    string procedure = Encoding.Unicode.GetString(r.ReadBytes(r.ReadUInt16() * 2));
    r.ReadUInt16();
    var p = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
    while (r.BaseStream.Position < r.BaseStream.Length)
    {
        string name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
        r.ReadByte();
        byte type = r.ReadByte();
        if (type == 0xE7)
        {
            r.ReadBytes(7);
            p[name] = Encoding.Unicode.GetString(r.ReadBytes(r.ReadUInt16()));
        }
        else
        {
            r.ReadBytes(2);
            p[name] = type == 0x68 ? r.ReadByte() == 1 : r.ReadInt32();
        }
    }
    var match = users.Where(u => p.ContainsKey("@AutoID") && (int)u[0] == (int)p["@AutoID"]).ToList();
    // A procedure name not listed here gets an empty reply with no DONE token, where SQL Server
    // would return an error.
    switch (procedure)
    {
        case "SP_LOGIN":
            Result(w, new[] { 3 }, users.Where(u => (string)u[1] == (string)p["@Userid"] && (string)u[2] == (string)p["@Password"] && (bool)u[4]));
            break;
        case "SP_GETUSER_DETAILS":
            Result(w, new[] { 0, 1, 2, 3, 4 }, users);
            break;
        case "InsertUsers":
            match.Add(new object[] { ++lastId, null, null, null, null });
            users.Add(match[0]);
            goto case "UpdateUsers";
        case "UpdateUsers":
            foreach (var u in match)
                for (int c = 1; c < columns.Length; c++)
                    u[c] = p["@" + columns[c]];
            Done(w, 0x10, match.Count);
            break;
        case "DeleteUser":
            users.RemoveAll(match.Contains);
            Done(w, 0x10, match.Count);
            break;
    }
}

void Result(BinaryWriter w, int[] picked, IEnumerable<object[]> rows)
{
    w.Write((byte)0x81); w.Write((ushort)picked.Length);
    foreach (int c in picked)
    {
        w.Write(0); w.Write((ushort)1);
        if (c == 0) { w.Write((byte)0x26); w.Write((byte)4); }
        else if (c == 4) { w.Write((byte)0x68); w.Write((byte)1); }
        else { w.Write((byte)0xE7); w.Write((ushort)8000); w.Write(collation); }
        Name(w, columns[c]);
    }
    int count = 0;
    foreach (var row in rows)
    {
        w.Write((byte)0xD1);
        foreach (int c in picked)
            if (row[c] is string s) { w.Write((ushort)(s.Length * 2)); w.Write(Encoding.Unicode.GetBytes(s)); }
            else if (row[c] is bool b) { w.Write((byte)1); w.Write(b); }
            else { w.Write((byte)4); w.Write((int)row[c]); }
        count++;
    }
    Done(w, 0x10, count);
}

void Name(BinaryWriter w, string name)
{
    w.Write((byte)name.Length); w.Write(Encoding.Unicode.GetBytes(name));
}

void Done(BinaryWriter w, ushort status, long count)
{
    w.Write((byte)0xFD); w.Write(status); w.Write((ushort)0); w.Write(count);
}

byte[] Read(Stream stream, out byte type)
{
    var message = new MemoryStream();
    var header = new byte[8];
    type = 0;
    do
    {
        if (stream.ReadAtLeast(header, 8, false) < 8) return null;
        type = header[0];
        var body = new byte[(header[2] << 8 | header[3]) - 8];
        stream.ReadExactly(body);
        message.Write(body);
    } while ((header[1] & 1) == 0);
    return message.ToArray();
}

void Send(Stream stream, byte[] data)
{
    for (int at = 0; at == 0 || at < data.Length; at += 4000)
    {
        int size = Math.Min(4000, data.Length - at);
        stream.Write(new byte[] { 4, (byte)(at + size == data.Length ? 1 : 0), (byte)((size + 8) >> 8), (byte)(size + 8), 0, 0, 1, 0 });
        stream.Write(data, at, size);
    }
}
