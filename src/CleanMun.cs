/*
 * Fades out objects named MunClean while the dragged item stays over them; the character looks sad
 * during the rub and smiles when it is done. Each overlapping physics step lowers alpha by 0.01.
 * The test uses the alpha read before that step, so starting from 1.0 the object is destroyed,
 * with a sound and an effect, on about the 71st step. Update finishes the step once no active
 * MunClean remains.
 */
using System;
using UnityEngine;

public class CleanMun : MonoBehaviour
{
    public DrapItem myDrap;
    public SoundEffect SoundPlay;
    public EffDoneAction effManager;
    public Transform effTransform;
    public AudioClip audioCleanDone;
    public GameObject effCleanDone;
    public ActiveToPlay NextItem;
    public CharControl Char;
    private bool Check;

    void Start()
    { }

    void Update() {
        if (Time.timeScale == 0) return;
        // Check is set only on contact, so the step cannot finish before some MunClean has been
        // touched.
        if (Check && GameObject.Find("MunClean") == null)
        {
            Check = false;
            Char.Smile();
            myDrap.StopMove(true);
            myDrap.SetPosDefault_NotMoveEff();
            SoundPlay.PlayAudioFinishAction();
            effManager.CreatEff(effTransform);
            NextItem.Active();
        }
    }

    void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject.name == "MunClean")
        {
            Char.Sad();
            Check = true;
            Color c = other.gameObject.GetComponent<SpriteRenderer>().color;
            other.gameObject.GetComponent<SpriteRenderer>().color = new Color(c.r, c.g, c.b, c.a - 0.01f);
            if (c.a <= 0.3f)
            {
                PlayAudioCleanDone();
                Instantiate(effCleanDone, other.transform.position, Quaternion.identity);
                Destroy(other.gameObject);
            }
        }
    }
    void PlayAudioCleanDone()
    {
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
