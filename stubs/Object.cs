// Stand-in for the Unity engine (UnityEngine): not Unity, only the objects, components and transforms
// that the game's scripts use, run by Host.
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object exists){ return exists!=null && !exists.destroyed; }

		// Leaves the level (a GameObject) or its GameObject (a component) at the end of the frame.
		public static void Destroy(Object obj){ if(obj) Host.doomed.Add(obj); }

		// Copies a GameObject and its components into the level.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation){
			GameObject source=(GameObject)original;
			GameObject copy=new GameObject(source.name+"(Clone)");
			copy.tag=source.tag;
			copy.transform.position=position;
			copy.transform.rotation=rotation;
			foreach(Component part in source.components){
				if(part is Transform) continue;
				Component clone=(Component)part.MemberwiseClone();
				clone.gameObject=copy;
				if(clone is MonoBehaviour) ((MonoBehaviour)clone).started=false;
				copy.components.Add(clone);
			}
			return copy;
		}

		public static Object[] FindObjectsOfType(System.Type type){
			List<Object> found=new List<Object>();
			foreach(GameObject obj in Host.objects)
				foreach(Component part in obj.components)
					if(type.IsInstanceOfType(part) && part) found.Add(part);
			return found.ToArray();
		}
	}

	public class GameObject : Object {
		public string tag="Untagged";
		internal List<Component> components=new List<Component>();
		public Transform transform;

		public GameObject(string name){
			this.name=name;
			transform=AddComponent<Transform>();
			Host.objects.Add(this);
		}
		public T GetComponent<T>() where T : Component {
			foreach(Component part in components)
				if(part is T && part) return (T)part;
			return null;
		}
		public Component AddComponent(System.Type type){
			Component part=(Component)System.Activator.CreateInstance(type);
			part.gameObject=this;
			components.Add(part);
			return part;
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public static GameObject Find(string name){ return Host.objects.Find(obj => obj.name==name && obj); }
		public static GameObject[] FindGameObjectsWithTag(string tag){ return Host.objects.FindAll(obj => obj.tag==tag && obj).ToArray(); }
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class MonoBehaviour : Component {
		internal bool started;
		// Calls the method after so many seconds of game time, unless this behaviour is gone by then.
		public void Invoke(string methodName, float time){ Host.calls.Add(new Host.Call{ target=this, method=methodName, due=Time.time+time }); }
		public static void print(object message){ Debug.Log(message); }
	}

	public class Transform : Component {
		Vector3 localPosition;
		Quaternion localRotation=Quaternion.identity;
		Transform parentTransform;

		// Children keep their place relative to the parent, so they move with it.
		public Transform parent {
			get { return parentTransform; }
			set { Vector3 was=position; Quaternion turned=rotation; parentTransform=value; position=was; rotation=turned; }
		}
		public Transform root { get { return parentTransform ? parentTransform.root : this; } }
		public Vector3 position {
			get { return parentTransform ? parentTransform.position+parentTransform.rotation*localPosition : localPosition; }
			set { localPosition=parentTransform ? Quaternion.Inverse(parentTransform.rotation)*(value-parentTransform.position) : value; }
		}
		public Quaternion rotation {
			get { return parentTransform ? parentTransform.rotation*localRotation : localRotation; }
			set { localRotation=parentTransform ? Quaternion.Inverse(parentTransform.rotation)*value : value; }
		}
		public Vector3 forward { get { return rotation*Vector3.forward; } }
		public Vector3 right { get { return rotation*Vector3.right; } }
		public void LookAt(Vector3 worldPosition){ rotation=Quaternion.LookRotation(worldPosition-position); }
		// Moves along this transform's own axes.
		public void Translate(Vector3 translation){ position+=rotation*translation; }
	}
}
