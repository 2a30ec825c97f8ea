// Stand-in for the Unity engine's web requests (UnityEngine.WWW, WWWForm) and for the game's server, the
// PHP backend that LoginClick, LoginScript and updownloadFile post to. Every request is handed, in process,
// to the server stand-in and never to the network. The server keeps its users, update dates and uploaded
// save files in a folder of its own (Host.ServerFolder), not the device's, and answers the JSON the game reads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public sealed class WWWForm
    {
        internal readonly Dictionary<string, string> fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        internal readonly Dictionary<string, (byte[] data, string fileName)> files = new Dictionary<string, (byte[], string)>();
        public void AddField(string fieldName, string value) => fields[fieldName] = value;
        public void AddField(string fieldName, int i) => AddField(fieldName, i.ToString());
        public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType) => files[fieldName] = (contents, fileName);
    }

    /// <summary>A request to the server; its answer arrives in the next frame.</summary>
    public sealed class WWW
    {
        readonly int sent = Engine.frame;
        readonly string answer;
        public WWW(string url) : this(url, null) { }
        public WWW(string url, WWWForm form)
        {
            answer = Host.ServerDown ? null : GameServer.Answer(Path.GetFileName(new Uri(url).AbsolutePath), form ?? new WWWForm());
            if (answer == null) error = "404 Not Found";
        }
        public bool isDone => Engine.frame > sent;
        public string text => isDone ? answer ?? "" : "";
        public string error { get; }
    }

    /// <summary>The game's server: verifyUser, init, registerUser, uploadFile, updateData, downloadFile.</summary>
    internal static class GameServer
    {
        static string Folder => Directory.CreateDirectory(Host.ServerFolder).FullName;
        static string Json(params (string key, object value)[] pairs) => JsonSerializer.Serialize(pairs.ToDictionary(p => p.key, p => p.value));

        internal static string Answer(string script, WWWForm form)
        {
            string F(string name) => form.fields.GetValueOrDefault(name, "");
            // A user is [id, kind, key, password]: kind from the action (FB, Google, Email), key its id or email.
            string kind = F("action").Replace("Login", "").Replace("Register", "");
            string key = F(kind == "Email" ? "email" : kind + "ID"), usersFile = Path.Combine(Folder, "users.json");
            var users = File.Exists(usersFile) ? JsonSerializer.Deserialize<List<string[]>>(File.ReadAllText(usersFile)) : new List<string[]>();
            var user = users.FirstOrDefault(u => u[1] == kind && u[2] == key);
            switch (script)
            {
                case "verifyUser.php":
                    return user != null && user[3] == F("password") ? Json(("Status", "Success"), ("ID", int.Parse(user[0]))) : Json(("Status", "Fail"));
                case "init.php":
                    return Json(("Status", "Success"), ("userID", users.Select(u => int.Parse(u[0])).DefaultIfEmpty(0).Max() + 1));
                case "registerUser.php":
                    if (key == "" || user != null || !int.TryParse(F("userID"), out int id) || id <= 0) return Json(("Status", "Fail"));
                    users.Add(new[] { id.ToString(), kind, key, F("password") });
                    File.WriteAllText(usersFile, JsonSerializer.Serialize(users));
                    return Json(("Status", "Success"));
                case "uploadFile.php":
                    var upload = form.files["upload"];
                    File.WriteAllBytes(Path.Combine(Folder, Path.GetFileName(upload.fileName)), upload.data);
                    return Json(("Status", "Success"), ("FileName", upload.fileName));
                case "updateData.php":
                    File.WriteAllText(Path.Combine(Folder, Path.GetFileName(F("userID") + ".date")), F("latestUpdate"));
                    return Json(("Status", "Success"));
                case "downloadFile.php":
                    string file = Path.Combine(Folder, Path.GetFileName(F("name")));
                    bool found = F("name") != "" && File.Exists(file);
                    return Json(("Status", found ? "Success" : "Fail"), ("Link", found ? new Uri(file).AbsoluteUri : ""), ("FileName", F("name")));
            }
            return null;
        }
    }
}
