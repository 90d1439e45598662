using UnityEngine;

public class InitialSpawn : MonoBehaviour
{
    //Prefab
    public GameObject owl;
    public GameObject CurrentOwl;
    public GameObject RespawnPoint;
    /// <summary>
    /// The bird is created once, when the scene starts, and is not respawned later.
    /// </summary>
    void Start()
    {
        Spawn();
    }
	//Appelle de la fonction update à chaque frame
    void Update()
    {

    }
	//FOnction permettant de spawn l'oiseau en debut de partie
    void Spawn()
    {
        CurrentOwl = Instantiate(owl);
        // Parenting and then unparenting leaves the bird at its normal spawn position, with no
        // lasting link to RespawnPoint.
        CurrentOwl.transform.parent = RespawnPoint.transform;
        CurrentOwl.transform.parent = null;

    }
}
