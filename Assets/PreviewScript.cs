/*
 * Each left mouse click swaps between the rain and snow objects, activating one and deactivating
 * the other; rainActive starts true, so the first click shows snow.
 */
using UnityEngine;

[System.Serializable]
public class PreviewScript : MonoBehaviour
{
	
	public GameObject rainPrefab;
	
	
	public GameObject snowPrefab;
	
	
	public bool rainActive = true;
	
	
	public bool snowActive;
	
	
	public virtual void Update ()
	{
if(Input.GetMouseButtonDown(0)) 
{
	if(rainActive) 
	{
		rainActive = false;
		rainPrefab.SetActive(false);
		snowActive = true;
		snowPrefab.SetActive(true);
	}
	
	else
	{
		snowActive = false;
		snowPrefab.SetActive(false);
		rainActive = true;
		rainPrefab.SetActive(true);
	}
	
}
}
	
	
	
	public virtual void Main ()
	{
}
}
