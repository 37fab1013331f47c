// Stand-in for Prime31's MonoBehaviourGUI: a plain MonoBehaviour base.
namespace Prime31
{
	public class MonoBehaviourGUI : UnityEngine.MonoBehaviour { }
}
