using UnityEngine;
using System.Collections;

public class DemoAdsCall : MonoBehaviour
{
	public CallAdManager m_adManager;

	void Start(){
		StartCoroutine ("waitTime");
	}

	void Update ()
	{
	
	}

    IEnumerator waitTime ()
    {
        // Waits two seconds after Start before requesting the 360 video ad.
        yield return new WaitForSeconds (2);
		// call for vast3D or vast2D or overlay.
        m_adManager.call_Vast3D ();
    }
}
