// Stand-ins for the AppLovin, Heyzap and StartApp ad plug-ins: no ad network, nothing is ever
// preloaded or available, and showing does nothing.
public static class AppLovin
{
    public static bool HasPreloadedInterstitial() => false;
    public static void ShowInterstitial() { }
    public static void PreloadInterstitial() { }
}

namespace Heyzap
{
    public static class HZVideoAd
    {
        public static bool isAvailable() => false;
        public static void show() { }
    }
}

namespace StartApp
{
    public static class StartAppWrapper
    {
        public static void showSplash() { }
        public static void loadAd() { }
    }
}
