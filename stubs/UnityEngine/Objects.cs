// Stand-in for the Unity engine: objects, components and the messages that the scripts use.
// Engine.cs runs them frame by frame; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {
		string objectName;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static Object Instantiate (Object original) {
			return Engine.Copy(original, null, Quaternion.identity);
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			return Engine.Copy(original, position, rotation);
		}

		// Removes the GameObject after t seconds of game time.
		public static void Destroy (Object obj, float t) {
			// This stub accepts only GameObjects: a component passed here throws
			// InvalidCastException, whereas Unity destroys the component.
			Engine.Destroy((GameObject)obj, t);
		}

		internal Object Clone () {
			return (Object)MemberwiseClone();
		}
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true, prefab, destroyed;
		public string tag = "Untagged";

		public GameObject (string name) {
			this.name = name;
			Attach(new Transform());
			Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return (Transform)components[0]; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive (bool value) {
			active = value;
			Engine.Wake(this);
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		// Depth first, active objects only, as Unity 4 does.
		public T GetComponentInChildren<T> () where T : Component {
			if (!activeInHierarchy) return null;
			return GetComponent<T>() ?? Engine.Children(this).Select(c => c.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);
		}

		public T AddComponent<T> () where T : Component, new() {
			return (T)Attach(new T());
		}

		// Adds the MonoBehaviour type of that name, found in the loaded assemblies.
		public Component AddComponent (string className) {
			var type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(className)).First(t => t != null && t.IsSubclassOf(typeof(MonoBehaviour)));
			return Attach((Component)Activator.CreateInstance(type));
		}

		Component Attach (Component component) {
			component.owner = this;
			components.Add(component);
			Engine.Wake(this);
			return component;
		}

		public void SendMessage (string methodName) {
			Engine.Send(this, methodName);
		}

		public static GameObject Find (string name) {
			return Engine.Objects.FirstOrDefault(o => o.name == name);
		}

		public static GameObject FindWithTag (string tag) {
			// This stub accepts any string and gives null when nothing matches; Unity throws for a
			// tag that is not defined.
			return Engine.Objects.FirstOrDefault(o => o.tag == tag);
		}

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
	}

	public class Component : Object {
		internal GameObject owner;
		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }

		public T GetComponent<T> () where T : Component {
			return owner.GetComponent<T>();
		}

		public T GetComponentInChildren<T> () where T : Component {
			return owner.GetComponentInChildren<T>();
		}

		public AudioSource audio { get { return owner.audio; } }
		public Rigidbody rigidbody { get { return owner.rigidbody; } }
		public Animation animation { get { return owner.animation; } }
	}

	public class Behaviour : Component {
		/// <summary>
		/// Here a plain field, so changing it runs no OnEnable or OnDisable, unlike Unity's
		/// property.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		public void Invoke (string methodName, float time) {
			Engine.Schedule(this, methodName, time, 0f);
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate) {
			Engine.Schedule(this, methodName, time, repeatRate);
		}

		public bool IsInvoking (string methodName) {
			return Engine.Scheduled(this, methodName);
		}

		public static void print (object message) {
			Debug.Log(message);
		}
	}

	public class Transform : Component {
		internal Vector3 localPosition;
		internal Quaternion localRotation = Quaternion.identity;
		internal Transform parentTransform;
		public Vector3 localScale = Vector3.one;

		public Vector3 position {
			// This stub ignores every localScale when computing world positions, unlike Unity,
			// where parent scale stretches child offsets.
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation {
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		// Setting the parent keeps the world position and rotation, as in Unity.
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				parentTransform = value;
				position = p;
				rotation = r;
			}
		}

		public Vector3 TransformDirection (Vector3 direction) {
			return rotation * direction;
		}

		public Vector3 TransformDirection (float x, float y, float z) {
			return rotation * new Vector3(x, y, z);
		}

		public void Translate (Vector3 translation) {
			position += rotation * translation;
		}

		public void LookAt (Vector3 worldPosition) {
			rotation = Quaternion.LookRotation(worldPosition - position);
		}
	}
}
