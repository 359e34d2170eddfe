namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Indicates how the leaderboard will be initially presented for the UI.
    /// </summary>
    public enum LeaderboardStart
    {
        /// <summary>
        /// Top scores.
        /// </summary>
        TopScores = 1,

        /// <summary>
        /// Leaderboard is presented with the player centered on it.
        /// </summary>
        PlayerCentered = 2
    }
}
