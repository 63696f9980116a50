/*
 * Makes an object act as a pressable button with a scale pulse. With PressInUI off, a normal click
 * release calls Press. With PressInUI on, the press counts only if the touch began inside the
 * optional X and Y bounds and moved at most 0.4 world units before release. Press pulses the scale
 * with HOTween and, when finished, sends MessageCallback to OJCallback. IsPress blocks another
 * press until that callback runs.
 */
using UnityEngine;
using Holoville.HOTween;



[RequireComponent(typeof(AudioSource))]
public class TweenPress : MonoBehaviour {
  public bool PressInUI;
  public bool EnableCallback;
  public bool DisableCollider;
  public bool DisableAnimator;
  public ScaleType scaleType;
  public GameObject OJCallback;
  public string MessageCallback;
  public float timeEff;
  /// <summary>
  /// Set by Press and cleared by CallBack, so presses during a running pulse are ignored.
  /// </summary>
  private bool IsPress;
  public bool PlaySoundClick;
  public AudioClip audioclick;
  public GameObject myHelp;
  /// <summary>
  /// Bounds for where a PressInUI touch may start; they are read only when CheckTouchByX or
  /// CheckTouchByY is set.
  /// </summary>
  public Transform Min_x, Max_x, Min_Y, Max_Y;
  public bool CheckTouchByX, CheckTouchByY;
  /// <summary>
  /// Touch start and end in world space, used to tell a tap from a drag.
  /// </summary>
  private Vector3 BeginTouch, EndTouch;
	
	private void Start () {

	}
	
	private void OnMouseUpAsButton () {
		if (Time.timeScale == 0) {
			return;
		}
		if (!GetComponent<TweenPress> ().enabled) {
			return;
		}
		// Turning the animator off and resetting the scale keeps an idle animation from fighting
		// the press tween.
		if (DisableAnimator) {
			GetComponent<Animator> ().enabled = false;
			transform.localScale = new Vector3 (1, 1, 1);
		}
		if (!PressInUI) {
			Press ();
		}
	}
	
	private void OnMouseDown () {
		if (Time.timeScale == 0) {
			return;
		}
		if (DisableAnimator) {
			GetComponent<Animator> ().enabled = false;
			transform.rotation = Quaternion.Euler (Vector3.zero);
			transform.localScale = new Vector3 (1, 1, 1);		
		}
		if (PressInUI) {
			// The start point is recorded only in PressInUI mode, because only OnMouseUp uses it.
			BeginTouch = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		}
	}
	
	
	private void OnMouseUp () {
		if (Time.timeScale == 0) {
			return;
		}
		if (!GetComponent<TweenPress> ().enabled) {
			return;
		}
		if (PressInUI) {
			if (CheckTouchByX) {
				// A touch that began outside [Min_x.x, Max_x.x] or [Min_Y.y, Max_Y.y] does not
				// count as a press, for example a touch on a part of the button scrolled out of
				// view.
				if (BeginTouch.x < Min_x.position.x) {
					return;
				}
				if (BeginTouch.x > Max_x.position.x) {
					return;
				}
			}
			if (CheckTouchByY) {
				if (BeginTouch.y < Min_Y.position.y) {
					return;
				}
				if (BeginTouch.y > Max_Y.position.y) {
					return;
				}	
				
			}
			EndTouch = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			// The distance is in world units. For example, a touch from (1, 2) to (1.3, 2.2) gives
			// sqrt(0.09 + 0.04) ≈ 0.36, which is within 0.4 and counts as a tap; a longer movement
			// is treated as a drag.
			float topos = Vector3.Distance (BeginTouch, EndTouch);
			if (Mathf.Abs (topos) <= 0.4f) {
				Press ();
			}
		}
	}
	
	private void FinishTweenPress () {
		IsPress = false;
	}
	
	
	
	 public void PlayAudio () {
		if (PlayerPrefs.GetInt ("IsSound") == 0 && audioclick != null) {
			if (!audio.isPlaying) {
				audio.clip = audioclick;
				audio.volume = 1.0f;
				audio.loop = false;
				audio.Play ();
			}
		}	
	}
	
	public void Press () {
		// The collider is disabled even when a pulse is already running, so the object stops
		// taking clicks from that point on.
		if (DisableCollider) {
			collider2D.enabled = false;
		}
		if (!IsPress) {
			//sound touch
			 if (PlaySoundClick) {
				PlayAudio ();
			}
			IsPress = true;
			if (myHelp != null) {
				myHelp.SetActive (false);
			}
			// ScaleIn_Out shrinks to 0.8 and then PressUp restores 1. SCaleOut grows to 1.1 and
			// stays there. Each takes timeEff for each half, about 2 × timeEff before CallBack.
			if (scaleType == ScaleType.ScaleIn_Out) {
				HOTween.To(transform, timeEff, new TweenParms().Prop("localScale", new Vector3(0.8f, 0.8f,1))).ApplyCallback(CallbackType.OnComplete, PressUp);
			} else if (scaleType == ScaleType.SCaleOut) {
				HOTween.To(transform, timeEff, new TweenParms().Prop("localScale", new Vector3(1.1f, 1.1f,1))).ApplyCallback(CallbackType.OnComplete, PressUp);
			}
		}
	}
	
	
	void PressUp () {
		if (scaleType == ScaleType.ScaleIn_Out) {		
			HOTween.To(transform, timeEff, new TweenParms().Prop("localScale", new Vector3(1, 1,1))).ApplyCallback(CallbackType.OnComplete, CallBack);
		} else if (scaleType == ScaleType.SCaleOut) {
			// For SCaleOut, PressUp only waits timeEff before calling back; it does not restore
			// the scale.
			Invoke ("CallBack", timeEff);	
		}
	}
	
	void CallBack () {
		FinishTweenPress ();
		if (EnableCallback) {
			// DontRequireReceiver makes an unhandled message name a silent no-op.
			OJCallback.SendMessage (MessageCallback, SendMessageOptions.DontRequireReceiver);
		}
		
	}
	
	public enum ScaleType {
		ScaleIn_Out = 0,
		SCaleOut = 1,
	}
}
