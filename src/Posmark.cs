/*
 * Serializable record that pairs a transform, a sprite and a level number.
 */
using UnityEngine;

[System.Serializable]
public class PosMark{

	public Transform _myTransform;
	public Sprite _mySprite;
	public int _myLevel;
	
}
