/*
 * Spawns each enemy script beside a player at the origin and steps it by sending Update, without
 * the physics step. Chase checks that in range it moves toward the player at speed 5 and sets
 * localScale.x to its side from the second frame. It then checks that the enemy stops when the
 * player steps out and stays still near the stop distance. Hit checks that the dano tag marks the
 * hit, plays the clip and destroys the object, for the chicken after a 0.5 s yield.
 */
using System.Collections;
using UnityEngine;
using Xunit;

public class ScriptTests {
	static dynamic Frames<T> (float x, int frames) where T : MonoBehaviour, new () {
		dynamic script = Scene.Enemy<T> (new GameObject ().transform, x);
		for (int i = 0; i < frames; i++)
			script.gameObject.SendMessage ("Update");
		return script;
	}

	static void Chase<T> (float range, float stop, string walking) where T : MonoBehaviour, new () {
		Assert.Equal (0f, Frames<T> (range - 1, 1).rigidbody2D.velocity.x);
		foreach (float side in new float[] { 1, -1 }) {
			dynamic script = Frames<T> (side * (range - 1), 2);
			Assert.Equal (-side * 5, script.rigidbody2D.velocity.x);
			Assert.Equal (side, script.transform.localScale.x);
			Assert.Equal (1f, script.animator.floats[walking]);
			((Transform) script.personagem).position.x -= side * 2;
			script.gameObject.SendMessage ("Update");
			Assert.Equal (0f, script.rigidbody2D.velocity.x);
		}
		dynamic near = Frames<T> (stop - 1, 2);
		Assert.Equal (0f, near.velocidadeinimigo);
		Assert.Equal (0f, near.animator.floats[walking]);
	}

	static void Hit<T> (bool coroutine) where T : MonoBehaviour, new () {
		dynamic script = Frames<T> (3, 0);
		((IEnumerator) Scene.Hit (script, "chao"))?.MoveNext ();
		Assert.False (script.Dano);
		IEnumerator routine = Scene.Hit (script, "dano");
		// The boss gives no live routine; the chicken's pauses once.
		Assert.Equal (coroutine, routine?.MoveNext () == true);
		Assert.True (script.Dano);
		Assert.Same (script.clip, script.audio.clip);
		Assert.Equal ((script.clip, script.transform.position), AudioSource.played[^1]);
		if (coroutine) {
			Assert.Contains ("esplodir", script.animator.triggers);
			Assert.Equal (0.5f, ((WaitForSeconds) routine.Current).seconds);
			Assert.False (script.gameObject.destroyed);
			routine.MoveNext ();
		}
		Assert.True (script.gameObject.destroyed);
	}

	[Fact]
	public void BossChasesInRange () { Chase<bossAnimation> (50, 5, "bossandando"); }

	[Fact]
	public void ChickenChasesInRange () { Chase<inimigo> (30, 10, "galinhaanda"); }

	[Fact]
	public void BossHitByDanoIsDestroyed () { Hit<bossAnimation> (false); }

	[Fact]
	public void ChickenHitByDanoExplodesThenIsDestroyed () { Hit<inimigo> (true); }
}
