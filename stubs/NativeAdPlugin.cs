// Stand-in for the ad network's native plug-in, an ad service that is not rebuilt: it serves no real ad,
// and answers each request by sending the listener object its callbacks by name, as UnitySendMessage does.
using UnityEngine;

public class NativeAdPlugin
{
	GameObject m_Listener;

	string m_CachedAdType;

	public NativeAdPlugin (GameObject iListener)
	{
		m_Listener = iListener;
	}

	public void LoadAd (string iAdType)
	{
		m_Listener.SendMessage ("onAdLoading", iAdType);
		m_CachedAdType = iAdType;
		m_Listener.SendMessage ("onAdCached", iAdType);
		ShowCachedAd ();
	}

	public void ShowCachedAd ()
	{
		if (m_CachedAdType == null) {
			m_Listener.SendMessage ("onError", "no ad is cached");
			return;
		}
		m_Listener.SendMessage ("onAdReceived", m_CachedAdType);
		m_Listener.SendMessage ("onAdLoaded", m_CachedAdType);
		m_Listener.SendMessage ("onEndcardLoaded", m_CachedAdType);
	}
}
