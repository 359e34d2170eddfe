namespace GooglePlayGames.BasicApi.Multiplayer
{
    /// <summary>
    /// Match callback with "should auto launch" boolean.
    /// </summary>
    /// <param name="match">Match.</param>
    /// <param name="shouldAutoLaunch">If set to <c>true</c> should auto launch.</param>
    public delegate void MatchDelegate(TurnBasedMatch match,
        bool shouldAutoLaunch);
}
