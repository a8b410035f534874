// Stand-in for the engine's old web request types (WWW, WWWForm). There is no network here: a
// request ends at once with an error and no headers.
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
    public class WWWForm
    {
        readonly StringBuilder body = new StringBuilder();
        public void AddField(string name, string value)
        {
            if (body.Length > 0) body.Append('&');
            body.Append(System.Uri.EscapeDataString(name)).Append('=').Append(System.Uri.EscapeDataString(value));
        }
        public byte[] data => Encoding.UTF8.GetBytes(body.ToString());
    }

    public class WWW
    {
        public string error { get; } = "no network";
        public Dictionary<string, string> responseHeaders { get; } = new Dictionary<string, string>();
        public WWW(string url, byte[] postData, Dictionary<string, string> headers) { }
    }
}
