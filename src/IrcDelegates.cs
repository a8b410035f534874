/// <summary>
/// Callback signatures for an IRC client's events: channel messages, connecting, exceptions, server
/// message text, and users joining or leaving.
/// </summary>
public delegate void ChannelMessage(Irc.ChannelMessageEventArgs channelMessageArgs);

public delegate void Connected();

public delegate void ExceptionThrown(System.Exception exception);

public delegate void ServerMessage(string message);

public delegate void UserJoined(Irc.UserJoinedEventArgs userJoinedArgs);

public delegate void UserLeft(Irc.UserLeftEventArgs userLeftArgs);
