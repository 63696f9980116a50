/*
 * Before TweenScrollEff starts, picks its target and duration from the stored IsPlayGameNext
 * value. Awake runs before Start, so the scroll uses these values.
 */
using UnityEngine;
using Holoville.HOTween.Core;
using Holoville.HOTween.Core.Easing;
using Holoville.HOTween;

public class TweenSrollEff_LevelChoose : MonoBehaviour {
  public Transform[] Target;
   public float[] TimeMove;

	private void Awake () {
	   // The stored value is 1-based: a value of 3 selects Target[2] and TimeMove[2].
	   int indexTarget = PlayerPrefs.GetInt("IsPlayGameNext");
       GetComponent<TweenScrollEff>().Target = Target[indexTarget - 1];
       GetComponent<TweenScrollEff>().TimeSroll = TimeMove[indexTarget - 1];
    }
	
	private void Update () {
	
	}
}
