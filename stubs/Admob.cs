// Stand-in for the AdMob plug-in (admob): no ad network. It keeps the names of the banners on screen;
// no interstitial is ever ready.
using System.Collections.Generic;

namespace admob
{
    public enum AdSize { MediumRectangle }
    public enum AdPosition { TOP_RIGHT }

    public class Admob
    {
        static readonly Admob instance = new Admob();
        /// <summary>For the host: the names of the banners on screen.</summary>
        public readonly List<string> banners = new List<string>();

        public static Admob Instance() => instance;

        public void showBannerRelative(AdSize size, AdPosition position, int marginY, string instanceName)
        {
            if (!banners.Contains(instanceName)) banners.Add(instanceName);
        }

        public void removeBanner(string instanceName) => banners.Remove(instanceName);
        public void removeNativeBanner(string instanceName) => banners.Remove(instanceName);
        public bool isInterstitialReady() => false;
        public void showInterstitial() { }
    }
}
