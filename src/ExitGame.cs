using UnityEngine;
/*Script servant a quitter le jeu*/
public class ExitGame : MonoBehaviour {

    void Start()
    {


    }

	//Appelle de la fonction update à chaque frame
    void Update()
    {

        // GetKey is true every frame the key is held, so Quit may be called several times.
        if (Input.GetKey("escape"))
        {
			/*Utilisation de la fonction fourni par unity permettant de quitter l'application*/
			Application.Quit();
        }
    }
}
