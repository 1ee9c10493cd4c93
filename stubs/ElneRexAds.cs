// A plain stand-in for the ElneRex ad service: it shows no ad and only prints what was asked.
using System;

public static class ElneRexAds
{
    public enum BannerPosition { TopLeft, TopCcenter, TopRight }

    public static void ShowBanner(BannerPosition position)
    {
        Console.WriteLine("ad banner " + position);
    }

    public static void Show_Interstatial()
    {
        Console.WriteLine("ad interstitial");
    }

    public static void Show_Unity_video_Ad()
    {
        Console.WriteLine("ad video");
    }
}
