using UnityEngine;

public class RandomeffCatmong : MonoBehaviour {
    public Sprite[] img;
	// Use this for initialization
	void Start () {
        // The integer Random.Range excludes its upper bound, giving indexes 0 to Length - 1. img
        // must not be empty.
        this.GetComponent<SpriteRenderer>().sprite = img[Random.Range(0, img.Length)];
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
