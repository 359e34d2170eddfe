namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// The leaderboard collection.
    /// </summary>
    public enum LeaderboardCollection
    {
        /// <summary>
        /// Public data.
        /// </summary>
        Public = 1,

        /// <summary>
        /// Social data (data from the player and their social graph).
        /// </summary>
        Social = 2
    }
}
