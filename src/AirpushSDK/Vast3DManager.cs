using System;

namespace AirpushSDK
{
	/// <summary>
	/// On the root of the 360 video player: the endcard behaves as the 2D player's.
	/// </summary>
	public class Vast3DManager : Vast2DManager
	{
		/// <summary>
		/// Notifies that the video player is destroyed.
		/// </summary>
		public event Action OnVast3DDestoryed {
			add { OnVast2DDestoryed += value; }
			remove { OnVast2DDestoryed -= value; }
		}
	}
}
