// Stand-in for the AppLovin Unity plug-in, not the plug-in: only what src/ calls. No ad is fetched or
// drawn. Its events reach the listener object as the plug-in sends them, the message
// "onAppLovinEventReceived" with the event's name, on a later frame.
using System;
using UnityEngine;

public static class AppLovin
{
    static string listener;

    static bool initialized;

    static bool interstitialLoaded;

    public static void SetUnityAdListener(string gameObjectName)
    {
        listener = gameObjectName;
    }

    public static void InitializeSdk()
    {
        initialized = true;
    }

    public static void PreloadInterstitial()
    {
        Engine.Enqueue(() =>
        {
            interstitialLoaded = initialized;
            Send(initialized ? "LOADEDINTER" : "LOADINTERFAILED");
        });
    }

    /// <summary>
    /// Shows a loaded ad; on the next frame it is displayed and the person closes it.
    /// </summary>
    public static void ShowInterstitial()
    {
        if (!interstitialLoaded)
        {
            return;
        }
        interstitialLoaded = false;
        Console.WriteLine("[AppLovin] Interstitial shown");
        Engine.Enqueue(() =>
        {
            Send("DISPLAYEDINTER");
            Send("HIDDENINTER");
        });
    }

    static void Send(string eventName)
    {
        GameObject target = GameObject.Find(listener);
        if (target != null)
        {
            target.SendMessage("onAppLovinEventReceived", eventName);
        }
    }
}
