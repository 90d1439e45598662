using UnityEngine;
using UnityEngine.UI;

//Script servant à régler la génération du mur
public class GenerateWall : MonoBehaviour
{
    public GameObject Wall; //Variable du mur
    public Text ScoreText; //Variable du texte du score

    public int Score = 1; //Int servant a garder le score

    void Start()
    {
		//Fonction InvokeRepeating fournit par unity, l'arguement3 permet de choisir le temps en seconde pour la régeneration d'un mur
        InvokeRepeating("CreateWall", 1.5f, 1.5f);
    }
	//Fonction permettant de créer un prefab donné par unity
    void CreateWall()
    {
        Instantiate(Wall);
    }
	//Appelle de la fonction update à chaque frame
    void Update()
    {

        // Score counts trigger exits, and the display uses integer division, so a raw score of 5
        // shows as 2.
        ScoreText.text = "Score: " + (Score / 2);
    }
}
