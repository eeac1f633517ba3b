using UnityEngine;

[System.Serializable]
public class ParticleHit : MonoBehaviour
{
	
	
	
	public virtual void LateUpdate ()
	{
// Reads particles[0] with no count check, so this throws on any frame the emitter has no live
// particles.
Particle[] particles = particleEmitter.particles;
print("Particle"+(1)+"energy is"+particles[0].energy);
		// Energy above maxEnergy is the hit marker here; only the first particle is tested.
		if(! (particles[0].energy <= particleEmitter.maxEnergy)) 
		{
		print("Hit Surface.");
		}
	}
	
	
	
	public virtual void Main ()
	{
}
}
