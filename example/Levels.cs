// The levels, built in code as Unity's scenes would hold them (no art: clips are names, sounds are
// blank placeholders), registered with the stand-in engine by the indexes and names the scripts load.
using UnityEngine;
using Thinksquirrel.Utilities;

public static class Levels {
	public static void Register(string preset){
		Host.AddLevel("Home", () => new GameObject("Home").AddComponent<homeScript>());
		Host.AddLevel("Loading", () => new GameObject("Loading").AddComponent<loadingScript>());
		// The preset type is looked up by name each time Hunt is built, in the assembly that holds
		// AS_ActionPreset; Program checks the name before calling Register.
		Host.AddLevel("Hunt", () => Hunt(typeof(AS_ActionPreset).Assembly.GetType(preset)));
		Host.AddLevel("playerDied", () => new GameObject("PlayerDied").AddComponent<playerDieScript>());
		Host.AddLevel("Result", () => new GameObject("Result").AddComponent<finalResultScript>());
	}

	/// <summary>
	/// The parent setter keeps the world position, so the object stays at position whether or not
	/// it gets a parent.
	/// </summary>
	static GameObject Body(string name, Vector3 position, float radius, Transform parent){
		GameObject obj=new GameObject(name);
		obj.transform.position=position;
		obj.transform.parent=parent;
		obj.AddComponent<Collider>().radius=radius;
		return obj;
	}

	static void Hunt(System.Type preset){
		AudioClip[] impact={ new AudioClip("impact") };
		GameObject player=Body("Player", Vector3.zero, 1, null);
		player.tag="Player";
		player.AddComponent<resultScript>();
		player.AddComponent<attackByAnimal>();
		// Sensor and player share the origin, and 0 apart is within 2+1, so the trigger sends
		// playerCheck OnTriggerEnter for the player on the first frame.
		GameObject sensor=Body("Sensor", Vector3.zero, 2, null);
		sensor.GetComponent<Collider>().isTrigger=true;
		sensor.AddComponent<playerCheck>();

		GameObject camera=new GameObject("Camera");
		camera.transform.position=new Vector3(0, 2, -4);
		AS_ActionCamera actionCam=camera.AddComponent<AS_ActionCamera>();
		camera.AddComponent<CameraShake>();
		((AS_ActionPreset)camera.AddComponent(preset)).ActionCam=actionCam;

		// Fox and Zebra stand inside the 20-unit reach, the Lion just inside it and coming for the player.
		Animal<Hit_Body_Animal>("Animal", 30, 40, impact).playerObject=player;
		Animal<Hit_Body_Bear>("Bear", -40, 30, impact).playerObject=player;
		Animal<Hit_Body_Boar>("Boar", 0, 45, impact).playerObject=player;
		Animal<Hit_Body_Elephant>("Elephant", -50, 5, impact).playerObject=player;
		Animal<Hit_Body_Fox>("Fox", 10, -12, impact).playerObject=player;
		Animal<Hit_Body_Hippo>("Hippo", 50, 0, impact).playerObject=player;
		Hit_Body_Lion lion=Animal<Hit_Body_Lion>("Lion", 0, -18, impact);
		lion.playerObject=player;
		// Animals have radius 1.5, so the Lion trips the sensor once it comes within 3.5 of the
		// origin.
		lion.shouldMoveTowardsPlayer=true;
		Animal<Hit_Body_Rhino>("Rhino", -30, -40, impact).playerObject=player;
		Animal<Hit_Body_Wolf>("Wolf", 45, -15, impact).playerObject=player;
		Animal<Hit_Body_Zebra>("Zebra", -14, -6, impact).playerObject=player;

		Body("Rock", new Vector3(5, 0, 25), 1, null).AddComponent<Hit_Normal>().Sounds=impact;

		GameObject deadBody=new GameObject("DeadBody");
		deadBody.AddComponent<AS_RagdollReplace>();
		deadBody.AddComponent<Rigidbody>();
		// Once it is out of the level, the dead body runs no scripts and Find does not see it.
		// Status copies it with Instantiate for every hit kind.
		Host.Prefab(deadBody);
		GameObject target=new GameObject("Target");
		target.transform.position=new Vector3(-10, 0, 30);
		target.AddComponent<Status>().DeadBodies=new GameObject[]{ deadBody, deadBody, deadBody };
		// Both parts sit under Target, so their RootObject becomes Target, which holds the Status.
		// Their centres are 0.8 apart, matching radii 0.5+0.3.
		Body("Body", new Vector3(-10, 1, 30), 0.5f, target.transform).AddComponent<Hit_Body>().Sounds=impact;
		Body("Head", new Vector3(-10, 1.8f, 30), 0.3f, target.transform).AddComponent<Hit_Head>().Sounds=impact;
	}

	static T Animal<T>(string name, float x, float z, AudioClip[] impact) where T : AS_BulletHiter {
		GameObject animal=Body(name, new Vector3(x, 0, z), 1.5f, null);
		animal.tag="Enemy";
		animal.AddComponent<Animation>();
		animal.AddComponent<Rigidbody>();
		T hiter=animal.AddComponent<T>();
		hiter.Sounds=impact;
		return hiter;
	}

	// Fires a bullet from the player at the named object, handing it the level's preset.
	public static GameObject Shoot(string name){
		GameObject target=GameObject.Find(name), player=GameObject.Find("Player");
		if(!target || !player || target==player) return null;
		GameObject shot=new GameObject("Bullet");
		shot.transform.position=player.transform.position;
		shot.transform.LookAt(target.transform.position);
		// The bullet starts at the player and faces its target. Its Start hands the shot to the
		// first preset found.
		shot.AddComponent<AS_Bullet>().ActionPreset=(AS_ActionPreset)Object.FindObjectsOfType(typeof(AS_ActionPreset))[0];
		return shot;
	}
}
