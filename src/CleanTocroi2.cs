/*
 * Cleans one target by overlap. While the dragged object that carries this script stays on Target,
 * it plays a clip and calls FadeOut on the target's BubblesFaceManager. The step ends either when
 * FadeOut returns true or, through Update, once no active TocClean2 object remains after contact.
 * Done makes the character smile, plays the finish sound and returns the item to its start. One
 * second later NextGUI swaps GUI1 for GUI2 and shows the capture button.
 */
using System;
using UnityEngine;

public class CleanTocroi2 : MonoBehaviour
{
    public Collider2D Target;
    public SoundEffect SoundPlay;
    public EffDoneAction effManager;
    public Transform effTransform;
    public AudioClip audioeff;
    public CharControl charctr;
    public GameObject GUI1;
    public GameObject GUI2;
    public GameObject BTCapture;
    private bool Check;

    void Start()
    { }

    void Update() {
        if (Time.timeScale == 0) return;
        if (Check && GameObject.Find("TocClean2") == null)
        {
            Check = false;
            Done();
        }
        
    }
    void Done()
    {
        charctr.Smile();
        // Stops the cleaning clip on this object's AudioSource before the finish sound starts.
        audio.Stop();
        SoundPlay.PlayAudioFinishAction();
        GetComponent<DrapItem>().StopMove(true);
        GetComponent<DrapItem>().SetPosDefault_NotMoveEff();
        effManager.CreatEff(effTransform);
        Invoke("NextGUI", 1);
    }

    void NextGUI()
    {
        BTCapture.SetActive(true);
        GUI2.SetActive(true);
        Destroy(GUI1.gameObject);
    }

    void PlayAudio()
    {
        if (PlayerPrefs.GetInt("IsSound") == 0 && audioeff != null)
            if (!audio.isPlaying)
            {
                audio.clip = audioeff;
                audio.volume = 1;
                audio.loop = false;
                audio.Play();
            }
    }

    void OnTriggerStay2D(Collider2D other)
    {
        if (other.Equals(Target))
        {
            Check = true;
            PlayAudio();
            if (Target.GetComponent<BubblesFaceManager>().FadeOut()) {
                // With the collider off, no further stay events reach this target; Check is
                // cleared so Update does not finish the step again.
                Target.enabled = false;
                Check = false;
                Done();
            }
        }
    }
}
