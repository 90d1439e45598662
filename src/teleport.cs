using UnityEngine;

public class teleport : MonoBehaviour {
    public GameObject owl;
	void Start () {
		
	}
	
	//Appelle de la fonction update à chaque frame
	void Update () {
		
	}
    //Si l'oiseau reste en colision avec le trigger, execute la fonction ChangePosition du 
    //script TitleJump pour revenir à la position initialle
    void OnTriggerStay2D(Collider2D col)
    {
        if (col.gameObject.tag == "Owl")
        {
            owl.GetComponent<Titlejump>().ChangePosition();
        }

    }
}
