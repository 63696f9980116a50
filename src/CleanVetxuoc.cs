/*
 * Uses the same fade-to-clear pattern for the object named TargetMongtay_xuoc, working on the
 * dragged item in myDrap. Each overlapping physics step plays a clip and removes 0.013 alpha; at
 * 0.3 or below the mark is replaced by effClone. Once no active mark remains after contact, Update
 * plays an effect, stops and resets the drag and spawns a fairy. On a one-second chain the fairy
 * speaks, and then Next swaps CurrGr for NextGr.
 */
using UnityEngine;

public class CleanVetxuoc : MonoBehaviour
{
    public DrapItem myDrap;
    public SoundEffect SoundPlay;
    public EffDoneAction effManager;
    public Transform effTransform;
    public GameObject effClone;
    public AudioClip audioClean;
    public GameObject CurrGr;
    public GameObject NextGr;
    public GameObject FairyClone;
    private GameObject g;
    private bool Check;

    void Start()
    { }

    void Update() {
        if (Time.timeScale == 0) return;
        if (Check && GameObject.Find("TargetMongtay_xuoc") == null)
        {
            Check = false;
            effManager.CreatEff(effTransform);
            myDrap.GetComponent<DrapItem>().StopMove(true);
            myDrap.GetComponent<DrapItem>().SetPosDefault_NotMoveEff();
            CreatFairyClone();
        }
        
    }
    void CreatFairyClone()
    {
        g = Instantiate(FairyClone, FairyClone.transform.position, Quaternion.identity) as GameObject;
        g.SetActive(true);
        Invoke("FairySpeak", 1);
    }
    void FairySpeak()
    {
        SoundPlay.PlayAudioFinishAction();
        Invoke("Next", 1);
    }
    void Next()
    {
        if (g != null) g.GetComponent<TweenManager>().MoveBackPositionDefault(true);
        NextGr.SetActive(true);
        // NextGr is shown before CurrGr and everything under it is destroyed.
        Destroy(CurrGr.gameObject);
    }

    void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject.name == "TargetMongtay_xuoc")
        {
            Check = true;
            PlayAudioClean();
            Color c = other.GetComponent<SpriteRenderer>().color;
            other.GetComponent<SpriteRenderer>().color = new Color(c.r, c.g, c.b, c.a - 0.013f);
            // Starting from alpha 1.0 this needs about 54 steps, since 0.7 / 0.013 is about 53.8.
            if (other.GetComponent<SpriteRenderer>().color.a <= 0.3f)
            {
                Instantiate(effClone, other.transform.position, Quaternion.identity);
                Destroy(other.gameObject);
            }
        }
    }
    void PlayAudioClean()
    {
        if (PlayerPrefs.GetInt("IsSound") == 0 && audioClean != null)
            if (!audio.isPlaying)
            {
                audio.clip = audioClean;
                audio.volume = 1;
                audio.loop = false;
                audio.Play();
            }
    }
}
