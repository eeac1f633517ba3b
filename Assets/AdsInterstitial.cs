/*
 * Shows one randomly picked image ad as an overlay with a close button, both placed by screen
 * percentages. Start turns those percentages into pixel rects, ShowAds picks the ad that OnGUI
 * draws and input tests against, a press on the ad opens its url and a press on the close box
 * hides the overlay.
 */
using UnityEngine;

public class AdsInterstitial : MonoBehaviour {

	public bool StartAwake;
	public AdsClass[] ads;
	public Texture buttonExit;
	public ExitClass buttonExitRect;
	public bool updateRect;

	private Rect[] rects;
	private Rect exitRect;
	private bool isShowAds;
	
	/// <summary>
	/// Index into ads and rects alike, since rects[i] is built from ads[i].
	/// </summary>
	private int selectAds;
	
	void Start () {
		rects = new Rect[ads.Length];
		for (int i = 0; i < rects.Length; i++) {
			rects[i] = OnCreateRect(ads[i].x, ads[i].y, ads[i].width, ads[i].height);
		}
		exitRect = OnCreateRect(buttonExitRect.x, buttonExitRect.y, buttonExitRect.width, buttonExitRect.height);
		if (StartAwake) {
			ShowAds();
		}
	}
	
	void Update () {
		// A tap also comes as a left click, so a frame with touches goes through InputTouch alone.
		if (isShowAds)
		if (Input.touchCount > 0) InputTouch ();
		else InputMouse ();
	}

	void InputMouse () {
		if (Input.GetMouseButtonDown(0))
		{
			// Input.mousePosition counts y from the bottom but GUI rects from the top, so on a
			// 1080-high screen a click at y 1000 tests GUI y 80.
			if (rects[selectAds].Contains(new Vector3(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 0)))
			{
				OnOpenURL();
			}
			if (exitRect.Contains(new Vector3(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 0)))
			{
				HideAds();
			}
		}
		// Rects are rebuilt only here, so with updateRect set they track screen size just while
		// the overlay shows under mouse input.
		if (updateRect) {
			rects = new Rect[ads.Length];
			for (int i = 0; i < rects.Length; i++) {
				rects[i] = OnCreateRect(ads[i].x, ads[i].y, ads[i].width, ads[i].height);
			}
			exitRect = OnCreateRect(buttonExitRect.x, buttonExitRect.y, buttonExitRect.width, buttonExitRect.height);
		}
	}

	void InputTouch () {
		foreach (Touch touch in Input.touches)
		{
			if (touch.phase == TouchPhase.Began)
			{
				Vector2 guiPosition = new Vector2(touch.position.x, Screen.height - touch.position.y);
				if (rects[selectAds].Contains(guiPosition))
				{
					OnOpenURL();
				}
				if (exitRect.Contains(guiPosition))
				{
					HideAds();
				}
			}
		}
	}

	public void ShowAds () {
		// The int overload excludes its upper bound, giving 0 to ads.Length - 1.
		selectAds = UnityEngine.Random.Range(0, ads.Length);
		isShowAds = true;
	}

	public void HideAds () {
		isShowAds = false;
	}

	void OnOpenURL () {
		Application.OpenURL(ads[selectAds].url);
		HideAds();
	}

	void OnGUI () {
		if (isShowAds)
		{
			GUI.DrawTexture(rects[selectAds], ads[selectAds].picture);
			GUI.DrawTexture(exitRect, buttonExit);
		}
	}

	Rect OnCreateRect (int x, int y, int width, int height) {
		// x 25 on a 1920-wide screen gives 480 pixels.
		float xScreen = Screen.width * x / 100f;
		float yScreen = Screen.height * y / 100f;
		float wScreen = Screen.width * width / 100f;
		float hScreen = Screen.height * height / 100f;
		
		return new Rect(xScreen, yScreen, wScreen, hScreen);
	}

	[System.Serializable]
	public class ExitClass {
		[Range(0, 100)] public int x;
		[Range(0, 100)] public int y;
		[Range(0, 100)] public int width;
		[Range(0, 100)] public int height;
	}

	[System.Serializable]
	public class AdsClass {
		public string name;
		public string url;
		public Texture picture;

		[Range(0, 100)] public int x;
		[Range(0, 100)] public int y;
		[Range(0, 100)] public int width;
		[Range(0, 100)] public int height;
	}
}
