// The start: a console host that plays Unity's part. It registers the levels, loads the home menu
// and runs frames on the stand-in engine, one typed command a line:
//   a button's caption   clicks that button on the screen now shown
//   shoot NAME           fires a bullet from the player at the named object
//   wait SECONDS         runs frames for that long in real time
// Arguments: the action-camera preset (AP_BulletFollowPreset when none is given), --seed N.
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

static class Program {
	static void Main(string[] args){
		string preset="AP_BulletFollowPreset";
		for(int i=0; i<args.Length; i++){
			if(args[i]=="--seed" && i+1<args.Length) Random.seed=int.Parse(args[++i]);
			else preset=args[i];
		}
		if(typeof(AS_ActionPreset).Assembly.GetType(preset)==null){
			System.Console.WriteLine("Unknown preset "+preset);
			return;
		}
		Levels.Register(preset);
		Host.Load(0);
		Host.Frame();
		Show();
		string line;
		while((line=System.Console.ReadLine())!=null){
			line=line.Trim();
			if(line=="") continue;
			System.Console.WriteLine("> "+line);
			float seconds;
			if(line.StartsWith("wait ") && float.TryParse(line.Substring(5), NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
				Host.Run(seconds);
			else if(line.StartsWith("shoot ") && Levels.Shoot(line.Substring(6).Trim()))
				Host.Run(0.1f);
			else if(line.StartsWith("shoot "))
				System.Console.WriteLine("Nothing here is named "+line.Substring(6).Trim());
			else if(Host.Click(line))
				Host.Run(0.1f);
			else
				System.Console.WriteLine("Unknown command "+line);
			Show();
		}
	}

	// Prints what was logged since the last command, each line once with its count as Unity's
	// console collapses it, then the level, its screen and where the action camera is.
	static void Show(){
		List<string> lines=new List<string>();
		Dictionary<string, int> counts=new Dictionary<string, int>();
		foreach(string logged in Host.log){
			if(!counts.ContainsKey(logged)){ lines.Add(logged); counts[logged]=0; }
			counts[logged]++;
		}
		Host.log.Clear();
		foreach(string logged in lines)
			System.Console.WriteLine("  log: "+logged+(counts[logged]>1 ? " (x"+counts[logged]+")" : ""));
		System.Console.WriteLine("Level "+Host.level+": "+string.Join(" | ", Host.drawn));
		foreach(AS_ActionCamera cam in Object.FindObjectsOfType(typeof(AS_ActionCamera)))
			System.Console.WriteLine("Camera at "+cam.transform.position+(cam.ObjectLookAt ? " looking at "+cam.ObjectLookAt.name : ""));
	}
}
