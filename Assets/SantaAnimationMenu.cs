/*
 * Draws an on-screen legend of the animation keys and three texture panels at the right edge, plus
 * a button at the bottom left that hides or shows them. The legend is laid out by moving Ypos down
 * one row per label, so Ypos is set back to 50 at the start of every OnGUI call; without that,
 * rows would drift further down on each call. The toggle button is drawn even while the legend is
 * hidden, so the legend can always be shown again.
 */
using UnityEngine;

[System.Serializable]
public class SantaAnimationMenu : MonoBehaviour
{
	private string textAreaString = "ANIMATIONS";
	
	private int Xpos = 30;
	
	private int Ypos = 50;
	
	private int Ypomak = 20;
	
	private int Xsirina = 130;
	
	private int Ysirina = 30;
	
	
	/// <summary>
	/// Nonzero means the legend and panels are drawn; the button flips it between 0 and 1 and sets
	/// GUIstat to the matching caption.
	/// </summary>
	private int GUIvisible = 1;
	
	private int bla;
	
	
	private string GUIstat = "Hide GUI";
	
	public Texture2D rotateTex;
	
	
	
	public Texture2D heightTex;
	
	
	public Texture2D zoomTex;
	
	
	
	public virtual void OnGUI ()
	{
// Make a background box
Ypos = 50;
if(GUIvisible > 0) 
{
GUI.Box(new Rect(18,25,150,300), textAreaString);
GUI.Label(new Rect(Xpos,Ypos,Xsirina,Ysirina), "0 - Backwalk");
// Each row below the first is drawn one step under Ypos, and Ypos then moves down to it.
GUI.Label(new Rect(Xpos,Ypos + Ypomak,Xsirina,Ysirina), "1 - Walk");
Ypos = Ypos + Ypomak;
GUI.Label(new Rect(Xpos,Ypos + Ypomak,Xsirina,Ysirina), "2 - Left sidewalk  ");
Ypos = Ypos + Ypomak;
GUI.Label(new Rect(Xpos,Ypos + Ypomak,Xsirina,Ysirina), "3 - Right sidewalk");
Ypos = Ypos + Ypomak;
GUI.Label(new Rect(Xpos,Ypos + Ypomak,Xsirina,Ysirina), "4 - Sneak ");
 Ypos = Ypos + Ypomak;
GUI.Label(new Rect(Xpos,Ypos + Ypomak,Xsirina,Ysirina), "5 - Run ");
Ypos = Ypos + Ypomak;
GUI.Label(new Rect(Xpos,Ypos + Ypomak,Xsirina,Ysirina), "6 - Jump ");
Ypos = Ypos + Ypomak;
GUI.Label(new Rect(Xpos,Ypos + Ypomak,Xsirina,Ysirina), "7 - Ho Ho Ho ");
Ypos = Ypos + Ypomak;
GUI.Label(new Rect(Xpos,Ypos + Ypomak,Xsirina,Ysirina), "8 - Give ");
Ypos = Ypos + Ypomak;
GUI.Label(new Rect(Xpos,Ypos + Ypomak,Xsirina,Ysirina), "9 - Use ");
Ypos = Ypos + Ypomak;
GUI.Label(new Rect(Xpos,Ypos + Ypomak,Xsirina,Ysirina), "I - Idle ");
Ypos = Ypos + Ypomak;
GUI.Label(new Rect(Xpos,Ypos + Ypomak,Xsirina,Ysirina), "S - Stand still ");
Ypos = Ypos + Ypomak;
// Last row starts at 50 + 12 * 20 = 290 and ends at 320, inside the 300-high box that starts at 25.
GUI.Label(new Rect(Xpos,Ypos + Ypomak,Xsirina,Ysirina), "T - T pose ");
// Texture panels are 100 pixels square, placed 120 pixels in from the right screen edge and 120
// pixels apart vertically.
GUI.Label(new Rect(Screen.width-120,20,100,100), rotateTex);
GUI.Label(new Rect(Screen.width-120,140,100,100), heightTex);
GUI.Label(new Rect(Screen.width-120,260,100,100), zoomTex);
}
if(GUI.Button(new Rect(20,Screen.height - 50,80,30),GUIstat)) 
{
	if(GUIvisible == 0) 
	{
		GUIvisible = 1;
		GUIstat = "Hide GUI";
	}
	
	else
	{
		GUIvisible = 0;
		GUIstat = "Show GUI";
	}
	
}
}
	
	
	
	public virtual void Main ()
	{
}
}
