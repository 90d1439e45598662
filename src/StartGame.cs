using UnityEngine;
using UnityEngine.SceneManagement;

//Script servant à commencer le jeu en appuyant une touche sur le titre
public class StartGame : MonoBehaviour {

 
    void Start () {
    }
	
	//Appelle de la fonction update à chaque frame
	void Update () {

        // GetKeyDown reacts only on the frame the key is pressed, so holding the key does not
        // trigger it again.
        if (Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.JoystickButton0))
        {
            SceneManager.LoadScene("flappy bird");
        }
    }
}
