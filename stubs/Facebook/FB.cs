// Plain sign-in stand-in for Facebook.Unity.FB (Facebook SDK for Unity; Facebook can't be reached here): Init
// succeeds, login succeeds at once with a local Facebook user (id kept in facebook-user.txt under
// Application.persistentDataPath, so it stays the same for a data folder; name from the environment variable
// CRICKET_PLAYER_NAME, default "Player"), and the Graph API answers that user's "me", picture and (empty) friends.
// Callbacks run before the call returns; an exception in one is logged, as Unity logs it from the SDK's callback.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using UnityEngine;

namespace Facebook.Unity
{
    public delegate void InitDelegate();

    public delegate void HideUnityDelegate(bool isUnityShown);

    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public enum HttpMethod { GET, POST, DELETE }

    public static class FB
    {
        public static bool IsInitialized { get; private set; }


        public static void Init(InitDelegate onInitComplete = null, HideUnityDelegate onHideUnity = null, string authResponse = null)
        {
            IsInitialized = true;
            // as the SDK does, a login from an earlier launch is restored (its token is kept in the data folder)
            string saved = File.Exists(TokenPath) ? File.ReadAllText(TokenPath).Trim() : "";
            AccessToken.CurrentAccessToken = saved.Length > 0
                ? new AccessToken(saved, LocalUserId(), DateTime.UtcNow.AddDays(60), new List<string> { "public_profile" }) : null;
            Call(() => onInitComplete?.Invoke());
        }

        public static void LogInWithReadPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null)
        {
            CheckInit();
            var granted = new List<string>(permissions ?? new string[] { "public_profile" });
            // Unlike the real SDK, no login dialog is shown, so the user can't cancel or decline.
            // Every permission asked for is granted, and the token is random, valid for 60 days.
            var token = new AccessToken(NewToken(), LocalUserId(), DateTime.UtcNow.AddDays(60), granted);
            AccessToken.CurrentAccessToken = token;
            File.WriteAllText(TokenPath, token.TokenString);
            var answer = new Dictionary<string, object>
            {
                { "access_token", token.TokenString },
                { "user_id", token.UserId },
                { "granted_permissions", string.Join(",", granted) },
                { "callback_id", "1" }
            };
            Deliver(callback, new Result(answer, null, token));
        }

        public static void LogOut()
        {
            AccessToken.CurrentAccessToken = null;
            File.Delete(TokenPath);
        }

        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback = null, IDictionary<string, string> formData = null)
        {
            CheckInit();
            Deliver(callback, Graph(query, method));
        }

        public static void AppRequest(string message, IEnumerable<string> to = null, IEnumerable<object> filters = null,
            IEnumerable<string> excludeIds = null, int? maxRecipients = null, string data = "", string title = "",
            FacebookDelegate<IAppRequestResult> callback = null)
        {
            CheckInit();
            // no friends to pick here: the request dialog ends as closed by the user
            Deliver(callback, Result.CancelledResult());
        }

        public static class Mobile
        {
            public static void AppInvite(Uri appLinkUrl, Uri previewImageUrl = null, FacebookDelegate<IAppInviteResult> callback = null)
            {
                CheckInit();
                // The real SDK opens an invite dialog; this stub never shows one and always
                // reports the invite as cancelled.
                Deliver(callback, Result.CancelledResult());
            }
        }

        /// <summary>The local user's name (CRICKET_PLAYER_NAME, default "Player").</summary>
        internal static string LocalUserName
        {
            get
            {
                string name = Environment.GetEnvironmentVariable("CRICKET_PLAYER_NAME");
                return string.IsNullOrEmpty(name) ? "Player" : name;
            }
        }

        static string TokenPath => Path.Combine(Application.persistentDataPath, "facebook-token.txt");

        /// <summary>The local Facebook user id, made once per data folder.</summary>
        internal static string LocalUserId()
        {
            string path = Path.Combine(Application.persistentDataPath, "facebook-user.txt");
            if (File.Exists(path))
            {
                string id = File.ReadAllText(path).Trim();
                if (id.Length > 0) return id;
            }
            string newId = "10" + RandomNumberGenerator.GetInt32(10000000, 99999999) + RandomNumberGenerator.GetInt32(100000, 999999);
            File.WriteAllText(path, newId);
            return newId;
        }

        /// <summary>Firebase Auth's check of a Facebook token: valid when it is the current one; gives the user's name.</summary>
        internal static bool VerifyToken(string tokenString, out string name)
        {
            AccessToken token = AccessToken.CurrentAccessToken;
            bool valid = token != null && !string.IsNullOrEmpty(tokenString) && token.TokenString == tokenString && token.ExpirationTime > DateTime.UtcNow;
            name = valid ? LocalUserName : null;
            return valid;
        }

        static Result Graph(string query, HttpMethod method)
        {
            string path = query ?? "";
            var args = new Dictionary<string, string>();
            int q = path.IndexOf('?');
            if (q >= 0)
            {
                foreach (string pair in path.Substring(q + 1).Split('&', StringSplitOptions.RemoveEmptyEntries))
                {
                    int eq = pair.IndexOf('=');
                    if (eq < 0) args[Uri.UnescapeDataString(pair)] = "";
                    else args[Uri.UnescapeDataString(pair.Substring(0, eq))] = Uri.UnescapeDataString(pair.Substring(eq + 1));
                }
                path = path.Substring(0, q);
            }
            path = path.Trim('/');
            if (AccessToken.CurrentAccessToken == null)
                return Result.ErrorResult(2500, "An active access token must be used to query information about the current user.");
            if (method != HttpMethod.GET)
                return Result.ErrorResult(200, "(#200) Permissions error");
            if (path == "me")
            {
                string fields;
                if (!args.TryGetValue("fields", out fields) || fields == "") fields = "id,name";
                var answer = new Dictionary<string, object>();
                foreach (string field in fields.Split(',', StringSplitOptions.RemoveEmptyEntries))
                {
                    if (field == "id") answer["id"] = AccessToken.CurrentAccessToken.UserId;
                    else if (field == "name") answer["name"] = LocalUserName;
                    else return Result.ErrorResult(100, "(#100) Tried accessing nonexisting field (" + field + ") on node type (User)");
                }
                if (!answer.ContainsKey("id")) answer["id"] = AccessToken.CurrentAccessToken.UserId;
                return new Result(answer, null, null);
            }
            if (path == "me/picture")
            {
                string w, h;
                int width = args.TryGetValue("width", out w) ? int.Parse(w) : 50;
                int height = args.TryGetValue("height", out h) ? int.Parse(h) : width;
                // The real call returns the user's profile picture. This stub returns a new,
                // unpainted texture of the requested size: width defaults to 50 and height to the
                // width, so "?width=80" gives 80 by 80.
                return new Result(new Dictionary<string, object>(), new Texture2D(width, height), null);
            }
            if (path == "me/friends")
            {
                var answer = new Dictionary<string, object>
                {
                    { "data", new List<object>() },
                    { "summary", new Dictionary<string, object> { { "total_count", 0L } } }
                };
                return new Result(answer, null, null);
            }
            return Result.ErrorResult(100, "Unsupported get request. Object with ID '" + path + "' does not exist.");
        }

        static void CheckInit()
        {
            // The real SDK throws a NullReferenceException with this message when called before
            // FB.Init; this stub throws InvalidOperationException instead, so a catch written for
            // one type will not catch the other.
            if (!IsInitialized) throw new InvalidOperationException("Facebook object is not yet loaded.  Did you call FB.Init()?");
        }

        static void Deliver<T>(FacebookDelegate<T> callback, T result) where T : IResult
        {
            if (callback != null) Call(() => callback(result));
        }

        static void Call(Action action)
        {
            try { action(); }
            catch (Exception e) { Debug.LogException(e); }
        }

        static string NewToken()
        {
            byte[] bytes = new byte[24];
            RandomNumberGenerator.Fill(bytes);
            return "EAAL" + Convert.ToHexString(bytes);
        }
    }
}
