using UnityEngine;
using UnityEngine.SceneManagement;
//Script servant à utiliser la touche echap pour revenir à l'écran titre
public class ReturnMenu : MonoBehaviour
{

    void Start()
    { 

    }
	
	//Appelle de la fonction update à chaque frame
    void Update()
    {
        // GetKey fires while the key is held, so the scene load may be requested on several
        // frames.
        if (Input.GetKey("escape"))
        {
			//Lance la scene de l'écran titre lorsque l'utilisateur appuie sur echap
            SceneManager.LoadScene("title screen");
        }
    }
}
