namespace GooglePlayGames
{
    /// <summary>
    /// Gives access to the identity and tokens of the signed-in user.
    /// </summary>
    internal interface TokenClient
    {
        /// <summary>
        /// Gets the e-mail address of the signed-in user.
        /// </summary>
        /// <returns>The e-mail address.</returns>
        string GetEmail();

        /// <summary>
        /// Gets an access token for the signed-in user.
        /// </summary>
        /// <returns>The access token.</returns>
        string GetAccessToken();

        /// <summary>
        /// Gets a server authorization code for the given server client.
        /// </summary>
        /// <returns>The authorization code.</returns>
        /// <param name="serverClientId">Server client id.</param>
        string GetAuthorizationCode(string serverClientId);

        /// <summary>
        /// Gets an id token for the given server client.
        /// </summary>
        /// <returns>The id token.</returns>
        /// <param name="serverClientId">Server client id.</param>
        string GetIdToken(string serverClientId);
    }
}
