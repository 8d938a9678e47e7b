// Stand-in for the Chartboost SDK, not the SDK: only what src/ calls. No ad is fetched or drawn.
// Caching makes an interstitial ready for its location on a later frame; showing prints one line and
// uses it up.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK
{
    public sealed class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation("Default");

        readonly string name;

        CBLocation(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }

    public static class Chartboost
    {
        static readonly HashSet<CBLocation> cached = new HashSet<CBLocation>();

        public static void cacheInterstitial(CBLocation location)
        {
            Engine.Enqueue(() => cached.Add(location));
        }

        public static bool hasInterstitial(CBLocation location)
        {
            return cached.Contains(location);
        }

        public static void showInterstitial(CBLocation location)
        {
            if (cached.Remove(location))
            {
                Console.WriteLine("[Chartboost] Interstitial shown: " + location);
            }
        }
    }
}
