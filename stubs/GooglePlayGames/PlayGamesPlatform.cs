// Stand-in for the Google Play Games plugin's PlayGamesPlatform: a plain sign-in service stand-in. Activate only
// records that the platform was made active; signing in goes through the engine stand-in's Social.localUser.
namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        public static PlayGamesPlatform Instance { get; private set; }

        public static PlayGamesPlatform Activate()
        {
            if (Instance == null)
                Instance = new PlayGamesPlatform();
            return Instance;
        }
    }
}
