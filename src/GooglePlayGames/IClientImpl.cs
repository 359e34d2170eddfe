using System;
using GooglePlayGames.Native.PInvoke;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames
{
    /// <summary>
    /// Interface used to vend implementations of the various clients
    /// support by the Play Games plugin.  This is mainly used to break
    /// dependencies on Unity to aid in testing.
    /// </summary>
    internal interface IClientImpl
    {
        /// <summary>
        /// Creates the platform configuration.
        /// </summary>
        /// <returns>The platform configuration.</returns>
        PlatformConfiguration CreatePlatformConfiguration();

        /// <summary>
        /// Gets the token client for the current user
        /// </summary>
        /// <returns>The token client.</returns>
        TokenClient CreateTokenClient();

        /// <summary>
        /// Asynchronously refresh the player stats.
        /// </summary>
        /// <returns>The player stats.</returns>
        /// <param name="apiClient">API client.</param>
        /// <param name="callback">Callback.</param>
        void GetPlayerStats(IntPtr apiClient,
            Action<CommonStatusCodes, PlayGamesLocalUser.PlayerStats> callback);
    }
}
