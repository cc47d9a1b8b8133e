// Stand-in for the Google Play Games plugin's PlayGamesPlatform: a plain sign-in service stand-in. Activate does
// nothing; signing in goes through the engine stand-in's Social.localUser.
namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        public static void Activate()
        {
        }
    }
}
