// Plain stand-in for Unity's UI and scenes, not Unity.
namespace UnityEngine.UI { public class Text : Component { public string text = ""; } }
namespace UnityEngine.SceneManagement { public static class SceneManager { public static void LoadScene(string name) => Engine.Load(name); } }
