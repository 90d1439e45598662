using UnityEngine;

//Script qui gère la destruction d'un élement tel qu'un mur au bout de 5 secondes
public class Destroy : MonoBehaviour
{
	//Utilisation de la fonction Destroy fourni par unity en prit en parametre du temps.
    void Start()
    {
        // Five seconds is enough for a wall moving at 5 units per second to travel about 25 units
        // and leave the screen.
        Destroy(this.gameObject, 5f);
    }
	//Appelle de la fonction update à chaque frame
    void Update()
    {

    }
}
