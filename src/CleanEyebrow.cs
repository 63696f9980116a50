/*
 * Handles a brush-off step on objects named EyebrowClean. On contact it plays an animation and a
 * sound, lets the object fall under gravity and passes it to CustomKill. CustomKill renames the
 * object with a _kill suffix, so the GameObject.Find in Update stops matching it at once. The step
 * finishes on the next unpaused frame in which no active EyebrowClean object is left.
 */
using System;
using UnityEngine;

public class CleanEyebrow : MonoBehaviour
{
    public DrapItem myDrap;
    public SoundEffect SoundPlay;
    public EffDoneAction effManager;
    public Transform effTransform;
    public AudioClip audioCleanDone;
    public ActiveToPlay NextItem;
    public CharControl Char;
    private bool Check;

    void Start()
    {
    }

    void Update() {
        if (Time.timeScale == 0) return;
        if (Check && GameObject.Find("EyebrowClean") == null)
        {
            Char.Smile();
            Check = false;
            myDrap.StopMove(true);
            myDrap.SetPosDefault_NotMoveEff();
            SoundPlay.PlayAudioFinishAction();
            effManager.CreatEff(effTransform);
            NextItem.Active();
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.name == "EyebrowClean")
        {
            // This object's own collider stays off until RestoreAni re-enables it one second
            // later, so a single contact cannot start a second pass.
            GetComponent<Collider2D>().enabled = false;
            myDrap.GetComponent<Animator>().enabled = true;
            myDrap.GetComponent<Animator>().SetInteger("state", 1);
            PlayAudioCleanDone();
            Check = true;
            other.GetComponent<Collider2D>().enabled = false;
            other.GetComponent<Rigidbody2D>().gravityScale = 1;
            other.GetComponent<CustomKill>().Call_destroy();
            Invoke("RestoreAni", 1);
        }
    }
    void RestoreAni()
    {
        myDrap.GetComponent<Animator>().enabled = false;
        myDrap.GetComponent<Animator>().SetInteger("state", 0);
        GetComponent<Collider2D>().enabled = true;
    }
    void PlayAudioCleanDone()
    {
        // Plays only when the IsSound preference is 0, which GetInt also returns when the key is
        // missing, and never cuts off a clip already playing on this object's AudioSource.
        if (PlayerPrefs.GetInt("IsSound") == 0 && audioCleanDone != null)
            if (!audio.isPlaying)
            {
                audio.clip = audioCleanDone;
                audio.volume = 1;
                audio.loop = false;
                audio.Play();
            }
    }
}
