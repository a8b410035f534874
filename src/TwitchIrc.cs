using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;

/// <summary>
/// The game's stream chat client: logs in to the chat server over IRC with the player's name and
/// OAuth token, joins the channel, and hands channel messages to the game on the main thread.
/// Server and Port are scene values.
/// </summary>
public class TwitchIrc : MonoBehaviour
{
    public static TwitchIrc Instance;

    public string Server = "127.0.0.1";
    public int Port = 6667;

    public string Username;
    public string OauthToken;
    public string Channel;

    public bool connected;
    public bool connectionFailed;

    public event ChannelMessage OnChannelMessage;
    public event ExceptionThrown OnExceptionThrown;

    TcpClient client;
    StreamWriter writer;
    readonly ConcurrentQueue<Action> inbox = new ConcurrentQueue<Action>();

    void Awake()
    {
        if (Instance == null)
            Instance = this;
        else
            Destroy(gameObject);
    }

    /// <summary>
    /// Connects on a background thread; connected is set once the channel is joined, and
    /// connectionFailed when the server can't be reached or refuses the login.
    /// </summary>
    public void Connect()
    {
        Disconnect();
        connected = false;
        connectionFailed = false;
        string user = Username.ToLower(), channel = "#" + Channel.ToLower();
        string pass = OauthToken;
        var thread = new Thread(() => run(user, pass, channel)) { IsBackground = true };
        thread.Start();
    }

    void run(string user, string pass, string channel)
    {
        try
        {
            client = new TcpClient(Server, Port);
            var stream = client.GetStream();
            var reader = new StreamReader(stream);
            writer = new StreamWriter(stream) { NewLine = "\r\n", AutoFlush = true };
            writer.WriteLine("PASS " + pass);
            writer.WriteLine("NICK " + user);
            writer.WriteLine("JOIN " + channel);
            string line;
            while ((line = reader.ReadLine()) != null)
                handleLine(line, user);
            inbox.Enqueue(() => connected = false);
        }
        catch (Exception e)
        {
            inbox.Enqueue(() =>
            {
                if (!connected) connectionFailed = true;
                connected = false;
                if (OnExceptionThrown != null) OnExceptionThrown(e);
            });
        }
    }

    void handleLine(string line, string user)
    {
        if (line.StartsWith("PING"))
        {
            writer.WriteLine("PONG" + line.Substring(4));
            return;
        }
        // :nick!user@host COMMAND target :text
        string[] parts = line.Split(new[] { ' ' }, 4);
        if (parts.Length < 3 || !parts[0].StartsWith(":")) return;
        string from = parts[0].Substring(1).Split('!')[0];
        string target = parts[2].TrimStart(':');
        string text = parts.Length > 3 && parts[3].StartsWith(":") ? parts[3].Substring(1) : (parts.Length > 3 ? parts[3] : "");
        switch (parts[1])
        {
            case "JOIN":
                if (from == user) inbox.Enqueue(() => connected = true);
                break;
            case "NOTICE":
                if (text.Contains("authentication failed") || text.Contains("Improperly formatted auth"))
                    inbox.Enqueue(() =>
                    {
                        connectionFailed = true;
                        Disconnect();
                        if (OnExceptionThrown != null) OnExceptionThrown(new Exception(text));
                    });
                break;
            case "PRIVMSG":
                var args = new Irc.ChannelMessageEventArgs(target, from, text);
                inbox.Enqueue(() => { if (OnChannelMessage != null) OnChannelMessage(args); });
                break;
        }
    }

    /// <summary>
    /// Sends a message to the joined channel; nothing is sent while not connected.
    /// </summary>
    public void Message(string message)
    {
        if (!connected || writer == null) return;
        writer.WriteLine("PRIVMSG #" + Channel.ToLower() + " :" + message);
    }

    void Update()
    {
        Action action;
        while (inbox.TryDequeue(out action))
            action();
    }

    void Disconnect()
    {
        if (client != null)
            client.Close();
        client = null;
        writer = null;
        connected = false;
    }

    void OnDestroy()
    {
        Disconnect();
    }
}
