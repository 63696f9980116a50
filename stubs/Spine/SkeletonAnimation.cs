// Stand-in for Spine's SkeletonAnimation: the character's skeleton animation, with no skeleton to draw here.
using UnityEngine;

public class SkeletonAnimation : MonoBehaviour
{
	public string AnimationName;
	public bool loop;

	// Restarts the skeleton on AnimationName; there is nothing drawn here, so the fields are all there is.
	public void Reset()
	{
	}
}
