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
            /// <summary>
            /// A callback function to be specified when invoking an ApiMethod.
            /// </summary>
            public interface ResultCallback<R> where R : Result
            {
                ///  Should be implemented to handle the result of an asynchronous call.
                void onResult(R arg_Result_1);
            }
        } // namespace Com.Google.Android.Gms.Common.Api
    } // namespace Com.Google.Android.Gms.Common
} // namespace Com.Google.Android.Gms
} // namespace Com.Google.Android
} // namespace Com.Google
} // namespace Com
