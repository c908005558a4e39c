// Stand-in for Unity's SceneManager: loading destroys every live object and builds the scene again in code.
using System;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// Stand-in only: builds the scene's objects, as the scene file would.
        /// </summary>
        public static Action builder;
        static int activeScene;

        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.live.ToList().ForEach(Object.Destroy);
            activeScene = sceneBuildIndex;
            builder();
        }

        public static Scene GetActiveScene() => new Scene { buildIndex = activeScene };
    }
}
