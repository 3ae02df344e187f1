// Does the engine's part: one scene, Start, frames with physics, then collisions.
using System;
using System.Collections;
using UnityEngine;

// Each frame adds 0.25 s, so this runs 32 frames; time keeps counting through the later waits.
float time = 0, frameTime = 0.25f;
Transform player = new GameObject ().transform;
// dynamic lets both script types be reached by the same field names.
dynamic[] scripts = { Scene.Enemy<bossAnimation> (player, 40), Scene.Enemy<inimigo> (player, -25) };
while (time < 8)
	Frame ();
foreach (dynamic script in scripts) {
	IEnumerator routine = Scene.Hit (script, "dano");
	// A null routine skips waiting; each yielded WaitForSeconds becomes frames, so 0.5 s is two
	// frames.
	while (routine?.MoveNext () == true)
		for (float until = time + ((WaitForSeconds) routine.Current).seconds; time < until; )
			Frame ();
	Console.WriteLine ($"{script} hit by dano: destroyed {script.gameObject.destroyed}, {string.Join (",", script.animator.triggers)}, at {time} s");
}

void Frame () {
	time += frameTime;
	foreach (dynamic script in scripts)
		if (!script.gameObject.destroyed) {
			script.gameObject.SendMessage ("Update");
			Transform body = script.transform;
			// Velocity is integrated here: −5 per second moves x by −1.25 per frame.
			body.position.x += body.rigidbody2D.velocity.x * frameTime;
			Console.WriteLine ($"{script}: x {body.position.x}, scale {body.localScale.x}, {string.Join (",", script.animator.floats)}");
		}
}

public static class Scene {
	public static dynamic Enemy<T> (Transform player, float x) where T : MonoBehaviour, new () {
		// The nested initializer sets position on the Transform the constructor made.
		GameObject go = new GameObject { transform = { position = new Vector3 (x, 0, 0) } };
		go.AddComponent<Rigidbody2D> ();
		go.AddComponent<AudioSource> ();
		dynamic script = go.AddComponent<T> ();
		script.personagem = player;
		script.animator = go.AddComponent<Animator> ();
		script.clip = new AudioClip ();
		// Start comes after every component and field is set, so it can use them.
		go.SendMessage ("Start");
		return script;
	}

	public static IEnumerator Hit (dynamic script, string tag) {
		return script.gameObject.SendMessage ("OnCollisionEnter2D", new Collision2D { gameObject = new GameObject { tag = tag } });
	}
}
