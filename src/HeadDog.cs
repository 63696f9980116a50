using UnityEngine;

// Marks the dog's head; DogEat turns it off while the dog eats and on again after.
public class HeadDog : MonoBehaviour {
}
