// Stand-in for UnityEngine.SceneManagement.SceneManager: builds the scene that the host registered in Engine.scenes.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
	public static void LoadScene(string sceneName) => Engine.Load(sceneName);
}
