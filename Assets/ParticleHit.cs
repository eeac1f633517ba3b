using UnityEngine;

[System.Serializable]
public class ParticleHit : MonoBehaviour
{
	
	
	
	public virtual void LateUpdate ()
	{
Particle[] particles = particleEmitter.particles;
// A frame where the emitter has no live particles has nothing to test.
if(particles.Length == 0) return;
print("Particle"+1+"energy is"+particles[0].energy);
		// Energy above maxEnergy is the hit marker here; only the first particle is tested.
		if(particles[0].energy > particleEmitter.maxEnergy) 
		{
		print("Hit Surface.");
		}
	}
	
	
	
	public virtual void Main ()
	{
}
}
