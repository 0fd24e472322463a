/*
 * Locks an item behind a rewarded video and unlocks it for good once a video plays. Start loads a
 * Google Mobile Ads rewarded video, and every load failure requests another. A tap shows that
 * video if it is loaded, or else a Unity Ads placement if it is ready, or else plays a popup
 * animation. Unlocking saves 1 under the object's name in PlayerPrefs, removes this component and
 * the video icon, turns the sprite white and enables the BoxCollider and tk2dButton. Start repeats
 * that unlock when the saved flag is already 1.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;

public class ElneRex_Rewarded_tk2d : MonoBehaviour
{
    private RewardBasedVideoAd rewardBasedVideo;
    /// <summary>
    /// Static, so every instance loads from this same ad unit id.
    /// </summary>
    public static string rew_id = "YOUR_REWARDED_AD_UNIT_ID";

    SpriteRenderer gameObjectRenderer;
    BoxCollider myBoxCollider;
    public Sprite lockIcon;
    public GameObject RewardedPopUp;
    public GameObject videoIcon;
    private Sprite videoIconSprite;

    private bool adAvailable;
    private bool has_requested = false;

    string appId = "YOUR_ADMOB_APP_ID";
    string placementId = "rewardedVideo";

    void Start()
    {
        rewardBasedVideo = RewardBasedVideoAd.Instance;
        rewardBasedVideo.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
        RequestRewardBasedVideo();
        gameObjectRenderer = GetComponent<SpriteRenderer>();
        myBoxCollider = GetComponent<BoxCollider>();
        videoIconSprite = videoIcon.GetComponent<SpriteRenderer>().sprite;

        // GetInt returns 0 for a missing key, so an item with no saved flag stays locked.
        if (UnityEngine.PlayerPrefs.GetInt(gameObject.name) == 1)
        {
            // Destroy takes effect at the end of the frame, so the lines after it still run;
            // OnDestroy then removes the load-failure handler.
            Destroy(GetComponent<ElneRex_Rewarded_tk2d>());
            gameObjectRenderer.color = new Color(1f, 1f, 1f, 1f);
            Destroy(videoIcon);
            videoIcon = null;
            GetComponent<BoxCollider>().enabled = true;
            GetComponent<tk2dButton>().enabled = true;
        }
        
    }

    private void RequestRewardBasedVideo()
    {
        AdRequest request = new AdRequest.Builder().Build();
        rewardBasedVideo.LoadAd(request, rew_id);
        has_requested = true;
    }

    void OnMouseDown()
    {
        Debug.Log("Clicked");
        if (has_requested && rewardBasedVideo.IsLoaded())
        {
            rewardBasedVideo.Show();
            // This path unlocks as soon as Show is called, with no reward callback, while the
            // Unity Ads path below unlocks only on ShowResult.Finished.
            UnityEngine.PlayerPrefs.SetInt(gameObject.name, 1);
            Destroy(GetComponent<ElneRex_Rewarded_tk2d>());
            gameObjectRenderer.color = new Color(1f, 1f, 1f, 1f);
            Destroy(videoIcon);
            videoIcon = null;
            GetComponent<BoxCollider>().enabled = true;
            GetComponent<tk2dButton>().enabled = true;
        }
        else if(adAvailable)
        {
            // adAvailable is only refreshed in Update while the video icon exists, so it holds the
            // readiness seen on the last frame.
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show(placementId, options);
        }
        else
        {
            // Rebind resets the Animator before Play, so the popup animation starts over on every
            // tap.
            RewardedPopUp.GetComponent<Animator>().enabled = true;
            RewardedPopUp.GetComponent<Animator>().Rebind();
            RewardedPopUp.GetComponent<Animator>().Play("RewardedPop");
        }
        
    }
    void Update()
    {
        // Once the item is unlocked its video icon is gone, and there is nothing left to show.
        if (myBoxCollider && videoIcon)
        {
            // Readiness is polled each frame because either ad source can become ready or unready
            // at any time.
            adAvailable = Advertisement.IsReady(placementId);

            if (!adAvailable && !rewardBasedVideo.IsLoaded())
            {
                videoIcon.GetComponent<SpriteRenderer>().sprite = lockIcon;
                // Example: 60/255 and 50/255 give roughly (0.24, 0.20, 0.20), a dark tint that
                // marks the item as unavailable.
                gameObjectRenderer.color = new Color(60f / 255f, 50f / 255f, 50f / 255f, 1f);
            }
            else
            {
                videoIcon.GetComponent<SpriteRenderer>().sprite = videoIconSprite;
                gameObjectRenderer.color = new Color(1f, 1f, 1f, 1f);
            }
        }
    }

    void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            // Only a finished view unlocks; Skipped and Failed just log, so the item stays locked
            // and can be tapped again.
            case ShowResult.Finished:
                Debug.Log("-----------------------------Video completed - Offer a reward to the player-----------------------");
                UnityEngine.PlayerPrefs.SetInt(gameObject.name, 1);
                Destroy(GetComponent<ElneRex_Rewarded_tk2d>());
                gameObjectRenderer.color = new Color(1f, 1f, 1f, 1f);
                Destroy(videoIcon);
                videoIcon = null;
                GetComponent<BoxCollider>().enabled = true;
                GetComponent<tk2dButton>().enabled = true;
                break;
            case ShowResult.Skipped:
                Debug.LogWarning("------------------------Video was skipped - Do NOT reward the player-------------------------------");
                break;
            case ShowResult.Failed:
                Debug.LogError("---------------------------------Video failed to show-------------------------------------");
                break;
        }
    }

    void OnDestroy()
    {
        // The handler is removed from the shared instance so a destroyed component, including one
        // removed by its own unlock, is not called on later failures.
        RewardBasedVideoAd.Instance.OnAdFailedToLoad -= HandleRewardBasedVideoFailedToLoad;
    }

    //Google Ads Handlers
    void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print(
            "HandleRewardBasedVideoFailedToLoad event received with message: "
                             + args.Message);
        // Each failure issues a new request at once, with no delay or retry limit.
        RequestRewardBasedVideo();
    }
}
