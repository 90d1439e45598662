using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement ;
//Script qui gère les boutons "facebook" et "site web" du menu pause
public class Click : MonoBehaviour {
	/// <summary>
	/// Opens the link in the default browser; the game keeps running behind it.
	/// </summary>
	public void OnclickFB()
	{
		Debug.Log ("Facebook");
		Application.OpenURL ("https://www.facebook.com/example.page");
	}
	public void OnclickWeb()
	{
		Debug.Log ("Web");
		Application.OpenURL ("http://studio.example/");
	}
}
