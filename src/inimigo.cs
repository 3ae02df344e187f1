/*
 * Moves a 2D enemy horizontally toward a target, stopping within 10 units and chasing within 30.
 * When an object tagged "dano" hits it, it fires an explosion trigger and plays a sound, then
 * removes itself. Update acts on last frame's flag and speed before recomputing them from
 * distance.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class inimigo : MonoBehaviour {

public Transform personagem;
public bool pertoplayer;
	
public Animator animator;
public float velocidadeinimigo;
public AudioClip clip;
public bool Dano;
	
	// Use this for initialization
	void Start () {
		velocidadeinimigo = 5;
	}
	
	// Update is called once per frame
	void Update () {
		if(pertoplayer == true){
			if (personagem.transform.position.x < transform.position.x) {
				transform.rigidbody2D.velocity = new Vector2 (-velocidadeinimigo,transform.rigidbody2D.velocity.y);
				transform.localScale = new Vector3(1,transform.localScale.y,transform.localScale.z);
			}
			
			if (personagem.transform.position.x > transform.position.x) {
				transform.rigidbody2D.velocity = new Vector2 (velocidadeinimigo,transform.rigidbody2D.velocity.y);
				transform.localScale = new Vector3(-1,transform.localScale.y,transform.localScale.z);
			}
			
			animator.SetFloat("galinhaanda", 1);
			
		}
		
		if (Vector2.Distance (transform.position, personagem.position) < 10) {
			
			velocidadeinimigo = 0;
			// Inside 10 units this replaces the 1 set above, so the walk parameter ends at 0.
			animator.SetFloat ("galinhaanda", 0);
			
		}else{
			
			velocidadeinimigo = 5;
		}
		
		if (Vector2.Distance (transform.position, personagem.position) < 30) {
			pertoplayer = true; 
			Debug.Log ("Perto");
		}else{
			pertoplayer = false;
			transform.rigidbody2D.velocity = new Vector2 (0,transform.rigidbody2D.velocity.y);
			Debug.Log ("Longe");
		}
		
	}
	
	 /// <summary>
	 /// Returning IEnumerator makes Unity run this as a coroutine, which the wait below needs;
	 /// Update keeps moving the enemy during that half second.
	 /// </summary>
	 IEnumerator OnCollisionEnter2D (Collision2D coll) {
		if (coll.gameObject.tag == "dano") {
			Dano = true;
			animator.SetTrigger("esplodir");
			audio.clip = clip;
			AudioSource.PlayClipAtPoint(clip, transform.position);
			yield return new WaitForSeconds(0.5f);
			Destroy(gameObject);
		}
	}
}
