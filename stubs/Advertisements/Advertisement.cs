// Stand-in for Unity Ads: no ad network here; a shown ad is logged and always watched to the end.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool isInitialized { get; private set; }

        public static void Initialize(string gameId) => isInitialized = true;

        public static bool IsReady(string placementId) => isInitialized;

        public static void Show(string placementId) => Show(placementId, new ShowOptions());

        public static void Show(string placementId, ShowOptions showOptions)
        {
            Debug.Log("Ad shown: " + placementId);
            showOptions.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}
