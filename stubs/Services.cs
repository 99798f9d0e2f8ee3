// Stand-ins for the ad service (AvalonSdk) and the billing service (InAppController). No ad is shown, and
// every purchase answers unpaid, so nothing is bought and nothing unlocks.
using UnityEngine;

public class AvalonSdk
{
    public static readonly AvalonSdk Instance = new AvalonSdk();

    // The last ad sequence asked for, -1 before any.
    public int lastSequence = -1;

    public void ShowSequence(int id)
    {
        lastSequence = id;
        Debug.Log("Ad sequence " + id + " asked: no ad service here");
    }
}

public class InAppController
{
    public static readonly InAppController Instance = new InAppController();

    public void BuyInAppProduct(int id)
    {
        Debug.Log("Purchase " + id + ": not paid");
    }
}
