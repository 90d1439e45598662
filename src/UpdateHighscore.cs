using UnityEngine;
using UnityEngine.UI;

//Script mettant a jours le High Score
public class UpdateHighscore : MonoBehaviour
{
    public Text HighscoreText; //Récupère le texte highscore
    public int Highscore; //Garde en mémoire le high score
     public GameObject owl; //Oiseau
    public int TmpScore; //Score temporaire qui servira à comparaitre les scores
    public GameObject resultat;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    void Awake()
    {
    }
    
	//Execute la comparaison et lance la fonction qui met la variable en mémoire à jois dépendamment de l'issue du test
    public void UpdateScore()
    {
        TmpScore = owl.GetComponent<GenerateWall>().Score;
        if (TmpScore > Highscore)
        {
            // Si a Hight Score, met la valeur stocké à jours, et met a jours le texte sur l'ecran
            HighscoreText.text = "Meilleur score: " + TmpScore / 2;
            Highscore = TmpScore;
        }
		//Execute la fonction issue du script CopyScore
        resultat.GetComponent<CopyScore>().CScore();
    }
}
