// Stand-in for Unity's engine API (no Unity code): one type in each namespace that src/ names in a
// using line but takes nothing from (UnityEngine.SceneManagement, UnityEngine.Events, UnityEngine.Serialization).
namespace UnityEngine.SceneManagement
{
	public static class SceneManager { }
}

namespace UnityEngine.Events
{
	public class UnityEvent { }
}

namespace UnityEngine.Serialization
{
	public class FormerlySerializedAsAttribute : System.Attribute
	{
		public FormerlySerializedAsAttribute(string oldName) { }
	}
}
