// Plain stand-in for the sign-in platform (GooglePlayGames): Activate only records that it is active.
namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        public static bool activated { get; internal set; }
        public static PlayGamesPlatform Activate() { activated = true; return new PlayGamesPlatform(); }
    }
}
