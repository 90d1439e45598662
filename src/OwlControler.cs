using UnityEngine;
using UnityEngine.UI;

//Script permettant de contrôler l'oiseau le seul script du personnage
public class OwlControler : MonoBehaviour
{
    public Rigidbody2D Rb; //Permet d'utiliser la physique du personnage
    
    public bool Dead; //Permet de savoir si le personnage est mort ou pas
    private Animator Anim; //Variable associer au animator permettant de lancer les animations
    private AudioSource Audio; //Variable associer à l'audiosurce servant a activer les sons
    
	public Vector2 Jump = new Vector2(0, 500);//Vecteur permettant au personnage de sauter
    public AudioClip FlapSound; //Importe le son de battement d'ailes
    public AudioClip DeathSound; //Importe le son de mort
    public AudioClip CoinSound; //Importe le son de point

    public GameObject Canvas; //Permets de recuperer le canvas
    public Quaternion InitialRotate; //Quaternion permettant de recuperer les rotations
    public GameObject[] Walls; //Array Contenant les murs
    public SpriteRenderer DeadScreen; //Information de l'écran de mort
    public Text Resultat; //Information du texte

    /// <summary>
    /// DeadScreen, Resultat and Canvas are assigned in the inspector and must be set before Start
    /// runs.
    /// </summary>
    void Start()
    {
		//Recupère les variables associé à leur component
        Rb = GetComponent<Rigidbody2D>();
        Anim = GetComponent<Animator>();
        Dead = false;
        Audio = GetComponent<AudioSource>();
        InitialRotate[3] = 1;
        DeadScreen.enabled = false;
        Resultat.enabled = false;
    }

  
    /// <summary>
    /// The bird's world position is converted to screen pixels each frame so the screen-edge check
    /// works at any resolution.
    /// </summary>
    void Update()
    {
		//Permet de trouver l'endroit de l'oiseau dans l'ecran
        Vector2 ScreenPosition = Camera.main.WorldToScreenPoint(transform.position);

        //Test permettant d'appliquer la physique adequate en cas de mort 

        if (!Dead)
        {
            if (Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.JoystickButton0))
            {
                // Clearing the velocity first makes every flap the same height, whether the bird
                // was rising or falling.
                Rb.velocity = new Vector2(0, 0);
                Rb.AddForce(Jump);
                Audio.PlayOneShot(FlapSound);
            }

            // Leaving the top or the bottom of the screen kills the bird just like hitting a wall.
            if (ScreenPosition.y > Screen.height || ScreenPosition.y < 0)
            {
                DestroyOwl();
            }
        }

        // This is checked separately from the living branch, so a death in this frame can be
        // followed by a reset only on a later key press.
        if (Dead)
        {
            if (Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.JoystickButton0))
            {
                Reset();
            }
        }
    }
	//Appelle de la fonction quant este verifie une collision avec un mur mettant en marche la fonction DestroyOwl
    void OnCollisionEnter2D(Collision2D other)
    {
        DestroyOwl();
    }
	//Eéxecute diverse fonction en cas de mort de l'oiseau du script UpdateHigscore, de l'animation, de la physique, les sons
    private void DestroyOwl()
    {
        Anim.SetBool("dead", true);
        Dead = true;

        Rb.AddTorque(5);
        Audio.PlayOneShot(DeathSound);

        // The high score is read from the raw Score before Reset sets it back to zero.
        Canvas.GetComponent<UpdateHighscore>().UpdateScore();
        DeadScreen.enabled = true;
        Resultat.enabled = true;
    }

	//Permets de réinstancier l'oiseau en cas de repartie
    void Reset()
    {
       
            gameObject.transform.position = new Vector2(-5f, 0);
            Rb.velocity = new Vector2(0, 0);
            Rb.angularVelocity = 0;
            gameObject.transform.rotation = InitialRotate;
            Dead = false;
            Anim.SetBool("dead", false);
            // The score is stored in GenerateWall on this same object, which is why GetComponent
            // is used here.
            GetComponent<GenerateWall>().Score = 0;
            Walls = GameObject.FindGameObjectsWithTag("Wall");
            //Si ecran de mort actif alors désactive
            DeadScreen.enabled = false;
            Resultat.enabled = false;
			//Suppresion des murs
            for (int i = 0; i < Walls.Length; i++)
            {
                Destroy(Walls[i]);
            }
        
    }
    //Verifie sur le collider rentre en contact avec un element portant le titre de "Wall"
	//augmente le score de 1 et joue le son
    void OnTriggerExit2D(Collider2D col)
    {
        // Walls passed after death do not add points.
        if (!Dead)
        {
            if (col.gameObject.tag == "Wall")
            {
                // Each exit from a trigger tagged Wall adds 1, and the display halves this total.
                GetComponent<GenerateWall>().Score++;
                Audio.PlayOneShot(CoinSound);
            }
        }

    }
}
