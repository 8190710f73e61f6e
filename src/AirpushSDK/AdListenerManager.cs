using System;
using UnityEngine;



namespace AirpushSDK
{

	/// <summary>
	/// Each callback below takes the ad type as a string. That string must match an
	/// AdsManagerUtil.AdType member name.
	/// </summary>
	public class AdListenerManager: MonoBehaviour
	{
		/// <summary>
		/// Reference of Vast2d position for instantiating video player.
		/// </summary>
		public Transform m_Vast2DRef;

		/// <summary>
		/// To Instantiate the video player for Vast2d. 
		/// is instantiate in the above position defined.
		/// </summary>
		public GameObject m_VideoPlayer2D;

		/// <summary>
		/// Start of the event to notify that Ad is destroyed.
		/// </summary>
		public event Action OnAdDestroyed;

		public event Action OnErrorOccurred;

		public event Action OnAdStarted;

		/// <summary>
		/// Reference of Vast3d position for instantiating video player.
		/// </summary>
		public Transform m_Vast3DRef;

		/// <summary>
		/// To Instantiate the video player for Vast3d. 
		/// is instantiate in the above position defined.
		/// </summary>
		public GameObject m_VideoPlayer360;

		/// <summary>
		/// Overlay reference to instantiate overlay ad in the specified position.
		/// </summary>
		public GameObject m_OverlayRef;

		/// <summary>
		/// Overlay ad .
		/// specify the ovelay prefab to which it should be instantiated.
		/// </summary>
		public GameObject m_Overlay;

		//message handler to show any message
		public ErrorMessageHandler m_MessageHandler;

		/// <summary>
		/// Loader to display while the ad is loading.
		/// </summary>
		public GameObject m_Loader;

		/// <summary>
		/// vast2d manager class.
		/// </summary>
		private Vast2DManager m_Vast2DManager;

		/// <summary>
		/// vast3d manager class.
		/// </summary>
		private Vast3DManager m_Vast3DManager;

		/// <summary>
		/// Overlay manager class.
		/// </summary>
		private OverlayAdManager m_OverlayManager;

		/// <summary>
		/// video playback behaviour of the instantiated video player.
		/// </summary>
		private VideoPlaybackBehaviour videoPlayer;

		//bool to check if ad is cached.
		public bool AdCashed;

		/// <summary>
		/// OnEnable this instance.
		/// disabling the overlay ad as it will be in invisible state.
		/// and it will be enabled only when ad served callback is received for overlay .
		/// </summary>
		void OnEnable ()
		{
			// The overlay prefab starts inactive, and Instantiate copies that state. So each
			// overlay clone in onAdReceived must be activated explicitly.
			m_Overlay.SetActive (false);
		}

		/// <summary>
		/// callback - error message for load.
		/// </summary>
		/// <param name="iMessage">I message.</param>
		void onError (string iMessage)
		{
			Debug.Log ("ON_ERROR:" + iMessage);
			// Unlike m_Loader, m_MessageHandler has no null check, so it must be assigned.
			m_MessageHandler.SetErrorMessage ("ON_ERROR:" + iMessage);
			if (m_Loader != null) {
				m_Loader.SetActive (false);
			}
			// With no subscribers the event is null, so invoking it directly would throw.
			if (OnErrorOccurred != null) {
				OnErrorOccurred ();
			}
		}

		/// <summary>
		/// callback - while ad is loading.
		/// </summary>
		/// <param name="adtype">Adtype.</param>
		void onAdLoading (string adtype)
		{
		}

		/// <summary>
		/// callback - on ad is received.
		/// disable the loader as adloading resulted in success.
		/// </summary>
		/// <param name="adtype">Adtype.</param>
		void onAdReceived (string adtype)
		{
			if (m_Loader != null) {
				m_Loader.SetActive (false);
			}

			// Enum.Parse throws ArgumentException on an unmatched, case-sensitive name. The parsed
			// type is stored so that onAdLoaded can branch on it.
			AdsManagerUtil.CurrentAdType = (AdsManagerUtil.AdType)Enum.Parse (typeof(AdsManagerUtil.AdType), adtype);

			switch (AdsManagerUtil.CurrentAdType) {
			case AdsManagerUtil.AdType.VAST2D:
				GameObject tempVideoPlayer2D = Instantiate (m_VideoPlayer2D, m_Vast2DRef.position, m_Vast2DRef.rotation) as GameObject;

				// The VideoPlaybackBehaviour may sit on the root or any child. Vast2DManager must
				// be on the root object itself.
				videoPlayer = tempVideoPlayer2D.GetComponentInChildren<VideoPlaybackBehaviour> ();
				m_Vast2DManager = tempVideoPlayer2D.GetComponent<Vast2DManager> ();
				tempVideoPlayer2D.SetActive (true);
				videoPlayer.SetVideoURLState (true);
				//Registering OnDestroy callback for Vast2D
				m_Vast2DManager.OnVast2DDestoryed += HandleAdDestroy;
				break;

			case AdsManagerUtil.AdType.VAST360:
				// This is the same pattern as VAST2D, using the 360 prefab, its anchor and
				// Vast3DManager.
				GameObject tempVideoPlayer360 = Instantiate (m_VideoPlayer360, m_Vast3DRef.position, m_Vast3DRef.rotation) as GameObject;
				videoPlayer = tempVideoPlayer360.GetComponentInChildren<VideoPlaybackBehaviour> ();
				m_Vast3DManager = tempVideoPlayer360.GetComponent<Vast3DManager> ();
				tempVideoPlayer360.SetActive (true);
				videoPlayer.SetVideoURLState (true);
				//Registering OnDestroy callback for Vast3D
				m_Vast3DManager.OnVast3DDestoryed += HandleAdDestroy;
				break;
		
			case AdsManagerUtil.AdType.Overlay:
                // Each ad creates a new clone with its own manager, so HandleAdDestroy is added
                // once per clone.
                GameObject tempOverlayObj = Instantiate (m_Overlay, m_OverlayRef.transform.position, m_OverlayRef.transform.rotation) as GameObject;
                tempOverlayObj.SetActive (true);
                m_OverlayManager = tempOverlayObj.GetComponent <OverlayAdManager> ();
                m_OverlayManager.ShowOverlayAd ();
				//Registering OnDestroy callback for Overlay
				m_OverlayManager.OnOverlayDestroyed += HandleAdDestroy;
				break;
			}

			//Notifying that ad started successfully.
			if (OnAdStarted != null) {
				OnAdStarted ();
			}
		}
		/// <summary>
		/// callback - on ad is clicked.
		/// </summary>
		/// <param name="adtype">Adtype.</param>
		void onAdClicked (string adtype)
		{

		}
		/// <summary>
		/// callback - on ad closed for non-cached ad's.
		/// </summary>
		/// <param name="adtype">Adtype.</param>
		void onAdClosed (string adtype)
		{

		}

		/// <summary>
		/// callback - on ad cached success.
		/// </summary>
		/// <param name="adtype">Adtype.</param>
		void onAdCached (string adtype)
		{
			// This class never sets the flag back to false.
			AdCashed = true;
		}
        
		/// <summary>
		/// callback - on ad caching load success.
		/// responsible for enabling the overlay click after the overlay ad is loaded.
		/// </summary>
		/// <param name="adtype">Adtype.</param>
		void onAdLoaded (string adtype)
		{
			// This depends on CurrentAdType from the latest onAdReceived. For Overlay,
			// m_OverlayManager must already exist, so onAdReceived has to arrive first.
			switch (AdsManagerUtil.CurrentAdType) {
			case AdsManagerUtil.AdType.VAST2D:

			break;
		
			case AdsManagerUtil.AdType.VAST360:

			break;

			case AdsManagerUtil.AdType.Overlay:
                    m_OverlayManager.EnableOverlayAdClick (true);
			break;
			}

		}
		/// <summary>
		/// callback - on endcard loaded event is encountered in the console.
		/// responsible for enabling the endcard click after the endcard is loaded.
		/// </summary>
		/// <param name="adtype">Adtype.</param>
		void onEndcardLoaded (string adtype)
		{

			Debug.Log ("Endcardloaded");
			// The VAST managers used below exist only after an onAdReceived of the same type.
			AdsManagerUtil.CurrentAdType = (AdsManagerUtil.AdType)Enum.Parse (typeof(AdsManagerUtil.AdType), adtype);
			
			switch (AdsManagerUtil.CurrentAdType) {
			case AdsManagerUtil.AdType.VAST2D:
				//Enabling the endcard click.
				m_Vast2DManager.EnableEndcardClick (true);
				break;
			case AdsManagerUtil.AdType.VAST360:
				//Enabling the endcard click.
				m_Vast3DManager.EnableEndcardClick (true);
				break;
			case AdsManagerUtil.AdType.Overlay:
				break;
			}
		}

		/// <summary>
		/// Handles the ad destroy event.
		/// </summary>
		void HandleAdDestroy ()
		{
			//Notify that ad is destroyed.
			if (OnAdDestroyed != null) {
				OnAdDestroyed ();
			}
		}
	}

}
