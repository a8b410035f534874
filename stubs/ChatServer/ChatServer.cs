// Stand-in for the stream chat service: a small server for the subset of IRC that the game's
// TwitchIrc speaks (PASS, NICK, JOIN, PRIVMSG relayed to the channel's other members, PING),
// on 127.0.0.1. A PASS that is not an "oauth:" token is refused with a NOTICE, as the service does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

public class ChatServer
{
    readonly TcpListener listener;
    readonly Dictionary<string, List<Member>> channels = new Dictionary<string, List<Member>>();
    readonly object sync = new object();

    class Member
    {
        public string Nick = "*";
        public bool LoggedIn;
        public StreamWriter Writer;
        public void Send(string line) { lock (Writer) { Writer.WriteLine(line); } }
    }

    public ChatServer(int port)
    {
        listener = new TcpListener(IPAddress.Loopback, port);
    }

    public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

    public void Start()
    {
        listener.Start();
        // Unlike the chat service, this server never sends PING to its clients, so a client's
        // reply to a server PING is never exercised here.
        new Thread(() =>
        {
            try { while (true) { var c = listener.AcceptTcpClient(); new Thread(() => Serve(c)) { IsBackground = true }.Start(); } }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }) { IsBackground = true }.Start();
    }

    public void Stop() => listener.Stop();

    void Serve(TcpClient client)
    {
        var stream = client.GetStream();
        var reader = new StreamReader(stream);
        var me = new Member { Writer = new StreamWriter(stream) { NewLine = "\r\n", AutoFlush = true } };
        try
        {
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                var parts = line.Split(' ', 2);
                string arg = parts.Length > 1 ? parts[1] : "";
                switch (parts[0].ToUpperInvariant())
                {
                    case "PASS":
                        // Any non-empty text after "oauth:" logs in here, while the chat service
                        // checks the token itself and refuses one it does not know.
                        me.LoggedIn = arg.StartsWith("oauth:") && arg.Length > "oauth:".Length;
                        break;
                    case "NICK":
                        me.Nick = arg.Trim().ToLowerInvariant();
                        if (!me.LoggedIn) { me.Send(":server NOTICE * :Login authentication failed"); return; }
                        me.Send(":server 001 " + me.Nick + " :Welcome, GLHF!");
                        break;
                    case "JOIN":
                        if (!me.LoggedIn) return;
                        string name = arg.Trim().ToLowerInvariant();
                        List<Member> members;
                        lock (sync)
                        {
                            if (!channels.TryGetValue(name, out members)) channels[name] = members = new List<Member>();
                            members.Add(me);
                            members = members.ToList();
                        }
                        foreach (var m in members) m.Send(":" + me.Nick + "!" + me.Nick + "@" + me.Nick + " JOIN " + name);
                        break;
                    case "PRIVMSG":
                        var target = arg.Split(' ', 2);
                        List<Member> others;
                        lock (sync) others = channels.TryGetValue(target[0].ToLowerInvariant(), out var list) ? list.Where(m => m != me).ToList() : new List<Member>();
                        foreach (var m in others) m.Send(":" + me.Nick + "!" + me.Nick + "@" + me.Nick + " PRIVMSG " + arg);
                        break;
                    case "PING":
                        me.Send("PONG " + arg);
                        break;
                }
            }
        }
        catch (IOException) { }
        finally
        {
            lock (sync) foreach (var members in channels.Values) members.Remove(me);
            client.Close();
        }
    }

    public static void Main(string[] args)
    {
        var server = new ChatServer(args.Length > 0 ? int.Parse(args[0]) : 6667);
        server.Start();
        Console.WriteLine("chat server on 127.0.0.1:" + server.Port + " (Ctrl+C ends it)");
        Thread.Sleep(Timeout.Infinite);
    }
}
