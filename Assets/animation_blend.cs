using UnityEngine;

[System.Serializable]
public class animation_blend : MonoBehaviour
{
	/// <summary>
	/// Fade length and cooldown, in seconds; at 0.5, a press at 2.0 s blocks other keys until after
	/// 2.5 s.
	/// </summary>
	public float BSvar = 0.5f;
	
	private float Tok;
	
	
	
	public virtual void Update ()
	{
if(Input.GetKeyDown(KeyCode.Alpha0)) 
{
	if(Time.time > Tok) 
	{
		Tok = Time.time + BSvar;	
		animation.CrossFade("Santa_backwalk",BSvar);
	}
	
}

if(Input.GetKeyDown(KeyCode.Alpha9)) 
{
	if(Time.time > Tok) 
	{
		Tok = Time.time + BSvar;
		animation.CrossFade("Santa_use",BSvar);
	}
	
}

 if(Input.GetKeyDown(KeyCode.Alpha1)) 
{
	if(Time.time > Tok) 
	{
		Tok = Time.time + BSvar;
		animation.CrossFade("Santa_walk",BSvar);
	}
	
}
if(Input.GetKeyDown(KeyCode.Alpha2)) 
{
	if(Time.time > Tok) 
	{
		Tok = Time.time + BSvar;
		animation.CrossFade("Santa_Lsidewalk",BSvar);
	}
	
}
if(Input.GetKeyDown(KeyCode.Alpha3)) 
{
	if(Time.time > Tok) 
	{
		Tok = Time.time + BSvar;
		animation.CrossFade("Santa_Rsidewalk",BSvar);
	}
	
}
if(Input.GetKeyDown(KeyCode.Alpha4)) 
{
	if(Time.time > Tok) 
	{
		Tok = Time.time + BSvar;
		animation.CrossFade("Santa_sneak",BSvar);
	}
	
}
if(Input.GetKeyDown(KeyCode.Alpha5)) 
{
	if(Time.time > Tok) 
	{
		Tok = Time.time + BSvar;
		animation.CrossFade("Santa_run",BSvar);
	}
	
}
if(Input.GetKeyDown(KeyCode.Alpha6)) 
{
	if(Time.time > Tok) 
	{
		Tok = Time.time + BSvar;
		animation.CrossFade("Santa_jump",BSvar);
	}
	
}
if(Input.GetKeyDown(KeyCode.Alpha7)) 
{
	if(Time.time > Tok) 
	{
		Tok = Time.time + BSvar;
		animation.CrossFade("Santa_hoho",BSvar);
	}
	
}
if(Input.GetKeyDown(KeyCode.Alpha8)) 
{
	if(Time.time > Tok) 
	{
		Tok = Time.time + BSvar;
		animation.CrossFade("Santa_give",BSvar);
	}
	
}
if(Input.GetKeyDown(KeyCode.S)) 
{
	if(Time.time > Tok) 
	{
		Tok = Time.time + BSvar;
		animation.CrossFade("Santa_standstill",BSvar);
	}
	
}
if(Input.GetKeyDown(KeyCode.I)) 
{
	if(Time.time > Tok) 
	{
		Tok = Time.time + BSvar;
		animation.CrossFade("Santa_idle",BSvar);
	}
	
}
if(Input.GetKeyDown(KeyCode.T)) 
{
	if(Time.time > Tok) 
	{
		Tok = Time.time + BSvar;
		animation.CrossFade("Santa_Tpose",BSvar);
	}
	
}
}
	
	
	
	public virtual void Main ()
	{
}
}
