/*
 * ShowMyGr shows gr_active and hides every object in gr_disactive.
 */
using UnityEngine;

public class ShowGUIElement : MonoBehaviour {

	public GameObject gr_active;
	public GameObject[] gr_disactive;
   
    
    public void ShowMyGr(){
       gr_active.SetActive(true);
       foreach(GameObject gr in gr_disactive){
         gr.SetActive(false);
       }
    }
}
