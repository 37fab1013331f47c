// Stand-in for Unity's UnityEngine.SceneManagement: src/ only imports the namespace and loads
// scenes through Application.LoadLevel.
namespace UnityEngine.SceneManagement
{
	public static class SceneManager { }
}
