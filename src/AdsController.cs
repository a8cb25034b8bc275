/*
 * Keeps one AdsController, made on the first Instance call, and shows Unity Ads placements.
 * TryToShowVideoBanner shows the rewarded video with a result callback, and TryToShowLargeBanner
 * shows the plain video with none. Each shows nothing while Advertisement.IsReady says its
 * placement isn't ready.
 */
using System;
using UnityEngine.Advertisements;

public class AdsController
{
    static AdsController instance;

    /// <summary>
    /// Set by the caller; while it is null, a finished video calls nothing.
    /// </summary>
    public Action onVideoFinished;

    public static AdsController Instance()
    {
        if (instance == null)
        {
            instance = new AdsController();
        }
        return instance;
    }

    /// <summary>
    /// The reward is given only for a video watched to the end.
    /// </summary>
    public void TryToShowVideoBanner()
    {
        if (Advertisement.IsReady("rewardedVideo"))
        {
            ShowOptions options = new ShowOptions();
            options.resultCallback = HandleVideoResult;
            Advertisement.Show("rewardedVideo", options);
        }
    }

    public void TryToShowLargeBanner()
    {
        if (Advertisement.IsReady("video"))
        {
            Advertisement.Show("video", new ShowOptions());
        }
    }

    void HandleVideoResult(ShowResult result)
    {
        if (result == ShowResult.Finished && onVideoFinished != null)
        {
            onVideoFinished();
        }
    }
}
