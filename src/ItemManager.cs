using UnityEngine;

// A dress-up part: its SpriteRenderer shows one of items.
public class ItemManager : MonoBehaviour {
	public Sprite[] items;
	private int index = -1;
	private Sprite spriteDefault;

	void Awake () {
		spriteDefault = GetComponent<SpriteRenderer>().sprite;
	}

	public void ChangeItem(int i)
	{
		index = i;
		GetComponent<SpriteRenderer>().sprite = items[i];
	}

	// The next item, back to the first after the last.
	public void AutoChange()
	{
		ChangeItem((index + 1) % items.Length);
	}

	// Back to the sprite it had at Awake; the next AutoChange starts from the first item.
	public void ChangeSpriteDefault()
	{
		index = -1;
		GetComponent<SpriteRenderer>().sprite = spriteDefault;
	}
}
