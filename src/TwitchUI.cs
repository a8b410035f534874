/*
 * Takes a username, OAuth token and channel from three input fields, passes them to the TwitchIrc
 * singleton and asks it to connect. Three status images show connecting, connected or not
 * connected. The connecting flag ties Connect to the handlers: the first server message after
 * Connect switches to the connected image, and an exception switches to not connected.
 */
using UnityEngine;
using System;
using Irc;
using UnityEngine.UI;

public class TwitchUI : MonoBehaviour {

    public InputField UsernameText;
    public InputField TokenText;
    public InputField ChannelText;

    public Image connectedImage;
    public Image connectingImage;
    public Image notConnectedImage;

    bool connecting = false;

	// Use this for initialization
	void Start () {
	    
	}

    public void Connect()
    {
        // Nothing happens unless the username and channel are non-empty and the token is longer
        // than five characters, so a five-character token such as "abcde" is ignored.
        if (UsernameText.text.Length > 0 && TokenText.text.Length > 5 && ChannelText.text.Length > 0)
        {
            connecting = true;
            connectingImage.enabled = true;
            connectedImage.enabled = false;
            notConnectedImage.enabled = false;

            TwitchIrc.Instance.Username = UsernameText.text;
            TwitchIrc.Instance.OauthToken = TokenText.text;
            TwitchIrc.Instance.Channel = ChannelText.text;
            TwitchIrc.Instance.Connect();
        }
        else
        {
        }

    }

    public void GoUrl(string url)
    {
        Application.OpenURL(url);
    }

    void OnServerMessage(string message)
    {
        // Only the first server message after Connect changes the images, because connecting is
        // false for every later message.
        if (connecting)
        {
            connecting = false;
            connectingImage.enabled = false;
            connectedImage.enabled = true;
            notConnectedImage.enabled = false;
        }
    }

    void OnChannelMessage(ChannelMessageEventArgs channelMessageArgs)
    {

    }

    void OnUserJoined(UserJoinedEventArgs userJoinedArgs)
    {

    }

    void OnUserLeft(UserLeftEventArgs userLeftArgs)
    {

    }

    void OnExceptionThrown(Exception exception)
    {
        Debug.Log(exception);     
        connecting = false;
        connectingImage.enabled = false;
        notConnectedImage.enabled = true;
    }

}
