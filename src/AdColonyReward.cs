/*
 * On start, subscribes an empty handler to AdColony's reward event and requests one interstitial
 * ad; a separate method plays a clip at the object's position.
 */
using UnityEngine;
using UnityEngine.UI;

public class AdColonyReward : MonoBehaviour
{
    public GameObject btnViewChartBoost;
    public GameObject btnCliamChartBoost;
    public Text infoTextChartBoost;

    public AudioClip clip;
    public void btnClickSound()
    {
        AudioSource.PlayClipAtPoint(clip, transform.position);
    }

    string addViewResult = string.Empty;

    void Start()
    {
        // The lambda ignores its zone, success, name and amount arguments, so granted rewards
        // change nothing here.
        AdColony.Ads.OnRewardGranted += (zoneId, success, name, amount) =>
        {
        };
        RequestAd();
    }


    void Update()
    {
    }

    void RequestAd()
    {
        AdColony.AdOptions adRequestOptions = new AdColony.AdOptions();
        adRequestOptions.ShowPrePopup = true;
        adRequestOptions.ShowPostPopup = true;
        AdColony.Ads.RequestInterstitialAd("YOUR_ADCOLONY_ZONE_ID", adRequestOptions);
    }
}
