// Stand-in for the Unity engine (UnityEngine): the host loop that Unity runs. The example and the
// tests register the levels, load one, run frames, click buttons and read the screen and the log.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public static class Host {
		public const float frameTime=0.02f;//real seconds a frame
		public static List<string> drawn=new List<string>();//labels and buttons of the last OnGUI
		public static List<string> log=new List<string>();//lines logged, oldest first
		public static string level;//the level loaded
		internal static List<GameObject> objects=new List<GameObject>();
		internal static List<Object> doomed=new List<Object>();
		internal static List<Call> calls=new List<Call>();
		internal static List<string> names=new List<string>();
		internal static string click;
		internal static int next=-1;
		static List<System.Action> builds=new List<System.Action>();
		static HashSet<(Collider, Collider)> inside=new HashSet<(Collider, Collider)>();

		internal class Call { public MonoBehaviour target; public string method; public float due; }

		// A level is its index and name and the action that builds its objects; the same name again replaces it.
		public static void AddLevel(string name, System.Action build){
			if(names.Contains(name)) builds[names.IndexOf(name)]=build;
			else { names.Add(name); builds.Add(build); }
		}

		public static void Load(int index){
			foreach(GameObject obj in objects.ToArray()) Gone(obj);
			objects.Clear(); doomed.Clear(); calls.Clear(); inside.Clear(); drawn.Clear();
			click=null; next=-1;
			level=names[index];
			Time.timeSinceLevelLoad=0;
			log.Add("Level "+index+" "+level+" loaded");
			builds[index]();
		}

		// A prefab: kept out of the level, for Instantiate to copy.
		public static void Prefab(GameObject obj){ objects.Remove(obj); }

		// The next GUI.Button with this caption returns true, once; false when the screen has no such button.
		public static bool Click(string caption){
			if(!drawn.Contains("["+caption+"]")) return false;
			click=caption;
			return true;
		}

		public static void Run(float seconds){
			for(int frame=(int)System.MathF.Round(seconds/frameTime); frame>0; frame--) Frame();
		}

		public static void Frame(){
			Time.unscaledDeltaTime=frameTime;
			Time.unscaledTime+=frameTime;
			Time.deltaTime=frameTime*Time.timeScale;
			Time.time+=Time.deltaTime;
			Time.timeSinceLevelLoad+=Time.deltaTime;
			foreach(MonoBehaviour behaviour in Behaviours())
				if(!behaviour.started){ behaviour.started=true; Send(behaviour, "Start"); }
			foreach(MonoBehaviour behaviour in Behaviours())
				if(behaviour.started) Send(behaviour, "Update");
			foreach(GameObject obj in objects.ToArray()){
				Rigidbody body=obj.GetComponent<Rigidbody>();
				if(body && !body.isKinematic) obj.transform.position+=body.velocity*Time.deltaTime;
			}
			Triggers();
			calls.Sort((a, b) => a.due.CompareTo(b.due));
			while(calls.Count>0 && calls[0].due<=Time.time){
				Call call=calls[0];
				calls.RemoveAt(0);
				if(call.target) Send(call.target, call.method);
			}
			drawn.Clear();
			foreach(MonoBehaviour behaviour in Behaviours()) Send(behaviour, "OnGUI");
			foreach(Object obj in doomed.ToArray()){
				if(obj is GameObject) objects.FindAll(child => Below(child.transform, (GameObject)obj)).ForEach(Gone);
				else { obj.destroyed=true; ((Component)obj).gameObject.components.Remove((Component)obj); }
			}
			doomed.Clear();
			if(next>=0) Load(next);
		}

		static bool Below(Transform part, GameObject top){
			for(; part; part=part.parent) if(part.gameObject==top) return true;
			return false;
		}

		static void Gone(GameObject obj){
			obj.destroyed=true;
			foreach(Component part in obj.components) part.destroyed=true;
			objects.Remove(obj);
		}

		internal static List<Collider> Colliders(){
			List<Collider> found=new List<Collider>();
			foreach(GameObject obj in objects)
				foreach(Component part in obj.components)
					if(part is Collider && part) found.Add((Collider)part);
			return found;
		}

		static List<MonoBehaviour> Behaviours(){
			List<MonoBehaviour> found=new List<MonoBehaviour>();
			foreach(GameObject obj in objects)
				foreach(Component part in obj.components)
					if(part is MonoBehaviour) found.Add((MonoBehaviour)part);
			return found;
		}

		// OnTriggerEnter goes to a trigger's behaviours once, when another collider comes inside it.
		static void Triggers(){
			HashSet<(Collider, Collider)> now=new HashSet<(Collider, Collider)>();
			List<Collider> colliders=Colliders();
			foreach(Collider trigger in colliders){
				if(!trigger.isTrigger) continue;
				foreach(Collider other in colliders){
					if(other==trigger || Vector3.Distance(trigger.transform.position, other.transform.position)>trigger.radius+other.radius) continue;
					now.Add((trigger, other));
					if(!inside.Contains((trigger, other)))
						foreach(Component part in trigger.gameObject.components.ToArray())
							if(part is MonoBehaviour) Send((MonoBehaviour)part, "OnTriggerEnter", other);
				}
			}
			inside=now;
		}

		// Unity's messages are methods of any access, found through the class hierarchy; what they
		// throw is logged and the frame goes on, as in Unity.
		static void Send(MonoBehaviour behaviour, string message, params object[] args){
			if(!behaviour) return;
			for(System.Type type=behaviour.GetType(); type!=null; type=type.BaseType){
				MethodInfo method=type.GetMethod(message, BindingFlags.Instance|BindingFlags.Public|BindingFlags.NonPublic|BindingFlags.DeclaredOnly);
				if(method==null) continue;
				try { method.Invoke(behaviour, args); }
				catch(TargetInvocationException error){ log.Add(error.InnerException.ToString()); }
				return;
			}
		}
	}
}
