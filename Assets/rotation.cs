/*
 * Spins this object about world X and Z at speeds chosen by the animation keys, easing from the
 * old speed to the new one over BSvar seconds. A press is read only while TTstat is 1. It stores
 * the new target in KoefU or KoefV and its jump from the old target in deltaKoefU or deltaKoefV,
 * then sets TTstat to 0. While TTstat is 0, TT climbs from 0 to 1 and further presses are ignored.
 */
using UnityEngine;

[System.Serializable]
public class rotation : MonoBehaviour
{
	private float BSvar = 0.5f;
	
	private float pomakU;
	
	private float pomakV;
	
	private float soffsetU;
	
	private float soffsetV;
	
	private float KoefU;
	
	private float KoefV;
	
	private float deltaKoefU;
	
	private float deltaKoefV;
	
	private float TT;
	
	private float apsTT;
	
	
	private int TTstat = 1;
	
	private float BSPU;
	
	
	private float BSPV;
	
	
	private int Yspeed = 1;
	
	
	private float Tok;
	
	
	
	public virtual void Update ()
	{
// U keys zero KoefV and V keys zero KoefU, so at most one axis has a nonzero target; each check
// skips a press that would leave the speed unchanged.
if(TTstat == 1) 
{
	if(Input.GetKeyDown(KeyCode.Alpha1)) 
	{
		if(KoefU != 0.2122f) 
		{
			if(Time.time > Tok) 
			{
				Tok = Time.time + BSvar;	
				deltaKoefU = 0.2122f - KoefU;
				deltaKoefV = 0 - KoefV;
				KoefU = 0.2122f;
				KoefV = 0;
				TTstat = 0;
			}
		}
	}

	if(Input.GetKeyDown(KeyCode.Alpha5)) 
	{
		if(KoefU != 0.9145f) 
		{
			if(Time.time > Tok) 
			{
				Tok = Time.time + BSvar;
				deltaKoefU = 0.9145f - KoefU;
				deltaKoefV = 0 - KoefV;
				KoefU = 0.9145f;
				KoefV = 0;
				TTstat = 0;
			}
		}
	}
if(Input.GetKeyDown(KeyCode.Alpha4)) 
	{
		if(KoefU != 0.1486f) 
		{
			if(Time.time > Tok) 
			{
				Tok = Time.time + BSvar;
				deltaKoefU = 0.1486f - KoefU;
				deltaKoefV = 0 - KoefV;
				KoefU = 0.1486f;
				KoefV = 0;
				TTstat = 0;
			}
		}
	}		
	if(Input.GetKeyDown(KeyCode.Alpha0)) 
	{
		      if(KoefU != -0.1224f) 
		{
			if(Time.time > Tok) 
			{
				deltaKoefU = -0.1224f - KoefU;
				deltaKoefV = 0 - KoefV;
				KoefU = -0.1224f;
				KoefV = 0;
				TTstat = 0;
			}
		}
	}		
	if(Input.GetKeyDown(KeyCode.Alpha2)) 
	{
		if(KoefV != -0.1143f) 
		{
			if(Time.time > Tok) 
			{
				Tok = Time.time + BSvar;
				deltaKoefV = -0.1143f - KoefV;
				deltaKoefU = 0 - KoefU;
				KoefV = -0.1143f;
				KoefU = 0;
				TTstat = 0;
			}
		}
	}		
	if(Input.GetKeyDown(KeyCode.Alpha3)) 
	{
		if(KoefV != 0.1143f) 
		{
			if(Time.time > Tok) 
			{
				Tok = Time.time + BSvar;
				deltaKoefV = 0.1143f - KoefV;
				deltaKoefU = 0 - KoefU;
				KoefV = 0.1143f;
				KoefU = 0;
				TTstat = 0;
			}
		}
	}
if(Input.GetKeyDown(KeyCode.Alpha6)) 
	{
			deltaKoefV = 0 - KoefV;
			deltaKoefU = 0 - KoefU;
			KoefV = 0;
			KoefU = 0;
			TTstat = 0;
	}
	if(Input.GetKeyDown(KeyCode.Alpha7)) 
	{
			deltaKoefV = 0 - KoefV;
			deltaKoefU = 0 - KoefU;
			KoefV = 0;
			KoefU = 0;
			TTstat = 0;
	}
	if(Input.GetKeyDown(KeyCode.Alpha8)) 
	{
			deltaKoefV = 0 - KoefV;
			deltaKoefU = 0 - KoefU;
			KoefV = 0;
			KoefU = 0;
			TTstat = 0;
	}
	if(Input.GetKeyDown(KeyCode.Alpha9)) 
	{
			deltaKoefV = 0 - KoefV;
			deltaKoefU = 0 - KoefU;
			KoefV = 0;
			KoefU = 0;
			TTstat = 0;
	}
	if(Input.GetKeyDown(KeyCode.S)) 
	{
			deltaKoefV = 0 - KoefV;
			deltaKoefU = 0 - KoefU;
			KoefV = 0;
			KoefU = 0;
			TTstat = 0;
	}
	if(Input.GetKeyDown(KeyCode.I)) 
	{
			deltaKoefV = 0 - KoefV;
			deltaKoefU = 0 - KoefU;
			KoefV = 0;
			KoefU = 0;
			TTstat = 0;
	}
	if(Input.GetKeyDown(KeyCode.T)) 
	{
			deltaKoefV = 0 - KoefV;
			deltaKoefU = 0 - KoefU;
			KoefV = 0;
			KoefU = 0;
			TTstat = 0;
	}
}

// apsTT counts seconds into the ramp and TT is its share of BSvar, so 0.25 s in gives TT 0.5; once
// past BSvar, TT stays 1 and apsTT resets for the next ramp.
if(TTstat == 0) 
				{

					apsTT += Time.deltaTime;
					
					TT = apsTT/BSvar;
					
					if(apsTT > BSvar) 
					{
						TTstat = 1;
						TT = 1;
						apsTT = 0;
					
					}
				}
				
// Skipped when the last press did not change this axis; soffsetU then keeps its previous value,
// which the rotation below still uses.
if(deltaKoefU != 0)
				{
					// Ramping up or down: starts at the old speed, KoefU - delta, and reaches KoefU
					// when TT is 1; from 0 to 0.2122 it is 0.1061 halfway.
					BSPU  = KoefU - (deltaKoefU - (deltaKoefU*TT));
					soffsetU = Time.deltaTime * BSPU;
					pomakU += soffsetU;
				}
				
				
if(deltaKoefV != 0)
				{
					BSPV  = KoefV - (deltaKoefV - (deltaKoefV*TT));
					soffsetV = Time.deltaTime * BSPV;
					pomakV += soffsetV;
				}

				// Turns per-frame offsets into degrees: an soffsetU of 0.01 gives
				// -(0.04/25.1327)*360, about -0.57 degrees about world X, and an soffsetV of 0.01
				// gives (0.04/12.56)*360, about 1.15 degrees about world Z.
				transform.Rotate(-(soffsetU*4/25.1327f)*360, 0, (soffsetV*4/12.56f)*360, Space.World);
}
	
	
	
	public virtual void Main ()
	{
}
}
