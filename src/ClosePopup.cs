/*
 * Close destroys the GameObject in parent, and all of its children with it.
 */
using UnityEngine;

public class ClosePopup : MonoBehaviour
{
    public GameObject parent;

    void Start()
    { }

    void Update() {
     
    }
    void Close()
    {
        Destroy(parent.gameObject);
    }
}
