using UnityEngine;

/*Script servant a faire rebondir l'oiseau sur la map*/
public class Owltitlescreen : MonoBehaviour {

	//objet pour le script lié à l'élement
    public GameObject owl;
    

    // Use this for initialization
    void Start () {
    }
	
	//Appelle de la fonction update à chaque frame
	void Update () {
		
	}
    /// <summary>
    /// The trigger makes the title bird flap whenever it falls into it, so it keeps bouncing
    /// without any input.
    /// </summary>
    void OnTriggerEnter2D(Collider2D col)
    {
		//Test permettant de savoir si l'oiseau rentre en contact avec le collider
		//Si c'est le cas il execute la fonction du script Titlejump
        if (col.gameObject.tag == "Owl")
        {
            owl.GetComponent<Titlejump>().jump();
        }

    }
}
