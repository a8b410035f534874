/*
 * Sends a form with one field and a Client-ID header to the Twitch OAuth authorize endpoint from a
 * coroutine, then walks the response headers once the request has finished.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TwitchTest : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void gogogo()
    {
        // Runs the request as a coroutine, so it proceeds across frames instead of blocking the
        // caller.
        StartCoroutine(go());
    }

    public IEnumerator go()
    {
        WWWForm form = new WWWForm();
        form.AddField("name", "value");

        Dictionary<string, string> headers = new Dictionary<string, string>();

        byte[] rawData = form.data;

        string url = "https://api.twitch.tv/kraken/oauth2/authorize?client_id=YOUR_CLIENT_ID&redirect_uri=localhost&response_type=token&scope=openid channel_feed_read>";

        headers["Client-ID"] = "YOUR_CLIENT_ID";

        WWW www = new WWW(url, rawData, headers);
        // Yielding the WWW suspends the coroutine until the request completes, so responseHeaders
        // is filled when the loop reads it.
        yield return www;

        foreach(KeyValuePair<string, string> item in www.responseHeaders)
        {
        }
    }
}
