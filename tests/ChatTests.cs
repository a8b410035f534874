using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

public class ChatTests
{
    /// <summary>The scene pointed at a chat server on this machine, as the scene list does from the environment.</summary>
    static void StartWithChat(int port)
    {
        Environment.SetEnvironmentVariable("CHAT_SERVER", "127.0.0.1");
        Environment.SetEnvironmentVariable("CHAT_PORT", port.ToString());
        try { Scene.NewGame(); }
        finally { Environment.SetEnvironmentVariable("CHAT_PORT", null); Environment.SetEnvironmentVariable("CHAT_SERVER", null); }
    }

    static void Connect(string token)
    {
        Scene.Run("call Twitch.show", "text Twitch.UsernameText streamer", "text Twitch.TokenText " + token, "call Twitch.Connect");
        for (int i = 0; i < 40 && !TwitchIrc.Instance.connected && !TwitchIrc.Instance.connectionFailed; i++)
        {
            System.Threading.Thread.Sleep(25);
            Scene.Run("wait 0.05");
        }
        Scene.Run("wait 0.1");
    }

    [Fact]
    public void AViewersEmoteReachesTheChampionship()
    {
        var server = new ChatServer(0);
        server.Start();
        try
        {
            StartWithChat(server.Port);
            Connect("oauth:secret");
            Assert.True(TwitchIrc.Instance.connected);
            Assert.True(Twitch.controller.connectedImage.enabled);

            using var viewer = new TcpClient("127.0.0.1", server.Port);
            var writer = new StreamWriter(viewer.GetStream()) { NewLine = "\r\n", AutoFlush = true };
            writer.WriteLine("PASS oauth:viewer");
            writer.WriteLine("NICK viewer");
            writer.WriteLine("JOIN #streamer");
            var player = GameController.players.Values.First().GetComponent<Player>();
            var cairo = GameController.controller.contests[Contest.ContestID.Cairo].GetComponent<Contest>();
            TournamentController.controller.startTournament(new System.Collections.Generic.List<Player> { player }, cairo);
            writer.WriteLine("PRIVMSG #streamer :hello there");
            writer.WriteLine("PRIVMSG #streamer :!kap");
            FloatingEmote emote = null;
            for (int i = 0; i < 40 && emote == null; i++)
            {
                System.Threading.Thread.Sleep(25);
                Scene.Run("wait 0.05");
                emote = UnityEngine.Object.FindObjectOfType<FloatingEmote>();
            }
            Assert.NotNull(emote);
            Assert.Equal("viewer", emote.text.text);
            Assert.Single(UnityEngine.Object.FindObjectsOfType<FloatingEmote>());
        }
        finally { server.Stop(); }
    }

    [Fact]
    public void ViewersVoteInASwatEvent()
    {
        var server = new ChatServer(0);
        server.Start();
        try
        {
            StartWithChat(server.Port);
            Connect("oauth:secret");
            using var viewer = new TcpClient("127.0.0.1", server.Port);
            var writer = new StreamWriter(viewer.GetStream()) { NewLine = "\r\n", AutoFlush = true };
            writer.WriteLine("PASS oauth:viewer");
            writer.WriteLine("NICK viewer");
            writer.WriteLine("JOIN #streamer");
            var player = GameController.players.Values.First().GetComponent<Player>();
            Scene.Run("mouse @PlayerCustom(Clone) 0 down", "mouse @Game/Ground/GroundTile(Clone)#13", "mouse @Game/Ground/GroundTile(Clone)#13 0 up");
            player.playerInfo.realEgo = 10;
            for (int i = 0; i < 20 && !SwatQuitStartUI.controller.isOpen; i++) Scene.Run("wait 1");
            Scene.Run("call SwatQuitStartUI.close", "wait 0.1");
            Assert.True(SWATUI.controller.started);
            writer.WriteLine("PRIVMSG #streamer :!mercy");
            FloatingText vote = null;
            for (int i = 0; i < 40 && vote == null; i++)
            {
                System.Threading.Thread.Sleep(25);
                Scene.Run("wait 0.05");
                vote = UnityEngine.Object.FindObjectOfType<FloatingText>();
            }
            Assert.NotNull(vote);
        }
        finally { server.Stop(); }
    }

    [Fact]
    public void ABadTokenOrNoServerLeavesTheGameUnconnected()
    {
        var server = new ChatServer(0);
        server.Start();
        int port = server.Port;
        try
        {
            StartWithChat(port);
            Scene.Run("call Twitch.show", "text Twitch.UsernameText streamer", "text Twitch.TokenText abc", "call Twitch.Connect", "wait 0.5");
            Assert.False(TwitchIrc.Instance.connected);
            Assert.False(TwitchIrc.Instance.connectionFailed);
            Connect("wrong-token");
            Assert.True(TwitchIrc.Instance.connectionFailed);
        }
        finally { server.Stop(); }

        StartWithChat(port);
        Connect("oauth:secret");
        Assert.True(TwitchIrc.Instance.connectionFailed);
        Assert.True(Twitch.controller.notConnectedImage.enabled);
        Assert.False(Twitch.controller.connectedImage.enabled);
    }
}
