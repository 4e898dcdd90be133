/*
 * Wraps particle systems that it finds by name in the current scene. The lookups run once, in the
 * constructor, so create it only after the scene has loaded. Later calls play or stop the cached
 * systems.
 */
using UnityEngine;

public class Particle_System {

	ParticleSystem activityParticle;
	ParticleSystem endParticle;
	ParticleSystem endParticle1;
	ParticleSystem HitParticle;

	public Particle_System(){
		activityParticle = GameObject.Find ("complete Activity particle").GetComponent<ParticleSystem>();
		endParticle1 = GameObject.Find ("end particle1").GetComponent<ParticleSystem>();
		HitParticle = GameObject.Find("hit particle").GetComponent<ParticleSystem>();
	}

	public void PlayActivityParticle(){
		activityParticle.Play ();
	}

	public void PlayEndParticle(){
		endParticle1.Play();
	}

	public void PlayHitParticle(){
		HitParticle.Play ();
	}

	public void StopActiveParticle(){
		activityParticle.Stop ();
	}


}
