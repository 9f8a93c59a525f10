// Stand-in for the Unity engine's UI: buttons whose listeners the host runs when it presses them,
// and texts.
namespace UnityEngine.Events {

	public delegate void UnityAction ();

	public class UnityEvent {
		UnityAction calls;

		public void AddListener (UnityAction call) {
			calls += call;
		}

		public void Invoke () {
			if (calls != null) calls();
		}
	}
}

namespace UnityEngine.UI {

	public class Button : MonoBehaviour {
		public bool interactable = true;
		public Events.UnityEvent onClick = new Events.UnityEvent();
	}

	public class Text : MonoBehaviour {
		public string text;
	}
}
