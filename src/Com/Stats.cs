using Com.Google.Android.Gms.Common.Api;

namespace Com
{
namespace Google
{
namespace Android
{
namespace Gms
{
  namespace Games
  {
    namespace Stats
    {
        /// <summary>
        /// The Stats API for Google Play Games.
        /// <para>
        ///      The Stats API let's you retrive dynamically updated information about the
        ///      current player, and thier recent game play behavior. Using the Stats API
        ///      makes it easy to integrate features like adaptive difficulty into your
        ///      game, and to personalize the game experience with contextually relevant
        ///      prompts.
        /// </para>
        /// <para>
        ///      The data was syncronized with the server the last time the user was online.
        ///       If the user is currently offline, you will receive data based on what is
        ///      currently in the cache.
        ///
        ///      To get the latest stats pass { @code true } to the
        ///      <see /// cref="Stats#loadPlayerStats"/> method.  This will do one
        ///      of 3  things.
        ///      </para>
        ///      <list type="number">
        ///      <item>
        ///          <description>
        ///          Copied from a non-expired cache.
        ///
        ///      </description></item><item><description>
        ///          Copied from cache the cache has expired, then reload the cache if the
        ///          user comes online before the callback returns.
        ///      </description></item><item><description>
        ///          Copied from cache the network could not be reached before the
        ///          timeout.
        ///    </description></item>.</list>
        /// <para>
        ///     If you use the second or third option, the results passing into the
        ///     callback may not be fresh.
        ///  </para>
        /// </summary>
        public interface Stats
        {
            /// <summary>
            /// Load a the set of stats for the current player.
            /// </summary>
            ///
            /// <returns>A
            ///    PendingResult for the request.  Once the result is set,
            ///    the include PlayerStats object can be obtained via
            ///    getPlayerStats().
            /// </returns>
            ///
            /// <param name="arg_GoogleApiClient_1">The client to use to perform the
            ///     request.
            ///</param>
            ///
            /// <param name="arg_bool_2">>If set to true, the PlayerStats object will
            ///     attempt to refresh the cached player stats.  If false, the value of the
            ///     cached stats will be returned.
            ///</param>
            ///
            /// The call can return the following status codes:
            ///
            /// <list type="bullet">
            /// <item><description>
            /// <see cref="CommonStatusCodes.Success"/>
            /// </description></item><item><description>
            /// <see cref="CommonStatusCodes.SignInRequired"/>
            /// </description></item><item><description>
            /// <see cref="CommonStatusCodes.InternalError"/>
            /// </description></item>
            /// <para>
            /// If a non-success status code is return, the PlayerStats object
            /// will not be set.
            /// </para>
            /// </list>
            PendingResult<
                    Stats_LoadPlayerStatsResultObject> loadPlayerStats(
                        GoogleApiClient arg_GoogleApiClient_1,
                        bool arg_bool_2);
        }

        /// <summary>
        /// The object returned when loading player stats.
        /// </summary>
        ///
        ///
        /// See also:
        /// <see cref="Stats#loadPlayerStats"/>
        public interface Stats_LoadPlayerStatsResult : Result
        {
            /// <summary>
            /// Get the PlayerStats object containing the players stats information for the
            /// current player.
            /// </summary>
            PlayerStats getPlayerStats();
        }
    } // namespace Com.Google.Android.Gms.Games.Stats
  } // namespace Com.Google.Android.Gms.Games
} // namespace Com.Google.Android.Gms
} // namespace Com.Google.Android
} // namespace Com.Google
} // namespace Com
