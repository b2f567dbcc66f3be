/*
 * Stand-in for two Unity namespaces that src/ names in its usings but whose members it does not
 * call: scene management and Game Center. Each holds one empty type so that the namespace exists.
 */
namespace UnityEngine.SceneManagement
{
    public static class SceneManager { }
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
    public class GameCenterPlatform { }
}
