// Stand-in for the Unity engine: sound, animation and drawing. There is no sound device and no
// renderer; each keeps the state that the scripts set and read, and GUI keeps what the last OnGUI
// pass drew in Engine.drawn.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class AudioClip : Object {
		public float length;
	}

	public class AudioSource : Behaviour {
		public bool mute;
		public float volume = 1f;
		public AudioClip clip;
		// Every clip played, for the host.
		public List<AudioClip> played = new List<AudioClip>();
		float playingUntil;

		public bool isPlaying { get { return Time.time < playingUntil; } }

		public void Play () {
			played.Add(clip);
			playingUntil = Time.time + (clip == null ? 0 : clip.length);
		}

		public void PlayOneShot (AudioClip clip, float volumeScale) {
			played.Add(clip);
		}
	}

	public static class AudioListener {
		public static float volume = 1f;
	}

	public class AnimationState {
		public float speed = 1f, length;
		internal float startTime;
	}

	public class Animation : Behaviour {
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		AnimationState playing;

		public AnimationState this[string name] {
			get {
				AnimationState state;
				if (!states.TryGetValue(name, out state)) states[name] = state = new AnimationState();
				return state;
			}
		}

		public bool Play (string animation) {
			playing = this[animation];
			playing.startTime = Time.time;
			return true;
		}

		public bool IsPlaying (string name) {
			return playing == this[name] && (Time.time - playing.startTime) * playing.speed < playing.length;
		}
	}

	public class Animator : Behaviour {
		public float speed = 1f;
		Dictionary<string, float> floats = new Dictionary<string, float>();

		// Moves the stored value toward value, by deltaTime / dampTime of the way.
		public void SetFloat (string name, float value, float dampTime, float deltaTime) {
			float now = GetFloat(name);
			floats[name] = dampTime <= 0 ? value : now + (value - now) * Mathf.Clamp(deltaTime / dampTime, 0, 1);
		}

		public float GetFloat (string name) {
			float value;
			return floats.TryGetValue(name, out value) ? value : 0f;
		}
	}

	public class Texture : Object {
	}

	public class Material : Object {
		public Texture mainTexture;
	}

	public class Renderer : Component {
		Material own;
		// This renderer's own material instance.
		public Material material { get { return own ?? (own = new Material()); } set { own = value; } }
	}

	public class MeshRenderer : Renderer {
	}

	public class TextMesh : Component {
		public string text;
	}

	public class Camera : Behaviour {
		public static Camera main {
			get { return Engine.Objects.Where(o => o.tag == "MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled); }
		}
	}

	public class GUIStyle {
	}

	public class GUISkin : Object {
		public GUIStyle[] customStyles;
	}

	public static class GUI {
		public static int depth;
		public static Color color = Color.white;
		public static GUISkin skin;

		public static void DrawTexture (Rect position, Texture image) {
			Engine.drawn.Add(new Engine.Drawing { rect = position, texture = image, color = color });
		}

		public static void Label (Rect position, string text, GUIStyle style) {
			Engine.drawn.Add(new Engine.Drawing { rect = position, text = text, color = color });
		}
	}
}
