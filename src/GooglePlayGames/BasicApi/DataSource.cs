namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Indicates the preferred data source for a callback.
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// Indicates that data should be read from cache if available, otherwise
        /// it should be read from the network. This is the default, and yields best
        /// performance, but the data may not be fresh.
        /// </summary>
        ReadCacheOrNetwork,
        /// <summary>
        /// Indicates that data should be read from the network. Fresh data is thus
        /// guarranteed, but this option requires a data connection and is thus slower.
        /// </summary>
        ReadNetworkOnly
    };
}
