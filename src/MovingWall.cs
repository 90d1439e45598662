using UnityEngine;
using UnityEngine.UI;
/*Script servant au mouvement du mur lors de sa création*/
public class MovingWall : MonoBehaviour
{
    public Rigidbody2D RbWall; //Permet d'utiliser la physique pour le mur
    public Vector2 Speed = new Vector2(-5f, 0); //Permet de lui donner une vitesse
    public float Range = -5f;
    /// <summary>
    /// Every wall is placed at x = 10 with a random height, then slides left at constant velocity.
    /// </summary>
    void Start()
    {
        int random = Random.Range(-3, -8); //Calcule pour crée des murs a des hauteurs differentes
        RbWall = GetComponent<Rigidbody2D>();//Recupère la physique du mur
        RbWall.velocity = Speed;//Applique la vitesse a l'élement
        // Setting the position after the velocity does not change the speed it has just been
        // given.
        RbWall.transform.position = new Vector2(10f, random);
    }
	//Appelle de la fonction update à chaque frame
    void Update()
    {

    }
}
