/*
 * Spawns enemies from random prefabs at random spawn points: a batch of amount_enemy in Start,
 * then one more in each Update that finds the static zombie_ups flag set. Update clears the flag
 * after each spawn.
 */
using UnityEngine;

public class Spawner2 : MonoBehaviour {

	//transform points
	public Transform[] spawn_points;

	//array prefabs
	public GameObject[] enemy_prefabs;

	//amount enemy
	public float amount_enemy;
	public int i;
	public static bool zombie_ups=false;

	void Start () {
		Spawn ();
			
	}

	void Update()
	{
		if (zombie_ups) 
		{

			GameObject random_enemy_prefab = enemy_prefabs [Random.Range (0, enemy_prefabs.Length)];
			Transform random_spawn_point = spawn_points [Random.Range (0, spawn_points.Length)];
			Instantiate (random_enemy_prefab, random_spawn_point.position, random_spawn_point.rotation);
			zombie_ups = false;
		}
	}

	//spawn enemy
	private void Spawn()
	{
		// amount_enemy is a float, so the loop runs ceil(amount_enemy) times when it is positive;
		// for example, 2.5 gives i = 0, 1, 2.
		for (i = 0; i < amount_enemy; i++)
		{
			GameObject random_enemy_prefab=enemy_prefabs[Random.Range(0,enemy_prefabs.Length)];
			Transform random_spawn_point = spawn_points [Random.Range (0, spawn_points.Length)];
			Instantiate (random_enemy_prefab, random_spawn_point.position, random_spawn_point.rotation);
		}
	}

//end script    
}
