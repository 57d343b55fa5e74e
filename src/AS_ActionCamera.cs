using UnityEngine;

/// <summary>
/// The camera that the action presets drive: it follows and aims at what they name, goes to the
/// places they give and slows time. Its clocks run in real time, so slow motion does not stretch
/// them; when the action ends the camera is back at its place and time runs normally.
/// </summary>
public class AS_ActionCamera : MonoBehaviour {
	public bool InAction;//an action has taken the camera
	public GameObject ObjectLookAt;//what the camera aims at
	public GameObject ObjectFollowing;//what the camera follows
	public bool Follow;//follows ObjectFollowing
	public GameObject HitTarget;//the target of this action
	public bool Detected;//the target was seen
	public float Length=5;//distance kept from the followed object
	public float LengthOffset;//added to Length
	public float Smooth=5;//how fast it glides and eases the time scale
	Vector3 positionGoal;
	bool gliding;
	Vector3 lookAtPosition;
	bool lookAtPoint;
	float slowScale=1;
	float slowEnd;
	bool slowing;
	bool easing;
	float actionEnd;
	bool acting;
	Vector3 restPosition;
	Quaternion restRotation;
	
	/// <summary>
	/// The rest pose is read in Start, so anything that moves the camera before Start changes where
	/// every action ends.
	/// </summary>
	void Start () {
		restPosition=transform.position;
		restRotation=transform.rotation;
	}
	
	public void SetPosition(Vector3 position,bool glide){//glides there when glide, else jumps
		positionGoal=position;
		gliding=glide;
		if(!glide)
			transform.position=position;
	}
	public void SetLookAtPosition(Vector3 position){
		lookAtPosition=position;
		lookAtPoint=true;
	}
	public void ActionBullet(float time){//the action lasts this long from now
		acting=true;
		actionEnd=Time.unscaledTime+time;
	}
	public void Slowmotion(float scale,float time){//eases the time scale there for this long
		slowScale=scale;
		slowEnd=Time.unscaledTime+time;
		slowing=true;
		easing=true;
		Debug.Log("Slow motion "+scale+" for "+time+" s");
	}
	public void SlowmotionNow(float scale,float time){
		Slowmotion(scale,time);
		// This keeps the end time set by Slowmotion but drops the easing, so the scale holds
		// exactly until that time.
		easing=false;
		Time.timeScale=scale;
	}
	void NormalTime(){
		slowing=false;
		Time.timeScale=1;
		Debug.Log("Time scale 1");
	}
	
	void Update () {
		if(slowing){
			if(Time.unscaledTime>=slowEnd)
				NormalTime();
			else if(easing)
				Time.timeScale=Mathf.Lerp(Time.timeScale,slowScale,Time.unscaledDeltaTime*Smooth);
		}
		// The end of the action comes first and returns early, so the rest pose is not overwritten
		// that frame. It also ends slow motion that would have outlasted the action.
		if(acting&&Time.unscaledTime>=actionEnd){//the action is over
			acting=false;
			Follow=false;
			gliding=false;
			lookAtPoint=false;
			ObjectLookAt=null;
			ObjectFollowing=null;
			if(slowing)
				NormalTime();
			transform.position=restPosition;
			transform.rotation=restRotation;
			return;
		}
		if(Follow&&ObjectFollowing){//keeps its distance on the side it is on
			// The direction from the object is kept and only the length changes. At (0,2,-4) from
			// the origin with Length 5, the camera moves to about (0,2.24,-4.47). At zero
			// distance, normalized gives zero and the camera lands on the object.
			Vector3 away=transform.position-ObjectFollowing.transform.position;
			transform.position=ObjectFollowing.transform.position+away.normalized*(Length+LengthOffset);
		}else if(gliding){
			transform.position=Vector3.Lerp(transform.position,positionGoal,Time.unscaledDeltaTime*Smooth);
		}
		if(ObjectLookAt){
			// A dead body's ragdoll may name another object to aim at, and that object wins.
			AS_RagdollReplace ragdoll=ObjectLookAt.GetComponent<AS_RagdollReplace>();
			if(ragdoll&&ragdoll.LootAtObject)
				transform.LookAt(ragdoll.LootAtObject.transform.position);
			else
				transform.LookAt(ObjectLookAt.transform.position);
		}else if(lookAtPoint){
			transform.LookAt(lookAtPosition);
		}
	}
}
