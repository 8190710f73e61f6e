namespace AirpushSDK
{
	/// <summary>
	/// The ad types, named as the plug-in's callbacks name them.
	/// </summary>
	public static class AdsManagerUtil
	{
		public enum AdType
		{
			VAST2D,
			VAST360,
			Overlay
		}

		/// <summary>
		/// Type of the ad last received.
		/// </summary>
		public static AdType CurrentAdType;
	}
}
