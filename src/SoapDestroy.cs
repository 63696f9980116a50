/*
 * While IsDestroy is set, shrinks the object a fixed amount each unpaused frame. Once its x scale
 * falls to 0.6 it spawns effDestroy at its position and destroys itself.
 */
using UnityEngine;

public class SoapDestroy : MonoBehaviour {
	public bool IsDestroy;
	public GameObject effDestroy;
	private ParticleSystem par;

	private void Start () {
		par = GetComponent<ParticleSystem>();
	}
	
	private void Update () {
		if(Time.timeScale == 0){
			return;
		}
		if(IsDestroy){
			// The step is 0.003 per frame and does not depend on frame time. Starting from a scale
			// of 1, it takes ceil(0.4 / 0.003) = 134 frames to reach 0.6. The z scale is forced to
			// 1.
			transform.localScale = new Vector3(transform.localScale.x -0.003f,  transform.localScale.y - 0.003f, 1);
		if(transform.localScale.x <= 0.6f){
			KillParticles();
		}
	  }

   }
 private void KillParticles(){
	Instantiate(effDestroy, transform.position, Quaternion.identity);
	Destroy(gameObject);
   }
}
