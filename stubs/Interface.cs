// Stand-in for the Unity engine (UnityEngine): screen, GUI, levels, saved settings, sound and the
// console, written to Host's screen and log instead of a window, a speaker and a browser.
using System.Collections.Generic;

namespace UnityEngine {
	public static class Debug {
		public static void Log(object message){ Host.log.Add(message.ToString()); }
	}

	public class GUISkin : Object { }

	// Each OnGUI pass writes its labels and buttons to Host.drawn; a button is "[CAPTION]".
	public static class GUI {
		public static GUISkin skin;
		public static void Label(Rect position, string text){ Host.drawn.Add(text); }
		public static bool Button(Rect position, string text){
			Host.drawn.Add("["+text+"]");
			if(text!=Host.click) return false;
			Host.click=null;
			return true;
		}
	}

	public static class Screen {
		public static int width=1920, height=1080;
	}

	public static class Application {
		// The level changes at the end of the frame.
		public static void LoadLevel(int index){ Host.next=index; }
		public static void LoadLevel(string name){ Host.next=Host.names.IndexOf(name); }
		public static void OpenURL(string url){ Debug.Log("Open URL "+url); }
	}

	// Kept for the whole run.
	public static class PlayerPrefs {
		static Dictionary<string, int> saved=new Dictionary<string, int>();
		public static void SetInt(string key, int value){ saved[key]=value; }
		public static int GetInt(string key){ int value; saved.TryGetValue(key, out value); return value; }
		public static void Save(){ }
	}

	// A blank placeholder: a clip with a name and no sound.
	public class AudioClip : Object {
		public AudioClip(string name){ this.name=name; }
	}

	public class AudioSource : Component {
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position){ Debug.Log("Sound "+clip.name+" at "+position); }
	}
}
