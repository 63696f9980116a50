/*
 * In Awake, optionally sets the renderer's sorting order and layer, and optionally schedules
 * self-destruction after timeLife seconds. CallDestroy schedules the same delayed destruction on
 * demand.
 */
using UnityEngine;

public class SortingLayer : MonoBehaviour {
    public bool IsSortLayer;
    public string layerName;
    public bool IsDestroy;
   	public int layer;
	public float timeLife;

	void Awake () {
	  if(IsSortLayer){
		renderer.sortingOrder = layer;		
	    // An empty layerName falls back to the "Particle" sorting layer.
	    if(layerName == string.Empty){
			renderer.sortingLayerName = "Particle";
		}
		else{
		  renderer.sortingLayerName = layerName;	
		}	
      }
	  
	  if(IsDestroy){
		Invoke("Kill",timeLife);	
	  }
	}
	
	/// <summary>
	/// Calling this when IsDestroy is already set queues a second Kill; the second Destroy call on
	/// the same object has no extra effect.
	/// </summary>
	public void CallDestroy(){	
	 Invoke("Kill",timeLife);		
	}
	
	void Kill(){
      Destroy(gameObject);
	}

	void Start () {
	}
	
	void Update () {
	}
	

}
