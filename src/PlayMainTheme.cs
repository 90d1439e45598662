using UnityEngine;

//Script servant à jouer la musique 
public class PlayMainTheme : MonoBehaviour {

    public AudioSource MainTheme;
	/// <summary>
	/// The AudioSource must be on the same object, because the inspector value is replaced here.
	/// </summary>
	void Start () {
        MainTheme = GetComponent<AudioSource>();
        MainTheme.Play();
    }
	
	//Appelle de la fonction update à chaque frame
	void Update () {
		
	}
}
