namespace Com
{
namespace Google
{
namespace Android
{
namespace Gms
{
    namespace Common
    {
        namespace Api
        {
            /// Represents the result of an asynchronous API call.
            public interface Result
            {
                /// Gets the Status of this result.
                Status getStatus();
            }
        } // namespace Com.Google.Android.Gms.Common.Api
    } // namespace Com.Google.Android.Gms.Common
} // namespace Com.Google.Android.Gms
} // namespace Com.Google.Android
} // namespace Com.Google
} // namespace Com
