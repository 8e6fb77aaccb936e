// Stand-in for Unity Ads (UnityEngine.Advertisements): no ad network is reached. An ad is ready
// once the SDK is initialized, and showing it prints it.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static bool initialized;

        public static void Initialize(string gameId)
        {
            initialized = true;
        }

        public static bool IsReady()
        {
            return initialized;
        }

        public static void Show()
        {
            Console.WriteLine("Unity Ads video shown");
        }
    }
}
