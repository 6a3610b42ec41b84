namespace GooglePlayGames.BasicApi
{

    /// <summary>
    /// Tells a read whether it may use cached data or must go to the network.
    /// </summary>
    public enum DataSource
    {
        // First try cache and then network
        ReadCacheOrNetwork,

        // Only read from network
        ReadNetworkOnly,
    }

}
