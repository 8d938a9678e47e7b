// Stand-in for Unity Ads (UnityEngine.Advertisements), not the SDK: only what src/ calls. No video
// is fetched or played. With a game ID a video is ready from a later frame; showing prints one line.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static string gameId;

        static bool ready;

        public static void Initialize(string gameId)
        {
            Advertisement.gameId = gameId;
            if (!string.IsNullOrEmpty(gameId))
            {
                Engine.Enqueue(() => ready = true);
            }
        }

        public static bool IsReady()
        {
            return ready;
        }

        public static void Show()
        {
            if (ready)
            {
                Console.WriteLine("[UnityAds] Video shown: " + gameId);
            }
        }
    }
}
