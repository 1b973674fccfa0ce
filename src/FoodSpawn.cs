/*
 * Keeps one food object from the prefab in play, spawning another at a random spot whenever the
 * current one is gone.
 */
using UnityEngine;
using UnityEngine.UI;

public class FoodSpawn : MonoBehaviour {
    public GameObject foodCur;
    public Vector3 pos;
    [SerializeField] private GameObject foodPrefab;
    public float pole = 8.8f;

    private void Update()
    {
        // A destroyed GameObject tests as false, so this fires again once Eat destroys the food.
        if(!foodCur){
            AddFood();
        }
    }

    private void AddFood(){

        RandPos();

        foodCur = Instantiate(foodPrefab, pos, Quaternion.identity);
        
    }

    private void RandPos(){
    
        // x and z fall within ±pole (±8.8 by default); y stays at 0.5.
        pos = new(Random.Range(pole, -pole), 0.5f, Random.Range(pole, -pole));
    }
}
