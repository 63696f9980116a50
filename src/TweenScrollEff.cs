/*
 * On start, moves this object in a straight line to Target's world position over TimeSroll
 * seconds.
 */
using UnityEngine;
using Holoville.HOTween.Core;
using Holoville.HOTween.Core.Easing;
using Holoville.HOTween;

public class TweenScrollEff : MonoBehaviour {
   public Transform Target;
   public float TimeSroll;

	private void Start () {
		Scroll();
	}
	
	
	private void Update () {
	
	}
	
	public void Scroll(){
       // Target's position is read when Scroll is called, so later movement of Target is not
       // followed.
       TweenParms par = new TweenParms().Ease(EaseType.Linear).Prop("position",  Target.position);
       HOTween.To(transform, TimeSroll, par);
    }
}
