/*
 * Runs the game against a local ChatServer on a free port to check the chat connection. A good
 * token connects and lights the connected image, and a viewer's emote command during a
 * championship floats one emote carrying the viewer's name. A vote command during a SWAT event
 * shows floating text, and a bad token or a stopped server leaves the game unconnected. The chat
 * client works on its own thread, so Until interleaves short sleeps with game frames. Each test
 * stops the server in finally.
 */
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
        // The variables are read during NewGame and removed in finally, so later tests start
        // without a chat server.
        Environment.SetEnvironmentVariable("CHAT_SERVER", "127.0.0.1");
        Environment.SetEnvironmentVariable("CHAT_PORT", port.ToString());
        try { Scene.NewGame(); }
        finally { Environment.SetEnvironmentVariable("CHAT_PORT", null); Environment.SetEnvironmentVariable("CHAT_SERVER", null); }
    }

    static void Connect(string token)
    {
        Scene.Run("call Twitch.show", "text Twitch.UsernameText streamer", "text Twitch.TokenText " + token, "call Twitch.Connect");
        // Waits for either outcome, then one more short frame lets the UI show it.
        Until(() => TwitchIrc.Instance.connected || TwitchIrc.Instance.connectionFailed);
        Scene.Run("wait 0.1");
    }

    /// <summary>Runs frames, giving the chat thread time, until done (at most about two seconds).</summary>
    static void Until(Func<bool> done)
    {
        // At most 40 rounds of a 25 ms sleep plus 0.05 s of game time; done is not asserted here,
        // so callers check the result themselves.
        for (int i = 0; i < 40 && !done(); i++)
        {
            System.Threading.Thread.Sleep(25);
            Scene.Run("wait 0.05");
        }
    }

    /// <summary>A viewer in the streamer's channel, as a line-based chat client.</summary>
    static StreamWriter Viewer(TcpClient client)
    {
        // Chat lines end with CRLF, and AutoFlush sends each line at once without closing the
        // stream.
        var writer = new StreamWriter(client.GetStream()) { NewLine = "\r\n", AutoFlush = true };
        writer.WriteLine("PASS oauth:viewer");
        writer.WriteLine("NICK viewer");
        // Joins the channel named after the streamer username typed in Connect.
        writer.WriteLine("JOIN #streamer");
        return writer;
    }

    [Fact]
    public void AViewersEmoteReachesTheChampionship()
    {
        // Port 0 lets the server take a free port, which is then read back through Port.
        var server = new ChatServer(0);
        server.Start();
        try
        {
            StartWithChat(server.Port);
            Connect("oauth:secret");
            Assert.True(TwitchIrc.Instance.connected);
            Assert.True(Twitch.controller.connectedImage.enabled);

            using var viewer = new TcpClient("127.0.0.1", server.Port);
            var writer = Viewer(viewer);
            var player = GameController.players.Values.First().GetComponent<Player>();
            var cairo = GameController.controller.contests[Contest.ContestID.Cairo].GetComponent<Contest>();
            TournamentController.controller.startTournament(new System.Collections.Generic.List<Player> { player }, cairo);
            writer.WriteLine("PRIVMSG #streamer :hello there");
            // The first message is plain chat and the second an emote command; exactly one
            // FloatingEmote must appear, labelled with the viewer's nick.
            writer.WriteLine("PRIVMSG #streamer :!kap");
            Until(() => UnityEngine.Object.FindObjectOfType<FloatingEmote>() != null);
            var emote = UnityEngine.Object.FindObjectOfType<FloatingEmote>();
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
            var writer = Viewer(viewer);
            var player = GameController.players.Values.First().GetComponent<Player>();
            // Tile #13 is the desk, where EgoEventTests also bring on the SWAT event with an ego
            // of 10.
            Scene.Drag("@PlayerCustom(Clone)", "@Game/Ground/GroundTile(Clone)#13");
            player.playerInfo.realEgo = 10;
            // Waits up to 20 seconds for the event's start popup, then closes it so the SWAT event
            // runs.
            for (int i = 0; i < 20 && !SwatQuitStartUI.controller.isOpen; i++) Scene.Run("wait 1");
            Scene.Run("call SwatQuitStartUI.close", "wait 0.1");
            Assert.True(SWATUI.controller.started);
            writer.WriteLine("PRIVMSG #streamer :!mercy");
            Until(() => UnityEngine.Object.FindObjectOfType<FloatingText>() != null);
            Assert.NotNull(UnityEngine.Object.FindObjectOfType<FloatingText>());
        }
        finally { server.Stop(); }
    }

    [Fact]
    public void ABadTokenOrNoServerLeavesTheGameUnconnected()
    {
        var server = new ChatServer(0);
        server.Start();
        // The port is kept so the second half can point the game at it after the server has
        // stopped.
        int port = server.Port;
        try
        {
            StartWithChat(port);
            Scene.Run("call Twitch.show", "text Twitch.UsernameText streamer", "text Twitch.TokenText abc", "call Twitch.Connect", "wait 0.5");
            Assert.False(TwitchIrc.Instance.connected);
            // The test expects the token abc to set neither flag within half a second.
            Assert.False(TwitchIrc.Instance.connectionFailed);
            Connect("wrong-token");
            Assert.True(TwitchIrc.Instance.connectionFailed);
        }
        finally { server.Stop(); }

        // With the server stopped, even the token that connected before ends in connectionFailed
        // and the not-connected image.
        StartWithChat(port);
        Connect("oauth:secret");
        Assert.True(TwitchIrc.Instance.connectionFailed);
        Assert.True(Twitch.controller.notConnectedImage.enabled);
        Assert.False(Twitch.controller.connectedImage.enabled);
    }
}
