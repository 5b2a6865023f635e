// Stand-in for the ad service (not Unity's code): no ads are fetched. A shown ad stays on screen
// until the host closes it with the viewer's result, which goes to the ad's callback.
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
        static Action<ShowResult> callback;

        public static bool isSupported => true;
        public static bool isInitialized { get; private set; }
        public static bool isShowing { get; private set; }

        public static void Initialize(string gameId, bool testMode) => isInitialized = true;

        public static bool IsReady() => isInitialized && !isShowing;
        public static bool IsReady(string placementId) => IsReady();

        public static void Show() => Show("video", null);

        public static void Show(string placementId, ShowOptions showOptions)
        {
            if (!IsReady())
            {
                showOptions?.resultCallback?.Invoke(ShowResult.Failed);
                return;
            }
            isShowing = true;
            callback = showOptions?.resultCallback;
            Host.Say("ad shown: " + placementId);
        }

        internal static bool Close(ShowResult result)
        {
            if (!isShowing) return false;
            isShowing = false;
            Host.Say("ad closed: " + result);
            callback?.Invoke(result);
            return true;
        }

        internal static void Reset() => isInitialized = isShowing = false;
    }
}
