/*
 * A click on this object's collider is ignored while time scale is zero. Otherwise it plays the
 * touch sound on the object named BG, if one exists, and spawns an active copy of Prefab here that
 * shows imgClone.
 */
using UnityEngine;

public class CreatClone : MonoBehaviour
{
    public GameObject Prefab;
    public Sprite imgClone;

    void Start()
    { }

    void Update()
    { }

    void OnMouseDown()
    {
        if (Time.timeScale == 0) return;
        if (GameObject.Find("BG") != null) GameObject.Find("BG").GetComponent<Sound>().PlaySoundTouch();
        Creat();
    }
    void Creat()
    {
    GameObject g=Instantiate(Prefab, new Vector3(transform.position.x, transform.position.y, Prefab.transform.position.z), Quaternion.identity) as GameObject;
        g.GetComponent<SpriteRenderer>().sprite = imgClone;
        g.SetActive(true);
    }
}
