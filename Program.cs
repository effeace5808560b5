/*
 * Builds player, difficulty and slender objects, sends Start once, then steps frames by setting
 * the static clock before each Update; Main prints slender's track over 300 one-second frames.
 */
using System;
using UnityEngine;

// The engine's part: builds the scene, then sends Start and Update.
public class Program {
	public static slenderScript Load(bool easy) {
		new GameObject("Player").AddComponent<SphereCollider>().transform.position = new Vector3(150, 0, 100);
		new GameObject("hardlevel").AddComponent<hrdlevelscript>().easy = easy;
		slenderScript slender = new GameObject("slender").AddComponent<slenderScript>();
		// Start is sent only after the player and hardlevel objects are already in the scene.
		slender.gameObject.SendMessage("Start");
		return slender;
	}

	public static void Frame(slenderScript slender, float time, float deltaTime) {
		Time.time = time;
		Time.deltaTime = deltaTime;
		slender.gameObject.SendMessage("Update");
	}

	static void Main(string[] args) {
		// Easy unless some argument is exactly "hard".
		slenderScript slender = Load(Array.IndexOf(args, "hard") < 0);
		for(int t = 1; t <= 300; t++){
			Frame(slender, t, 1);
			Vector3 at = slender.transform.position;
			Console.WriteLine($"{t} s: {at}, {Vector3.Distance(at, new Vector3(150, 0, 100)):F1} away, visible {slender.visible}");
		}
	}
}
