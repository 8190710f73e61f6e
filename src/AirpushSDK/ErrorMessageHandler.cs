using UnityEngine;

namespace AirpushSDK
{
	/// <summary>
	/// Shows a message to the player in the TextMesh of this object.
	/// </summary>
	public class ErrorMessageHandler : MonoBehaviour
	{
		/// <summary>
		/// Sets the text of the TextMesh.
		/// </summary>
		/// <param name="iMessage">I message.</param>
		public void SetErrorMessage (string iMessage)
		{
			GetComponent<TextMesh> ().text = iMessage;
		}
	}
}
