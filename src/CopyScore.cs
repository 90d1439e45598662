using UnityEngine;
using UnityEngine.UI;

public class CopyScore : MonoBehaviour {

    public Text Resultat; /*Texte du score prit dans unity*/
    public GameObject Owl; /*Oiseau Prit dans unity*/

    void Start()
    {
      
    }

    void Update()
    {

    }

	/*Permet d'afficher le Texte contenant le score à l'ecran*/
    public void CScore()
    {
        Resultat.text = string.Empty + (Owl.GetComponent<GenerateWall>().Score / 2);
    }
}
