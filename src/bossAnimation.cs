/*
 * Moves a 2D enemy horizontally toward a target and destroys it when an object tagged "dano" hits
 * it. Update first acts on the chase flag and speed left by the previous frame, then resets both
 * from distance: speed 0 within 5 units, chasing within 50.
 */
using UnityEngine;

[System.Serializable]
public class bossAnimation : MonoBehaviour {
	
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
			// The scale sign sets facing: with the target at x 3 and this object at x 10, velocity
			// x becomes -5 and scale x becomes 1; equal x leaves both unchanged.
			if (personagem.transform.position.x < transform.position.x) {
				transform.rigidbody2D.velocity = new Vector2 (-velocidadeinimigo,transform.rigidbody2D.velocity.y);
				transform.localScale = new Vector3(1,transform.localScale.y,transform.localScale.z);
			}

			if (personagem.transform.position.x > transform.position.x) {
				transform.rigidbody2D.velocity = new Vector2 (velocidadeinimigo,transform.rigidbody2D.velocity.y);
				transform.localScale = new Vector3(-1,transform.localScale.y,transform.localScale.z);
			}

			animator.SetFloat("bossandando", 1);
			
		}

		// The stop check runs after the move, so velocity set this frame uses last frame's speed.
		if (Vector2.Distance (transform.position, personagem.position) < 5) {

			velocidadeinimigo = 0;
			// This replaces the 1 written above in the same frame, so the walk value ends at 0
			// inside 5 units.
			animator.SetFloat ("bossandando", 0);
			
		}else{

			velocidadeinimigo = 5;
		}

		if (Vector2.Distance (transform.position, personagem.position) < 50) {
			pertoplayer = true; 
			Debug.Log ("Perto");
		}else{
			pertoplayer = false;
			transform.rigidbody2D.velocity = new Vector2 (0,transform.rigidbody2D.velocity.y);
			Debug.Log ("Longe");
		}
	
	}

	void OnCollisionEnter2D (Collision2D coll) {
		if (coll.gameObject.tag == "dano") {
			Dano = true;
			audio.clip = clip;
			// The sound plays through a temporary source at this position, so it outlasts the
			// Destroy below.
			AudioSource.PlayClipAtPoint(clip, transform.position);
			Destroy(gameObject);
		}
	}
}
