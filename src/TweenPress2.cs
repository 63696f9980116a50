/*
 * Press feedback built on HOTween: a click shrinks the object to 0.8 scale over timeEff, grows it
 * back to 1 over another timeEff, then optionally sends MessageCallback to OJCallback. IsPress
 * makes presses during that animation do nothing.
 */
using UnityEngine;
using Holoville.HOTween;

public class TweenPress2 : MonoBehaviour {

	public bool EnableCallback;
	public GameObject OJCallback;
	public string MessageCallback;
	
	public float timeEff;
	bool IsPress;
	
	public bool DisableAnimator;
	
	void OnMouseUpAsButton()
	{
		Press();
	}
	
	void FinishTweenPress()
	{
		IsPress = false;
	}
	
	public void Press()
	{
		if(!IsPress)
		{
			
			if(DisableAnimator)
			{
				// The Animator is switched off and the transform reset so the animation does not
				// overwrite the tweened scale; nothing here turns it back on.
				GetComponent<Animator>().enabled = false;		
				transform.localScale = new Vector3(1,1,1);
				transform.localRotation = Quaternion.Euler(Vector3.zero);
			}
			
			
			IsPress = true;
			
			TweenParms parms = new TweenParms();
			parms.Prop("localScale", new Vector3(.8f, .8f,1));
			// With timeEff 0.1, the shrink ends at 0.1 s, the grow ends at 0.2 s, and then the
			// callback fires.
			HOTween.To(transform, timeEff, parms);
			
			Invoke("PressUp",timeEff);
		}

	}
	
	void PressUp()
	{
		TweenParms parms = new TweenParms();
		parms.Prop("localScale", new Vector3(1, 1,1));
		HOTween.To(transform, timeEff, parms);
		
		Invoke("CallBack",timeEff);
	}
	
	void CallBack()
	{
		// IsPress is cleared before the message is sent, so the receiver may call Press again
		// right away.
		FinishTweenPress();
		
		if(EnableCallback)
		{
			OJCallback.SendMessage(MessageCallback,SendMessageOptions.DontRequireReceiver);
		}
	}
}
