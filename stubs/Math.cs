// Stand-in for the Unity engine (UnityEngine): the vectors, rotations, random numbers and time that
// the game's scripts use. Unity's axes: x right, y up, z forward.
namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z){ this.x=x; this.y=y; this.z=z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public float sqrMagnitude { get { return x*x+y*y+z*z; } }
		public float magnitude { get { return System.MathF.Sqrt(sqrMagnitude); } }
		public Vector3 normalized { get { float length=magnitude; return length>1e-5f ? this/length : zero; } }
		public static Vector3 operator +(Vector3 a, Vector3 b){ return new Vector3(a.x+b.x, a.y+b.y, a.z+b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b){ return new Vector3(a.x-b.x, a.y-b.y, a.z-b.z); }
		public static Vector3 operator -(Vector3 a){ return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator *(Vector3 a, float d){ return new Vector3(a.x*d, a.y*d, a.z*d); }
		public static Vector3 operator /(Vector3 a, float d){ return new Vector3(a.x/d, a.y/d, a.z/d); }
		public static float Distance(Vector3 a, Vector3 b){ return (a-b).magnitude; }
		public static float Dot(Vector3 a, Vector3 b){ return a.x*b.x+a.y*b.y+a.z*b.z; }
		public static Vector3 Cross(Vector3 a, Vector3 b){ return new Vector3(a.y*b.z-a.z*b.y, a.z*b.x-a.x*b.z, a.x*b.y-a.y*b.x); }
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t){ return a+(b-a)*Mathf.Clamp01(t); }
		public override string ToString(){ return "("+x.ToString("F1")+", "+y.ToString("F1")+", "+z.ToString("F1")+")"; }
	}

	public struct Quaternion {
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w){ this.x=x; this.y=y; this.z=z; this.w=w; }
		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }
		public static Quaternion Inverse(Quaternion q){ return new Quaternion(-q.x, -q.y, -q.z, q.w); }
		public static Quaternion operator *(Quaternion a, Quaternion b){
			return new Quaternion(a.w*b.x+a.x*b.w+a.y*b.z-a.z*b.y, a.w*b.y-a.x*b.z+a.y*b.w+a.z*b.x,
				a.w*b.z+a.x*b.y-a.y*b.x+a.z*b.w, a.w*b.w-a.x*b.x-a.y*b.y-a.z*b.z);
		}
		public static Vector3 operator *(Quaternion q, Vector3 v){
			Vector3 axis=new Vector3(q.x, q.y, q.z);
			Vector3 t=Vector3.Cross(axis, v)*2;
			return v+t*q.w+Vector3.Cross(axis, t);
		}
		// The rotation whose forward is the given direction and whose up leans toward the world's up.
		public static Quaternion LookRotation(Vector3 forward){
			Vector3 f=forward.normalized;
			if(f.sqrMagnitude==0) return identity;
			Vector3 r=Vector3.Cross(Vector3.up, f).normalized;
			if(r.sqrMagnitude==0) r=Vector3.right;
			Vector3 u=Vector3.Cross(f, r);
			float trace=r.x+u.y+f.z, s;
			if(trace>0){ s=System.MathF.Sqrt(trace+1)*2; return new Quaternion((u.z-f.y)/s, (f.x-r.z)/s, (r.y-u.x)/s, s/4); }
			if(r.x>u.y && r.x>f.z){ s=System.MathF.Sqrt(1+r.x-u.y-f.z)*2; return new Quaternion(s/4, (u.x+r.y)/s, (f.x+r.z)/s, (u.z-f.y)/s); }
			if(u.y>f.z){ s=System.MathF.Sqrt(1+u.y-r.x-f.z)*2; return new Quaternion((u.x+r.y)/s, s/4, (f.y+u.z)/s, (f.x-r.z)/s); }
			s=System.MathF.Sqrt(1+f.z-r.x-u.y)*2;
			return new Quaternion((f.x+r.z)/s, (f.y+u.z)/s, s/4, (r.y-u.x)/s);
		}
	}

	public static class Mathf {
		public static float Clamp01(float value){ return value<0 ? 0 : value>1 ? 1 : value; }
		public static float Lerp(float a, float b, float t){ return a+(b-a)*Clamp01(t); }
	}

	public static class Random {
		static System.Random generator=new System.Random();
		/// <summary>
		/// Reseeds a System.Random, so a seed repeats runs here but gives other numbers than the
		/// same seed in Unity.
		/// </summary>
		public static int seed { set { generator=new System.Random(value); } }
		// The integer form leaves out max.
		public static int Range(int min, int max){ return max>min ? generator.Next(min, max) : min; }
		/// <summary>
		/// NextDouble stays below 1, so max never comes back, unlike Unity, whose float Range
		/// includes max.
		/// </summary>
		public static float Range(float min, float max){ return min+(float)generator.NextDouble()*(max-min); }
	}

	// Set by Host each frame: deltaTime and time are scaled by timeScale, the unscaled ones are real time.
	public static class Time {
		public static float timeScale=1, deltaTime, time, timeSinceLevelLoad, unscaledDeltaTime, unscaledTime;
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height){ this.x=x; this.y=y; this.width=width; this.height=height; }
	}
}
