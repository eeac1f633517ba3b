// Stand-in for the Unity engine: the legacy particle emitter and the animation component.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Particle
	{
		public float energy;
		public Vector3 position;
	}

	public class ParticleEmitter : Component
	{
		public float maxEnergy;
		List<Particle> live = new List<Particle>();

		/// <summary>A copy of the live particles; setting it puts them back.</summary>
		public Particle[] particles {
			get { return live.ToArray(); }
			set { live = new List<Particle>(value); }
		}

		public int particleCount { get { return live.Count; } }

		// Run by the player loop each frame: particles age by deltaTime and die at zero energy.
		void Update ()
		{
			List<Particle> aged = new List<Particle>();
			foreach (Particle particle in live) {
				Particle older = particle;
				older.energy -= Time.deltaTime;
				if (older.energy > 0) aged.Add(older);
			}
			live = aged;
		}
	}

	public class Animation : Component
	{
		public void CrossFade (string animation, float fadeLength)
		{
			Console.WriteLine("CrossFade to " + animation + " over " + fadeLength + " s");
		}
	}
}
