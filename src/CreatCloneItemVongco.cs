/*
 * Creat places one active copy of Prefab at this object's x and y with z set to 0, gives it
 * imgClone and myIndex, then destroys Prefab. Once that destroy takes effect, later calls skip.
 * One second later FinishGui removes CurrentGui, shows NextGUI and tweens DecorGui back, each only
 * if it is assigned.
 */
using UnityEngine;

public class CreatCloneItemVongco : MonoBehaviour
{
    public GameObject Prefab;
    public Sprite imgClone;
    public int myIndex;
    public GameObject NextGUI;
    public GameObject CurrentGui;
    public GameObject DecorGui;

    void Start()
    { }

    void Update()
    { }

    void Creat()
    {
        if (Prefab != null)
        {
            GameObject g = Instantiate(Prefab, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity) as GameObject;
            g.GetComponent<SpriteRenderer>().sprite = imgClone;
            g.GetComponent<ItemVongcoClone>().index = myIndex;
            g.SetActive(true);
            Destroy(Prefab.gameObject);
            Invoke("FinishGui", 1);
        }
    }
    void FinishGui()
    {
        if (CurrentGui != null) Destroy(CurrentGui);
        if (NextGUI != null) NextGUI.SetActive(true);
        if (DecorGui != null) DecorGui.GetComponent<TweenManager>().MoveBackPositionDefault(true);
    }
}
