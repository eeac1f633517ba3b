/*
 * Each frame, a particle whose energy is above the emitter's maxEnergy spawns a splash there,
 * which is destroyed after 0.5 s; zeroing its energy and writing the array back stops repeat
 * splashes.
 */
using UnityEngine;

[System.Serializable]
public class SplashScript_Legacy : MonoBehaviour
{
	
	public Transform splash;
	
	
	
	public virtual void LateUpdate ()
	{
Particle[] _particles = particleEmitter.particles;
for(int i= 0; i< particleEmitter.particleCount ; i++)
{
	if(_particles[i].energy > particleEmitter.maxEnergy) 
	{
		Transform _splash = (Transform)Object.Instantiate(splash, _particles[i].position, Quaternion.identity);
		_particles[i].energy = 0;
		Object.Destroy(_splash.gameObject, 0.5f);
	}
	
}

particleEmitter.particles = _particles ;
}
	
	
	
	public virtual void Main ()
	{
}
}
