// Stand-in for the Unity engine's scene, UI, audio mixer and event system modules.
using System;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public class SceneManager
    {
        // Set by the host: the build list's scene names, and what builds a scene's objects.
        public static string[] buildList;
        public static Action<string> builder;
        static Scene active;

        public static Scene GetActiveScene () => active;

        public static void LoadScene (int sceneBuildIndex) => LoadScene (buildList[sceneBuildIndex]);

        /// <summary>
        /// Old objects go and the new scene is built at once here; Unity completes LoadScene in the
        /// next frame.
        /// </summary>
        public static void LoadScene (string sceneName)
        {
            foreach (GameObject go in Object.live.Where (g => !g.kept && g.transform.parent == null).ToList ())
                go.Remove ();
            active.name = sceneName;
            builder (sceneName);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
        public void SetFloat (string name, float value) => Console.WriteLine ($"{this.name} sets {name} to {value}");
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public Vector2 delta;
    }

    public interface IDragHandler
    {
        void OnDrag (PointerEventData eventData);
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown (PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp (PointerEventData eventData);
    }
}
