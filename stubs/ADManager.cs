// Stand-in for the game's ad service: it shows no ad, it only prints what was asked for.
using System;

public class ADManager
{
    public void Display_InterstitialAD()
    {
        Console.WriteLine("ADManager: interstitial asked for");
    }

    public void Display_Reward_Video()
    {
        Console.WriteLine("ADManager: rewarded video asked for");
    }
}
