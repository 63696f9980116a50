using UnityEngine;

public class ResetDressup : MonoBehaviour {
    public ItemManager[] ItemManagersReset;
    public ItemCanh ItemCanhReset;
	// Use this for initialization
	void Start () {
	
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
   /// <summary>
   /// Every ItemManager and ItemCanhReset go back to their default sprite. ItemCanhReset must be
   /// set.
   /// </summary>
   void ResetAll()
    {
      foreach (ItemManager g in ItemManagersReset)
        {
            g.ChangeSpriteDefault();
        }
        ItemCanhReset.ChangeSpriteDefault();
    }
}
