using System;
using System.Collections;
using UnityEngine;

namespace AirpushSDK
{
	/// <summary>
	/// On the overlay ad: a click closes it once enabled, as an endcard's does, and so does its show time running out.
	/// </summary>
	public class OverlayAdManager : Vast2DManager
	{
		/// <summary>
		/// Notifies that the overlay is destroyed.
		/// </summary>
		public event Action OnOverlayDestroyed {
			add { OnVast2DDestoryed += value; }
			remove { OnVast2DDestoryed -= value; }
		}

		/// <summary>
		/// Seconds the overlay is shown before it closes itself.
		/// </summary>
		public float m_ShowTime = 10;

		public void ShowOverlayAd ()
		{
			StartCoroutine ("CloseAfterShowTime");
		}

		IEnumerator CloseAfterShowTime ()
		{
			yield return new WaitForSeconds (m_ShowTime);
			Destroy (gameObject);
		}

		public void EnableOverlayAdClick (bool iEnable)
		{
			EnableEndcardClick (iEnable);
		}
	}
}
