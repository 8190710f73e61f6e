using UnityEngine;

namespace AirpushSDK
{
	/// <summary>
	/// Video player of a video ad. Drawing the video is the engine's.
	/// </summary>
	public class VideoPlaybackBehaviour : MonoBehaviour
	{
		public bool m_PlayFromURL;

		/// <summary>
		/// Sets whether the video is played from the ad's URL.
		/// </summary>
		/// <param name="iState">I state.</param>
		public void SetVideoURLState (bool iState)
		{
			m_PlayFromURL = iState;
		}
	}
}
