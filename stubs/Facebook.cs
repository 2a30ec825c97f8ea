// Stand-in for the Facebook SDK for Unity (Facebook, Facebook.MiniJSON): FB.Init, FB.Login, FB.API and the
// signed-in state. Login signs in a stand-in user at once; API answers that user's requested fields as JSON.
// Json.Deserialize hands the parsing to System.Text.Json and gives IDictionary, IList, string, long, double, bool
// (null for text that is not JSON).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using UnityEngine;

namespace Facebook
{
    public enum HttpMethod { GET, POST, DELETE }

    public class FBResult
    {
        internal FBResult(string text, string error) { Text = text; Error = error; }
        public string Text { get; }
        public string Error { get; }
    }

    public static class FB
    {
        public static bool IsLoggedIn { get; private set; }
        public static string UserId { get; private set; } = "";
        public static string AccessToken { get; private set; } = "";

        public static void Init(Action onInitComplete, Action<bool> onHideUnity) => onInitComplete();

        /// <summary>Signs in the stand-in user with a new access token.</summary>
        public static void Login(string scope, Action<FBResult> callback)
        {
            IsLoggedIn = true;
            UserId = "100004000000001";
            AccessToken = Guid.NewGuid().ToString("N");
            callback(new FBResult(JsonSerializer.Serialize(new { user_id = UserId, access_token = AccessToken }), null));
        }

        /// <summary>"/{user id}?fields=a,b&access_token=...": the signed-in user's id and requested fields.</summary>
        public static void API(string query, HttpMethod method, Action<FBResult> callback, WWWForm formData)
        {
            var parts = query.Split('?');
            var args = parts[1].Split('&').Select(a => a.Split('=')).ToDictionary(a => a[0], a => a[1]);
            if (!IsLoggedIn || parts[0] != "/" + UserId || args["access_token"] != AccessToken)
            {
                callback(new FBResult("", "OAuthException: invalid access token"));
                return;
            }
            var user = new Dictionary<string, string> { ["id"] = UserId, ["email"] = "player@example.com", ["link"] = "https://www.facebook.com/" + UserId };
            callback(new FBResult(JsonSerializer.Serialize(args["fields"].Split(',').Prepend("id").Distinct().Where(user.ContainsKey).ToDictionary(f => f, f => user[f])), null));
        }
    }
}

namespace Facebook.MiniJSON
{
    public static class Json
    {
        /// <summary>null for null or for text that is not JSON, as MiniJSON's parser gives.</summary>
        public static object Deserialize(string json)
        {
            try { return json == null ? null : Value(JsonDocument.Parse(json).RootElement); }
            catch (JsonException) { return null; }
        }

        static object Value(JsonElement e) => e.ValueKind switch
        {
            JsonValueKind.Object => e.EnumerateObject().ToDictionary(p => p.Name, p => Value(p.Value)),
            JsonValueKind.Array => e.EnumerateArray().Select(Value).ToList(),
            JsonValueKind.String => e.GetString(),
            JsonValueKind.Number => e.TryGetInt64(out long l) ? l : e.GetDouble(),
            JsonValueKind.True => true,
            JsonValueKind.False => false,
            _ => null,
        };
    }
}
