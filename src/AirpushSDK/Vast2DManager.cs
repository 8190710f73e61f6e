using System;
using UnityEngine;

namespace AirpushSDK
{
	/// <summary>
	/// On the root of the 2D video player: a click on its endcard closes the ad.
	/// </summary>
	public class Vast2DManager : MonoBehaviour
	{
		/// <summary>
		/// Notifies that the video player is destroyed.
		/// </summary>
		public event Action OnVast2DDestoryed;

		//bool to check if the endcard can be clicked.
		private bool m_EndcardClickable;

		/// <summary>
		/// Enables or disables the endcard click.
		/// </summary>
		/// <param name="iEnable">I enable.</param>
		public void EnableEndcardClick (bool iEnable)
		{
			m_EndcardClickable = iEnable;
		}

		void OnMouseDown ()
		{
			if (m_EndcardClickable) {
				Destroy (gameObject);
			}
		}

		void OnDestroy ()
		{
			if (OnVast2DDestoryed != null) {
				OnVast2DDestoryed ();
			}
		}
	}
}
