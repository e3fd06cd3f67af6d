// Stand-in for the RevMob SDK, which needs a device and RevMob's ad service: no ad is fetched or
// shown, each call prints what was asked.
using System;
using System.Collections.Generic;

public interface IRevMobListener
{
}

public class RevMobFullscreen
{
}

public class RevMobBanner
{
}

public class RevMob
{
    readonly string appId;

    RevMob(string appId)
    {
        this.appId = appId;
    }

    /// <summary>Starts the session of this platform's app id (Android).</summary>
    public static RevMob Start(Dictionary<string, string> appIds, string listenerName)
    {
        Console.WriteLine("RevMob: start session " + appIds["Android"] + " for " + listenerName);
        return new RevMob(appIds["Android"]);
    }

    public void ShowFullscreen()
    {
        Console.WriteLine("RevMob: show fullscreen of session " + appId);
    }

    public void ShowBanner()
    {
        Console.WriteLine("RevMob: show banner of session " + appId);
    }
}
