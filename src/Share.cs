/*
 * Sends a plain-text share intent through the current Unity activity on Android. The intent is
 * built with the ACTION_SEND action, the text/plain type, and the subject and body fields as the
 * EXTRA_SUBJECT and EXTRA_TEXT extras.
 */
using UnityEngine;

public class Share : MonoBehaviour {
  private string subject = "New York Super Hero City Flying Battle Free Games";
  private string body = "https://play.google.com/store/apps/details?id=com.example.app ";
 


public void shareText()
  {



        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
        // setAction, setType and putExtra each return the intent, which is why they are called as
        // Call<AndroidJavaObject>. Those return values are discarded because intentObject already
        // holds the changes.
        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
        intentObject.Call<AndroidJavaObject>("setType", "text/plain");
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);
        // The activity used to launch the intent is read from UnityPlayer's static currentActivity
        // field.
        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
        currentActivity.Call("startActivity", intentObject);



    }

}
