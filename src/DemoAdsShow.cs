using UnityEngine;
using AirpushSDK;

public class DemoAdsShow : MonoBehaviour
{

	public AdListenerManager m_AdListener;
	public CallAdManager m_adsManager;

	// Use this for initialization
	void Start ()
	{
		//call show cached ads.
		m_adsManager.call_ShowCachedAd ();
	}

	void OnEnable ()
	{
		// Pairing this with OnDisable stops a disabled demo from reacting to ad events.
		m_AdListener.OnAdDestroyed += LoadNextLevel;
		m_AdListener.OnAdStarted += AdStarted;
		m_AdListener.OnErrorOccurred += AdError;
	}

	void OnDisable ()
	{
		m_AdListener.OnAdDestroyed -= LoadNextLevel;
		m_AdListener.OnAdStarted -= AdStarted;
		m_AdListener.OnErrorOccurred -= AdError;
	}

	/// <summary>
	/// Both closing and failure return to scene index 0.
	/// </summary>
	void LoadNextLevel ()
	{
		//handle ad destroy scenario
		Application.LoadLevel (0);

	}

	void AdStarted ()
	{
		//when ad is started

	}

	void AdError ()
	{
		//ad failed, load the first scene.
		Application.LoadLevel (0);
	}
}
