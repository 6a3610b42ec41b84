// Plain stand-in for the share service (SocialConnector): a post is written to the log and the last
// one is kept.
public static class SocialConnector
{
    public enum ServiceType { Twitter }

    public class Post
    {
        public ServiceType service;
        public string message, url, imagePath;
    }

    public static Post lastPost { get; private set; }

    public static void PostMessage(ServiceType service, string message, string url, string imagePath)
    {
        lastPost = new Post { service = service, message = message, url = url, imagePath = imagePath };
        UnityEngine.Debug.Log("[" + service + "] " + message + " " + url + " " + imagePath);
    }
}
