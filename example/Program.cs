using UnityEngine;
using AirpushSDK;

/// <summary>
/// The start: does the engine's part for the demos, in place of a scene file.
/// </summary>
public class Program
{
	/// <summary>
	/// Builds the demo scene as the editor's scene file would, each object's fields set before it is activated.
	/// </summary>
	/// <returns>The scene's AdListenerManager.</returns>
	public static AdListenerManager BuildScene ()
	{
		Player.NewScene ();
		GameObject adsManager = Inactive ("AdsManager");
		AdListenerManager listener = adsManager.AddComponent<AdListenerManager> ();
		CallAdManager caller = adsManager.AddComponent<CallAdManager> ();
		listener.m_Vast2DRef = Anchor ("Vast2DRef", 0, 0, 5).transform;
		listener.m_Vast3DRef = Anchor ("Vast3DRef", 0, 1, 0).transform;
		listener.m_OverlayRef = Anchor ("OverlayRef", 0, -1, 3);
		listener.m_VideoPlayer2D = Inactive ("VideoPlayer2D");
		listener.m_VideoPlayer2D.AddComponent<Vast2DManager> ();
		listener.m_VideoPlayer2D.AddComponent<VideoPlaybackBehaviour> ();
		listener.m_VideoPlayer360 = Inactive ("VideoPlayer360");
		listener.m_VideoPlayer360.AddComponent<Vast3DManager> ();
		listener.m_VideoPlayer360.AddComponent<VideoPlaybackBehaviour> ();
		listener.m_Overlay = Inactive ("Overlay");
		listener.m_Overlay.AddComponent<OverlayAdManager> ();
		GameObject message = new GameObject ("ErrorMessage");
		message.AddComponent<TextMesh> ();
		listener.m_MessageHandler = message.AddComponent<ErrorMessageHandler> ();
		listener.m_Loader = new GameObject ("Loader");
		adsManager.SetActive (true);

		GameObject demo = Inactive ("Demo");
		demo.AddComponent<DemoAdsCall> ().m_adManager = caller;
		DemoAdsShow demoAdsShow = demo.AddComponent<DemoAdsShow> ();
		demoAdsShow.m_AdListener = listener;
		demoAdsShow.m_adsManager = caller;
		demo.SetActive (true);
		return listener;
	}

	static GameObject Inactive (string iName)
	{
		GameObject inactive = new GameObject (iName);
		inactive.SetActive (false);
		return inactive;
	}

	static GameObject Anchor (string iName, float iX, float iY, float iZ)
	{
		GameObject anchor = new GameObject (iName);
		anchor.transform.position = new Vector3 (iX, iY, iZ);
		return anchor;
	}

	/// <summary>
	/// Runs three seconds of frames, in which the demo asks for a 360 ad, then clicks its endcard.
	/// </summary>
	static void Main ()
	{
		BuildScene ();
		for (int i = 0; i < 30; i++) {
			Player.Step (0.1f);
		}
		GameObject.Find ("VideoPlayer360(Clone)").SendMessage ("OnMouseDown");
		Player.Step (0.1f);
	}
}
