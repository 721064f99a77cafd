// Plain sign-in stand-in for the Facebook.Unity result types (Facebook SDK for Unity; Facebook can't be reached
// here): IResult and its kinds, with RawResult as the JSON text of ResultDictionary.
using System.Collections.Generic;
using Facebook.MiniJSON;
using UnityEngine;

namespace Facebook.Unity
{
    public interface IResult
    {
        string Error { get; }
        IDictionary<string, object> ResultDictionary { get; }
        string RawResult { get; }
        bool Cancelled { get; }
    }

    public interface IGraphResult : IResult
    {
        Texture2D Texture { get; }
    }

    public interface ILoginResult : IResult
    {
        AccessToken AccessToken { get; }
    }

    public interface IAppRequestResult : IResult { }

    public interface IAppInviteResult : IResult { }

    internal sealed class Result : IGraphResult, ILoginResult, IAppRequestResult, IAppInviteResult
    {
        internal Result(IDictionary<string, object> answer, Texture2D texture, AccessToken token)
        {
            ResultDictionary = answer;
            RawResult = Json.Serialize(answer);
            Texture = texture;
            AccessToken = token;
        }

        internal static Result ErrorResult(int code, string message)
        {
            var error = new Dictionary<string, object> { { "message", message }, { "type", "OAuthException" }, { "code", (long)code } };
            var result = new Result(new Dictionary<string, object> { { "error", error } }, null, null);
            result.Error = message;
            return result;
        }

        internal static Result CancelledResult()
        {
            var result = new Result(new Dictionary<string, object> { { "cancelled", true } }, null, null);
            result.Cancelled = true;
            return result;
        }

        public string Error { get; private set; }
        public IDictionary<string, object> ResultDictionary { get; private set; }
        public string RawResult { get; private set; }
        public bool Cancelled { get; private set; }
        public Texture2D Texture { get; private set; }
        public AccessToken AccessToken { get; private set; }
    }
}
