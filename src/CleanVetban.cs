/*
 * Runs two-spot cleaning with the dragged object itself. While it overlaps Target1 or Target2, the
 * matching GrVetban group fades out and the matching GrBubble group fades in; the spot is done
 * once FadeIn returns true. When both spots are done, Update stops the drag and tweens the item
 * back. After one second it either goes straight to Next or spawns a fairy that speaks first. Next
 * activates NextItem and destroys this object, which also drops any pending Invoke calls.
 */
using System;
using UnityEngine;

public class CleanVetban : MonoBehaviour
{
    public Collider2D Target1;
    public Collider2D Target2;
    public BubblesFaceManager GrVetban1;
    public BubblesFaceManager GrVetban2;
    public BubblesFaceManager GrBubble1;
    public BubblesFaceManager GrBubble2;
    public SoundEffect SoundPlay;
    public EffDoneAction effManager;
    public ActiveToPlay NextItem;
    public AudioClip audioClean;
    public GameObject FairyClone;
    private GameObject g;
    private bool IsFinish;
    private bool Done1;
    private bool Done2;

    void Start()
    { }

    void Update()
    {
        if (Time.timeScale == 0) return;
        if (!IsFinish && Done1 && Done2)
        {
            IsFinish = true;
            // Without a fairy the finish sound plays here; with one it plays later in FairySpeak,
            // so it sounds once either way.
            if (FairyClone == null) SoundPlay.PlayAudioFinishAction();
            GetComponent<DrapItem>().StopMove(true);
            GetComponent<TweenManager>().MoveBackPositionDefault(false);
            Invoke("CheckNext", 1);
        }
    }
    void CheckNext()
    {
        if (FairyClone == null)
            Next();
        else
        {
            // Timing from completion with a fairy: the fairy appears at 1 s, speaks at 2 s, and
            // Next runs at 2.5 s. Without a fairy, Next runs at 1 s.
            g = Instantiate(FairyClone, FairyClone.transform.position, Quaternion.identity) as GameObject;
            g.SetActive(true);
            Invoke("FairySpeak", 1);
        }
    }
    void FairySpeak()
    {
        SoundPlay.PlayAudioFinishAction();
        Invoke("Next", 0.5f);
    }

    void Next()
    {
        if (g != null) g.GetComponent<TweenManager>().MoveBackPositionDefault(true);
        if (NextItem != null) NextItem.Active();
        Destroy(gameObject);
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

    void OnTriggerStay2D(Collider2D other)
    {
        if (other.Equals(Target1) && !Done1)
        {
            PlayAudioClean();
            GrVetban1.FadeOut();
            // Completion of a spot depends only on FadeIn returning true. The Done flag tested
            // above keeps the destroyed GrVetban group from being touched again.
            if (GrBubble1.FadeIn())
            {
                effManager.CreatEff(Target1.transform);
                Done1 = true;
                Destroy(GrVetban1.gameObject);
                GetComponent<ShowHelpMulti>().HelpEnds[0].SetActive(false);
                GetComponent<ShowHelpMulti>().HelpEnds[0] = null;
            }
        }
        if (other.Equals(Target2) && !Done2)
        {
            PlayAudioClean();
            GrVetban2.FadeOut();
            if (GrBubble2.FadeIn())
            {
                effManager.CreatEff(Target2.transform);
                Done2 = true;
                Destroy(GrVetban2.gameObject);
                GetComponent<ShowHelpMulti>().HelpEnds[1].SetActive(false);
                GetComponent<ShowHelpMulti>().HelpEnds[1] = null;
            }
        }
    }
}
