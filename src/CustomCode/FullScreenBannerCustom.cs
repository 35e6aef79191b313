/*
 * Forwards lifecycle events raised by the CustomResourcesManager singleton to a Java class through
 * static calls, on Android only. Awake subscribes the handlers; the new-scene, pause and inactive
 * handlers first request an interstitial and then send their own named event, while resume only
 * sends its event. Each Java call creates and disposes a fresh bridge object and logs any
 * exception instead of rethrowing it. On other platforms only the log lines run.
 */
using UnityEngine;
using System;

namespace CustomCode {
public class FullScreenBannerCustom : MonoBehaviour {
	public bool DebugMode = false;
	
    private string msg = string.Empty;

    /// <summary>
    /// Needs CustomResourcesManager.Instance to exist when this component wakes.
    /// </summary>
    private void Awake() {
        CustomResourcesManager.Instance.NewSceneEvent += HandleNewSceneEvent;
        CustomResourcesManager.Instance.PauseEvent += HandlePauseEvent;
        CustomResourcesManager.Instance.ResumeEvent += HandleResumeEvent;
        CustomResourcesManager.Instance.ApplicationInactiveEvent += HandleApplicationInactiveEvent;
        CustomResourcesManager.Instance.OrientationChangeEvent += HandleOrientationChangeEvent;
    }

    private void HandleNewSceneEvent() {
        Debug.Log ("HandleNewSceneEvent");
        Debug.Log("Screen.orientation: " + Screen.orientation);
        // ShowInterstitial catches its own exceptions, so a failure there does not stop the
        // newSceneEvent call below.
        ShowInterstitial();
        try {
            if (Application.platform == RuntimePlatform.Android) {
                // The using block disposes the Java object right after its single static call.
                using (AndroidJavaObject bridge = new AndroidJavaObject("com.am.events.Event"))
                    bridge.CallStatic("newSceneEvent");
            }
        } catch (Exception e) {
            Debug.LogException(e);
        }
    }

    private void HandlePauseEvent() {
        Debug.Log ("HandlePauseEvent");
        ShowInterstitial();
        try {
            if (Application.platform == RuntimePlatform.Android) {
                using (AndroidJavaObject bridge = new AndroidJavaObject("com.am.events.Event"))
                    bridge.CallStatic("pauseSceneEvent");
            }
        } catch (Exception e) {
            Debug.LogException(e);
        }
    }

    /// <summary>
    /// Unlike the other handlers, resume does not request an interstitial.
    /// </summary>
    private void HandleResumeEvent() {
        Debug.Log ("HandleResumeEvent");
        try {
            if (Application.platform == RuntimePlatform.Android) {
                using (AndroidJavaObject bridge = new AndroidJavaObject("com.am.events.Event"))
                    bridge.CallStatic("resumeSceneEvent");
            }
        } catch (Exception e) {
            Debug.LogException(e);
        }
    }

    private void HandleApplicationInactiveEvent() {
        Debug.Log ("HandleApplicationInactiveEvent");
        ShowInterstitial();
        try {
            if (Application.platform == RuntimePlatform.Android) {
                using (AndroidJavaObject bridge = new AndroidJavaObject("com.am.events.Event"))
                    bridge.CallStatic("applicationInactiveEvent");
            }
        } catch (Exception e) {
            Debug.LogException(e);
        }
    }
	
	/// <summary>
	/// Public, so other scripts can request an interstitial directly.
	/// </summary>
	public void ShowInterstitial() {
        Debug.Log("showInterstitial");
        try {
            if (Application.platform == RuntimePlatform.Android) {
                using (AndroidJavaObject bridge = new AndroidJavaObject("com.am.events.Event"))
                    bridge.CallStatic("showInterstitial");
            }
        } catch (Exception e) {
            Debug.LogException(e);
        }
	}


	
	public void HandleOrientationChangeEvent() {
	}



    /// <summary>
    /// When DebugMode is on, the label spans the whole screen from its top-left corner.
    /// </summary>
    void OnGUI() {
        if (DebugMode) {
            GUI.Label(new Rect(0, 0, Screen.width, Screen.height), msg);
        }
    }
	
}
}
