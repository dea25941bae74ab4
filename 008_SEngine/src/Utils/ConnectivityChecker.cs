/*
 * Reports whether the device has at least one network in the Connected state, using the Android
 * context stored by Init, so Init must run before IsConnected reads it.
 */
using Android.Content;
using Android.Net;
using Android.OS;

namespace SEngine.Utils
{
    public class ConnectivityChecker
    {
        static Context refMainContext;

        public static void Init(Context context)
        {
            refMainContext = context;
        }

        public static bool IsConnected()
        {
            var connectivityManager = (ConnectivityManager)refMainContext.GetSystemService(Context.ConnectivityService);

            // On API level 21 and above, each Network is looked up for its NetworkInfo. Older
            // levels read the whole NetworkInfo array at once.
            if ((int)Build.VERSION.SdkInt >= 21)
            {
                Network[] networks = connectivityManager.GetAllNetworks();
                NetworkInfo networkInfo;
                foreach (Network mNetwork in networks)
                {
                    networkInfo = connectivityManager.GetNetworkInfo(mNetwork);

                    // The first network found connected ends the loop with true. A null
                    // NetworkInfo is passed over.
                    if (networkInfo != null && networkInfo.GetState().Equals(NetworkInfo.State.Connected))
                    {
                        return true;
                    }
                }
            }
            else
            {
                if (connectivityManager != null)
                {
                    NetworkInfo[] info = connectivityManager.GetAllNetworkInfo();
                    if (info != null)
                    {
                        foreach (NetworkInfo t in info)
                        {
                            if (t.GetState().Equals(NetworkInfo.State.Connected))
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            // Reached when no network is connected, including when the list is empty.
            return false;
        }


    }
}
