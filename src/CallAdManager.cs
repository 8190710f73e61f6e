using UnityEngine;
using AirpushSDK;

/// <summary>
/// Asks the native ad plug-in for ads. It sits on the object of the AdListenerManager,
/// which receives the plug-in's callbacks.
/// </summary>
public class CallAdManager : MonoBehaviour
{
	/// <summary>
	/// The native ad plug-in, made for this object.
	/// </summary>
	private NativeAdPlugin m_Plugin;

	void OnEnable ()
	{
		m_Plugin = new NativeAdPlugin (gameObject);
	}

	public void call_Vast2D ()
	{
		m_Plugin.LoadAd (AdsManagerUtil.AdType.VAST2D.ToString ());
	}

	public void call_Vast3D ()
	{
		m_Plugin.LoadAd (AdsManagerUtil.AdType.VAST360.ToString ());
	}

	public void call_Overlay ()
	{
		m_Plugin.LoadAd (AdsManagerUtil.AdType.Overlay.ToString ());
	}

	/// <summary>
	/// Shows the ad that the plug-in cached.
	/// </summary>
	public void call_ShowCachedAd ()
	{
		m_Plugin.ShowCachedAd ();
	}
}
