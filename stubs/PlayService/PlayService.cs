// Stand-in for the play-service sign-in plugin that sits beside JSUseExample: it signs nobody in,
// it only answers a connect request as the plugin does once the player is connected.
using UnityEngine;

public class PlayService : MonoBehaviour
{
	public void ConnectToPlaySertivce ()
	{
		gameObject.SendMessage("PlayerConnectd");
	}
}
