// Stand-in for the TapTap sign-in SDK (TapTap.Bootstrap) and its analytics (TapTap.TapDB):
// signs in one local player (GAME_TAP_USER, default "local-player") and calls the listener back.
using System;

namespace TapTap.Bootstrap
{
    /// <summary>
    /// Sign-in keeps the config and listener in static fields. Login ignores its login type and
    /// permissions and reports an error if Init was not called; otherwise it makes the one local
    /// user and hands the listener a token built from that id, and GetUser then returns that user.
    /// The TapDB calls do nothing.
    /// </summary>
    public enum RegionType { CN, IO }
    public enum LoginType { TapType, Apple, Guest }

    public class AccessToken
    {
        public string kid, accessToken, tokenType = "mac", macKey, macAlgorithm = "hmac-sha-1";
    }

    public class TapError
    {
        public int code;
        public string errorDescription;
    }

    public interface ITapLoginResultListener
    {
        void OnLoginSuccess(AccessToken accessToken);
        void OnLoginError(TapError error);
        void OnLoginCancel();
    }

    public class TapConfig
    {
        public string clientID, clientSecret;
        public RegionType regionType;

        public class Builder
        {
            readonly TapConfig config = new TapConfig();
            public Builder ClientID(string clientID) { config.clientID = clientID; return this; }
            public Builder ClientSecret(string clientSecret) { config.clientSecret = clientSecret; return this; }
            public Builder RegionType(RegionType regionType) { config.regionType = regionType; return this; }
            public TapConfig ConfigBuilder() => config;
        }
    }

    public class TDSUser
    {
        public string ObjectId { get; internal set; }
        public string Name { get; internal set; }

        static string Quote(string s) => "\"" + s.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";

        public string ToJSON() =>
            "{\"userId\":" + Quote(ObjectId) + ",\"name\":" + Quote(Name) + ",\"avatar\":\"\",\"taptapUserId\":" + Quote(ObjectId) +
            ",\"isGuest\":false,\"gender\":0}";
    }

    public static class TapBootstrap
    {
        static TapConfig config;
        static ITapLoginResultListener listener;
        static TDSUser user;

        public static void Init(TapConfig tapConfig) { config = tapConfig; }
        public static void RegisterLoginResultListener(ITapLoginResultListener loginResultListener) { listener = loginResultListener; }

        public static void Login(LoginType loginType, string[] permissions)
        {
            if (listener == null) return;
            if (config == null) { listener.OnLoginError(new TapError { code = 1, errorDescription = "TapBootstrap is not initialised" }); return; }
            string id = Environment.GetEnvironmentVariable("GAME_TAP_USER");
            if (string.IsNullOrEmpty(id)) id = "local-player";
            user = new TDSUser { ObjectId = id, Name = id };
            listener.OnLoginSuccess(new AccessToken { kid = id, accessToken = "local-token-" + id, macKey = "local" });
        }

        public static void GetUser(Action<TDSUser, TapError> callback)
        {
            if (user != null) callback(user, null);
            else callback(null, new TapError { code = 2, errorDescription = "no user signed in" });
        }
    }
}

namespace TapTap.TapDB
{
    // Analytics: nothing is sent anywhere.
    public static class TapDB
    {
        public static void Init(string clientId, string channel, string gameVersion, bool isCN) { }
        public static void AdvertiserIDCollectionEnabled(bool enable) { }
        public static void SetUser(string userId) { }
        public static void SetLevel(int level) { }
    }
}
