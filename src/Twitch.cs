/*
 * Bridges a Twitch IRC chat connection to the game's menus: a settings canvas collects a username
 * and token, starts the shared TwitchIrc connection and shows its state with three indicator
 * images. Chat lines that begin with '!' become commands; emote words go to TournamentController,
 * throttled by lastEmoteTime, while swat, mercy, gtfo and beg go to SWATUI or QuitterUI when those
 * screens report started. Connection progress is polled in FixedUpdate through the connecting flag
 * set by Connect.
 */
using UnityEngine;
using Irc;
using UnityEngine.UI;
public class Twitch : MonoBehaviour
{
    public enum matureResponses
    {
        RESPONSE1,
        RESPONSE2,
        RESPONSE3,
        RESPONSE4,
        RESPONSE5,
        RESPONSE6,
        RESPONSE7,
        RESPONSE8,
        RESPONSE9,
        RESPONSE10,
        RESPONSE11,
        RESPONSE12,
        RESPONSE13,
        RESPONSE14,
        RESPONSE15,
        RESPONSE16,
        RESPONSE17
    }
    public enum childFriendlyResponses
    {
        RESPONSE1,
        RESPONSE2,
        RESPONSE3,
        RESPONSE4,
        RESPONSE5,
        RESPONSE6,
        RESPONSE7,
        RESPONSE8,
        RESPONSE9,
        RESPONSE10,
        RESPONSE11,
        RESPONSE12,
        RESPONSE13,
        RESPONSE14,
        RESPONSE15,
        RESPONSE16,
        RESPONSE17
    }
    /// <summary>
    /// Shared instance set by Awake, so other scripts can reach this component without a scene
    /// lookup.
    /// </summary>
    public static Twitch controller;
    public Canvas canvas;

    public InputField UsernameText;
    public InputField TokenText;
    public InputField ChannelText;
    public Image connectedImage;
    public GameObject connectingImage;
    public Image notConnectedImage;
    /// <summary>
    /// Time.time of the last '!' command that passed the emote gate, used to space emotes at least
    /// 0.1 seconds apart.
    /// </summary>
    private float lastEmoteTime;
    /// <summary>
    /// True from a valid Connect call until FixedUpdate sees a successful connection.
    /// </summary>
    bool connecting;
    bool isAllowedToSendMessage = true;

    public bool botSendEnabled = true;
    public bool matureEnabled = true;

    void Awake()
    {
        // The first instance to wake keeps the static slot; any later copy destroys its whole
        // GameObject, so only one set of IRC handlers gets subscribed.
        if (controller == null)
            controller = this;
        else
            Destroy(this.gameObject);
    }
    private void Start()
    {
        // Handlers attach in Start rather than Awake, so TwitchIrc.Instance must already exist by
        // the first frame.
        TwitchIrc.Instance.OnChannelMessage += OnChannelMessage;
        TwitchIrc.Instance.OnExceptionThrown += OnExceptionThrown;
    }

    public void show()
    {
        SoundController.controller.playSound("MenuOpen");
        // Indicators are set from the live connection state each time the panel opens; the
        // connecting spinner is always hidden here, even while an attempt is still running.
        if (TwitchIrc.Instance.connected)
        {
            connectingImage.SetActive(false);
            connectedImage.enabled = true;
            notConnectedImage.enabled = false;
        }
        else
        {
            connectingImage.SetActive(false);
            connectedImage.enabled = false;
            notConnectedImage.enabled = true;
        }

        canvas.enabled = true;
    }
    public void hide()
    {
        canvas.enabled = false;
    }
    /// <summary>
    /// Same as hide but also plays the close sound, so hide suits silent closing.
    /// </summary>
    public void close()
    {
        SoundController.controller.playSound("MenuClose");

        canvas.enabled = false;

    }
    public void Connect()
    {
        // Input below these lengths (empty username, token of five characters or fewer) is ignored
        // with no change to the indicators.
        if (UsernameText.text.Length > 0 && TokenText.text.Length > 5)
        {
            connecting = true;
            connectingImage.SetActive(true);
            connectedImage.enabled = false;
            notConnectedImage.enabled = false;

            TwitchIrc.Instance.Username = UsernameText.text;
            TwitchIrc.Instance.OauthToken = TokenText.text;
            // The channel is taken from the username, so the bot joins the broadcaster's own chat;
            // all three properties must be set before Connect is called.
            TwitchIrc.Instance.Channel = UsernameText.text;

            TwitchIrc.Instance.Connect();
        }
    }

    public void FixedUpdate()
    {
        // On success connecting is cleared, so the indicators are set once. On failure connecting
        // stays set, so the failure images are reapplied every step and a later success still
        // switches to connected.
        if (connecting && TwitchIrc.Instance.connected)
        {
            connecting = false;
            connectingImage.SetActive(false);
            connectedImage.enabled = true;
            notConnectedImage.enabled = false;
        }
        else if (connecting && TwitchIrc.Instance.connectionFailed)
        {
            connectingImage.SetActive(false);
            connectedImage.enabled = false;
            notConnectedImage.enabled = true;
        }
    }
    public void MessageSend(string message)
    {
        // Null or empty text is dropped before reaching the IRC layer.
        if (string.IsNullOrEmpty(message)) return;

        TwitchIrc.Instance.Message(message);
    }

    public void GoUrl(string url)
    {
        Application.OpenURL(url);
    }

    void respondToUser(string playerName, string username)
    {
        var responses = new string[] {
            "<"+playerName+"> Would you kindly fuck off, " + username +"? wanker.",
            "<"+playerName+"> Not cool man.",
            "<<"+playerName+ "> Yeah, " +username + ", you're probably right...",
            "<"+playerName+ "> Yo mama so fat even Dora couldn't explore her."
        };

        // Random.Range with int bounds excludes the upper bound, so the index is 0 to 3 for these
        // four lines.
        string response = responses[UnityEngine.Random.Range(0, responses.Length)];
    }

    void OnChannelMessage(Irc.ChannelMessageEventArgs channelMessageArgs)
    {
        // if first letter is '!', command
        if (channelMessageArgs.Message.Length > 0 && channelMessageArgs.Message[0] == '!')
        {
            // Every '!' is removed, not just the first, and only the first space-separated word is
            // used, so "!kap hello" gives "kap".
            var split = channelMessageArgs.Message.Replace("!", string.Empty).Split(' ');
            if (split.Length > 0)
            {
                // Lowercasing makes commands case-insensitive: "!KAP" matches "kap".
                string command = split[0].ToLower();

                // The emote gate advances lastEmoteTime for any command that reaches it, including
                // swat or beg. Example: a command at 5.00 s blocks emotes sent at 5.05 s, and one
                // at 5.11 s passes.
                if (TournamentController.controller != null && TournamentController.controller.allowEmotes && Time.time > lastEmoteTime + .1f)
                {
                    lastEmoteTime = Time.time;
                    if(command == "kap")
                    {
                        TournamentController.controller.showEmote(channelMessageArgs.From, FloatingEmote.Emotes.KAP);
                    }else if(command == "try")
                    {
                        TournamentController.controller.showEmote(channelMessageArgs.From, FloatingEmote.Emotes.TRY);
                    }else if(command == "krey")
                    {
                        TournamentController.controller.showEmote(channelMessageArgs.From, FloatingEmote.Emotes.KREY);
                    }else if(command == "wut")
                    {
                        TournamentController.controller.showEmote(channelMessageArgs.From, FloatingEmote.Emotes.WUT);
                    }else if(command == "pog")
                    {
                        TournamentController.controller.showEmote(channelMessageArgs.From, FloatingEmote.Emotes.POG);
                    }else if (command == "salt")
                    {
                        TournamentController.controller.showEmote(channelMessageArgs.From, FloatingEmote.Emotes.SALT);
                    }else if (command == "gen")
                    {
                        TournamentController.controller.showEmote(channelMessageArgs.From, FloatingEmote.Emotes.GEN);
                    }else if (command == "nub")
                    {
                        TournamentController.controller.showEmote(channelMessageArgs.From, FloatingEmote.Emotes.NUB);
                    }else if (command == "snub")
                    {
                        TournamentController.controller.showEmote(channelMessageArgs.From, FloatingEmote.Emotes.SNUB);
                    }else if (command == "kim")
                    {
                        TournamentController.controller.showEmote(channelMessageArgs.From, FloatingEmote.Emotes.KIM);
                    }else if (command == "butt")
                    {
                        TournamentController.controller.showEmote(channelMessageArgs.From, FloatingEmote.Emotes.BUTT);
                    }else if (command == "pupu")
                    {
                        TournamentController.controller.showEmote(channelMessageArgs.From, FloatingEmote.Emotes.PUPU);
                    }else if (command == "fem")
                    {
                        TournamentController.controller.showEmote(channelMessageArgs.From, FloatingEmote.Emotes.FEM);
                    }else if (command == "aids")
                    {
                        TournamentController.controller.showEmote(channelMessageArgs.From, FloatingEmote.Emotes.AIDS);
                    }else if(command == "burn")
                    {
                        TournamentController.controller.showEmote(channelMessageArgs.From, FloatingEmote.Emotes.BURN);
                    }else if(command == "cheer")
                    {
                        TournamentController.controller.showEmote(channelMessageArgs.From, FloatingEmote.Emotes.CHEER);
                    }else if(command == "boo")
                    {
                        TournamentController.controller.showEmote(channelMessageArgs.From, FloatingEmote.Emotes.BOO);
                    }else if(command == "mlady")
                    {
                        TournamentController.controller.showEmote(channelMessageArgs.From, FloatingEmote.Emotes.MLADY);
                    }
                }
                // These commands skip the emote throttle and the allowEmotes flag; each only acts
                // while its screen reports started, and the sender's name is passed along.
                if (command == "swat")
                {
                    if (SWATUI.controller.started)
                        SWATUI.controller.twitchSwat(channelMessageArgs.From);
                }
                else if (command == "mercy")
                {
                    if (SWATUI.controller.started)
                        SWATUI.controller.twitchMercy(channelMessageArgs.From);
                }
                else if (command == "gtfo")
                {
                    if (QuitterUI.controller.started)
                        QuitterUI.controller.twitchGtfo(channelMessageArgs.From);
                }else if(command == "beg")
                {
                    if (QuitterUI.controller.started)
                        QuitterUI.controller.twitchBeg(channelMessageArgs.From);
                }
            }
        }
    }

    void OnExceptionThrown(System.Exception exception)
    {
        // Exceptions from the IRC layer are only logged to the Unity console; the connection
        // indicators are not changed here.
        Debug.Log(exception);
    }
}
