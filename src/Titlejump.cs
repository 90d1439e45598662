using UnityEngine;

public class Titlejump : MonoBehaviour {

    public GameObject Owl;
	public Rigidbody2D Rb; //Permet de prendre la physique du script
    private AudioSource Audio;//Permet d'ultiliser l'audio du script

    public Vector2 Jump = new Vector2(0, 500); //Vecteur concernant la direction du saut
    public Vector2 Speed = new Vector2(5, 0); //Vecteur concernant la vitesse

    public AudioClip FlapSound; // Import du son
    // Use this for initialization
    void Start () {
		//Recupère la variable lié à la physique du personnage
        Rb = GetComponent<Rigidbody2D>();
        Rb.velocity = Speed; //Lui applique la vitesse necessaire
        Audio = GetComponent<AudioSource>();//Utilise la fonction audiosource pour jouer les sons
	}
	
	//Appelle de la fonction update à chaque frame
	void Update () {
		
	}
	//Cette fonction permet de réaliser le saut
    public void jump()
    {
        Rb.velocity = Speed;
        Rb.AddForce(Jump);

        Audio.PlayOneShot(FlapSound);
    }
	//Fonction changeant la position pour le prettage du titre
    public void ChangePosition()
    {
        transform.position = new Vector2(-10f, 0);
    }
}
