using UnityEngine;

[System.Serializable]
public class clouds : MonoBehaviour
{
	
	/// <summary>
	/// Scales the random yaw speed from Main.
	/// </summary>
	private float yRspeed = 1f;
	
	
	private float frik = 0.5f;
	
	
	private float xRspeed = 0.05f;
	
	
	private float xRot;
	
	
	private float yRot;
	
	
	
	private float rotRand1;
	
	
	
	private float rotRand2;
	
	
	
	private float xSin;
	
	
	
	// Unity calls no Main on a C# script, so the random speeds are set when the cloud wakes.
	public virtual void Awake ()
	{
Main();
}
	
	
	
	public virtual void Update ()
	{
// Subtracting the previous sine makes the pitch a per-frame step rather than an absolute angle, so
// the total tilt follows the sine and swings back and forth.
xRot  =  Mathf.Sin((Time.time  +  rotRand1)*  frik) * (xRspeed * rotRand2) - xSin;
xSin += xRot;



// Yaw is turned around world up, so frame rate does not change the spin speed.
transform.Rotate(0.0f,Time.deltaTime * yRot,0.0f,Space.World);

transform.Rotate(xRot,0,0,Space.Self);
}
	
	
	
	public virtual void Main ()
	{
// The int overload is used, so the phase offset is a whole number from 0 to 5.
rotRand1 = UnityEngine.Random.Range(0,6);
		
rotRand2 = UnityEngine.Random.Range(0.5f,2.0f);

yRot = UnityEngine.Random.Range(.8f, 3.0f)*yRspeed;
}
}
