namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// The set of possible valid values for the leaderboard time span.
    /// </summary>
    public enum LeaderboardTimeSpan
    {
        /// <summary>
        /// Scores within the current day
        /// </summary>
        Daily = 1,

        /// <summary>
        /// Scores within the current week
        /// </summary>
        Weekly = 2,

        /// <summary>
        /// All-time scores.
        /// </summary>
        AllTime = 3
    }
}
