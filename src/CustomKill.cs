/*
 * Call_destroy adds _kill to the object's name, so name lookups stop matching it at once, then
 * destroys the object after timeDestroy seconds.
 */
using UnityEngine;

public class CustomKill : MonoBehaviour
{
    public float timeDestroy;

    void Start()
    { }

    void Update()
    { }

    public void Call_destroy()
    {
        gameObject.name = gameObject.name + "_kill";
        Invoke("kill", timeDestroy);
    }

    void kill()
    {
        Destroy(gameObject);
    }
}
