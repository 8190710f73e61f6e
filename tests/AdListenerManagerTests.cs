using System;
using AirpushSDK;
using UnityEngine;
using Xunit;

// One class, so that the tests run one after another: each builds a scene of its own.
public class AdListenerManagerTests
{
	AdListenerManager m_Listener = Program.BuildScene ();

	CallAdManager Caller {
		get { return m_Listener.GetComponent<CallAdManager> (); }
	}

	[Fact]
	public void DemoFailsCachedAdThenShows360AdThatAClickCloses ()
	{
		bool started = false, destroyed = false;
		m_Listener.OnAdStarted += () => started = true;
		m_Listener.OnAdDestroyed += () => destroyed = true;
		Player.Step (0.1f);
		Assert.Null (GameObject.Find ("VideoPlayer360(Clone)"));
		Assert.StartsWith ("ON_ERROR:", m_Listener.m_MessageHandler.GetComponent<TextMesh> ().text);
		Assert.False (m_Listener.m_Loader.activeSelf);
		Assert.Equal (0, Application.loadedLevel);
		Application.loadedLevel = -1;

		Player.Step (2);
		GameObject ad = GameObject.Find ("VideoPlayer360(Clone)");
		Assert.Equal (m_Listener.m_Vast3DRef.position, ad.transform.position);
		Assert.True (ad.GetComponent<VideoPlaybackBehaviour> ().m_PlayFromURL);
		Assert.True (started);
		ad.SendMessage ("OnMouseDown");
		Assert.Null (GameObject.Find ("VideoPlayer360(Clone)"));
		Assert.True (destroyed);
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void Vast2DAdStandsAtItsAnchorUntilClicked ()
	{
		Caller.call_Vast2D ();
		GameObject ad = GameObject.Find ("VideoPlayer2D(Clone)");
		Assert.Equal (m_Listener.m_Vast2DRef.position, ad.transform.position);
		ad.SendMessage ("OnMouseDown");
		Assert.Null (GameObject.Find ("VideoPlayer2D(Clone)"));
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void OverlayClosesOnAClickOrAfterItsShowTime ()
	{
		// The demo's Start first, lest its cached-ad call show the overlay again.
		Player.Step (0);
		Caller.call_Overlay ();
		Assert.False (m_Listener.m_Overlay.activeSelf);
		GameObject overlay = GameObject.Find ("Overlay(Clone)");
		Assert.Equal (m_Listener.m_OverlayRef.transform.position, overlay.transform.position);
		overlay.SendMessage ("OnMouseDown");
		Assert.Null (GameObject.Find ("Overlay(Clone)"));

		Caller.call_Overlay ();
		Player.Step (m_Listener.m_Overlay.GetComponent<OverlayAdManager> ().m_ShowTime);
		Assert.Null (GameObject.Find ("Overlay(Clone)"));
	}

	[Fact]
	public void CachedAdIsShownAgain ()
	{
		Caller.call_Vast2D ();
		GameObject.Find ("VideoPlayer2D(Clone)").SendMessage ("OnMouseDown");
		Assert.True (m_Listener.AdCashed);
		Caller.call_ShowCachedAd ();
		Assert.NotNull (GameObject.Find ("VideoPlayer2D(Clone)"));
	}

	[Fact]
	public void EndcardIsNotClosedBeforeItsClickIsEnabled ()
	{
		m_Listener.gameObject.SendMessage ("onAdReceived", "VAST2D");
		GameObject.Find ("VideoPlayer2D(Clone)").SendMessage ("OnMouseDown");
		Assert.NotNull (GameObject.Find ("VideoPlayer2D(Clone)"));
		m_Listener.gameObject.SendMessage ("onEndcardLoaded", "VAST2D");
		GameObject.Find ("VideoPlayer2D(Clone)").SendMessage ("OnMouseDown");
		Assert.Null (GameObject.Find ("VideoPlayer2D(Clone)"));
	}

	[Fact]
	public void DisabledDemoLoadsNoSceneWhenAnAdEnds ()
	{
		GameObject.Find ("Demo").SetActive (false);
		Caller.call_Vast2D ();
		GameObject.Find ("VideoPlayer2D(Clone)").SendMessage ("OnMouseDown");
		Assert.Equal (-1, Application.loadedLevel);
	}

	[Fact]
	public void AdTypeNameMustMatchAnAdTypeMember ()
	{
		Assert.Throws<ArgumentException> (() => m_Listener.gameObject.SendMessage ("onAdReceived", "vast2d"));
	}
}
