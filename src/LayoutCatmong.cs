using UnityEngine;

public class LayoutCatmong : MonoBehaviour {
    public GameObject myGui;
    public ActiveToPlay NextItem;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//tween
    public void Done()
    {
        // Done slides the GUI out and sets the animator state to 1. Next shows the GUI again and
        // activates NextItem.
        myGui.GetComponent<TweenManager>().MoveToNewPosition(false);
        GetComponent<Animator>().SetInteger("state", 1);
    }

    //active
    public void Next()
    {
        myGui.SetActive(true);
        NextItem.Active();
    }

}
