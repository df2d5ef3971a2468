// Engine stand-in (not Unity): UnityEngine.UI's Text, and UnityEngine.SceneManagement, which the
// scripts only name in a using. Our own code, written from the scripts' calls.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
    }
}
