// Stand-in for the Unity Ads package: UnityEngine.Advertisements. The default placements are always
// ready and every ad is watched to the end (Result; a test may set Skipped); its result comes on the
// next frame, after Show returns.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        public static ShowResult Result = ShowResult.Finished;

        public static bool IsReady(string placementId) => placementId == "video" || placementId == "rewardedVideo";

        public static void Show(string placementId, ShowOptions showOptions) =>
            EngineHost.Later(() => showOptions?.resultCallback?.Invoke(IsReady(placementId) ? Result : ShowResult.Failed));
    }
}
