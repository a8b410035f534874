using System;

namespace Irc
{
    /// <summary>
    /// Event arguments for the UpdateUsers event
    /// </summary>
    public class UpdateUsersEventArgs : EventArgs
    {
        /// <summary>
        /// Parameters share the property names, so `this.` is needed to reach the properties. The
        /// setters are internal, so only code in the same assembly can change the values after
        /// construction.
        /// </summary>
        public UpdateUsersEventArgs(string Channel, string[] UserList)
        {
            this.Channel = Channel;
            // The array reference itself is stored, so later changes to the caller's array show
            // through here.
            this.UserList = UserList;
        }

        /// <summary>
        /// Returns the channel that just got his users updated
        /// </summary>
        public string Channel { get; internal set; }

        /// <summary>
        /// Returns the updated userlist
        /// </summary>
        public string[] UserList { get; internal set; }
    }

    /// <summary>
    /// Event arguments for the UserJoined event
    /// </summary>
    public class UserJoinedEventArgs : EventArgs
    {
        public UserJoinedEventArgs(string Channel, string User)
        {
            this.Channel = Channel;
            this.User = User;
        }

        /// <summary>
        /// Returns the channel the user joined
        /// </summary>
        public string Channel { get; internal set; }

        /// <summary>
        /// Returns the username of the user that joined
        /// </summary>
        public string User { get; internal set; }
    }

    /// <summary>
    /// Event arguments for the UserLeft event
    /// </summary>
    public class UserLeftEventArgs : EventArgs
    {
        public UserLeftEventArgs(string Channel, string User)
        {
            this.Channel = Channel;
            this.User = User;
        }

        /// <summary>
        /// Returns the channel the user left
        /// </summary>
        public string Channel { get; internal set; }

        /// <summary>
        /// Returns the username of the user that left
        /// </summary>
        public string User { get; internal set; }
    }

    /// <summary>
    /// Event arguments for the ChannelMessage event
    /// </summary>
    public class ChannelMessageEventArgs : EventArgs
    {
        /// <summary>
        /// Arguments run channel, sender, message, but the properties are declared in a different
        /// order, so match by name when constructing.
        /// </summary>
        public ChannelMessageEventArgs(string Channel, string From, string Message)
        {
            this.Channel = Channel;
            this.From = From;
            this.Message = Message;
        }

        /// <summary>
        /// Returns the message that was said
        /// </summary>
        public string Message { get; internal set; }

        /// <summary>
        /// Returns the channel that the message was said on
        /// </summary>
        public string Channel { get; internal set; }

        /// <summary>
        /// Returns the user that the message was sent by
        /// </summary>
        public string From { get; internal set; }
    }

    /// <summary>
    /// Event arguments that allows "returning" (ie setting) a new string back to raising code
    /// </summary>
    public class StringEventArgs : EventArgs
    {
        /// <summary>
        /// Code in the same assembly can replace Result through the internal setter, which is how a
        /// new string is handed back to the raiser.
        /// </summary>
        public StringEventArgs(string s)
        {
            this.Result = s;
        }

        /// <summary>
        /// Returns a "result" string back to code raising an event
        /// </summary>
        public string Result { get; internal set; }

        /// <summary>
        /// Returns Result unchanged, so this can be null.
        /// </summary>
        public override string ToString()
        {
            return Result;
        }
    }
    /// <summary>
    /// eventargs for exception
    /// </summary>
    public class ExceptionEventArgs : EventArgs
    {
        /// <summary>
        /// There is no null check here; with a null exception, ToString below throws
        /// NullReferenceException.
        /// </summary>
        public ExceptionEventArgs(Exception exception)
        {
            this.Exception = exception;
        }

        /// <summary>
        /// Returns the Exception
        /// </summary>
        public Exception Exception { get; internal set; }

        public override string ToString()
        {
            return Exception.ToString();
        }
    }
}
