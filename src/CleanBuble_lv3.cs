/*
 * Runs a two-spot bubble-cleaning step. While the dragged item overlaps Target1 or Target2, each
 * physics step calls FadeOut on that spot's bubble group until the call returns true. A finished
 * spot then plays an effect and a sound, hides its help marker, destroys its bubbles and sets its
 * Done flag. Once both flags are set, Update stops the drag, puts the item back at its start and
 * spawns a fairy, which speaks after one second and hands over to NextItem one second later.
 */
using System;
using UnityEngine;

public class CleanBuble_lv3 : MonoBehaviour
{
    public DrapItem myDrap;
    public Collider2D Target1;
    public Collider2D Target2;
    public SoundEffect SoundPlay;
    public EffDoneAction effManger;
    public BubblesFaceManager BubblesL;
    public BubblesFaceManager BubblesR;
    public ActiveToPlay NextItem;
    public GameObject FairyClone;
    private GameObject g;
    private bool Done1;
    private bool Done2;
    private bool IsFinish;

    void Start()
    { }

    void Update()
    {
        if (Time.timeScale == 0) return;
        if (!IsFinish && Done1 && Done2)
        {
            // IsFinish makes this block run only once, because both Done flags stay true
            // afterwards.
            IsFinish = true;
            myDrap.GetComponent<DrapItem>().StopMove(true);
            myDrap.GetComponent<DrapItem>().SetPosDefault_NotMoveEff();
            CreatFairyClone();
        }
    }

    void CreatFairyClone()
    {
        g = Instantiate(FairyClone, FairyClone.transform.position, Quaternion.identity) as GameObject;
        g.SetActive(true);
        // Timing from completion: the fairy appears at once, speaks at 1 s, and Next runs at 2 s.
        Invoke("FairySpeak", 1);
    }
    void FairySpeak()
    {
        SoundPlay.PlayAudioFinishAction();
        Invoke("Next", 1);
    }

    void Next() {
        if (g != null) g.GetComponent<TweenManager>().MoveBackPositionDefault(true);
        if (NextItem != null) NextItem.Active();
    }


    void OnTriggerStay2D(Collider2D other)
    {
        // The Done flag is tested before the bubble group is touched, so a group destroyed below
        // is never used again.
        if (other.Equals(Target1) && !Done1)
        {
            if (BubblesL.FadeOut())
            {
                Done1 = true;
                effManger.CreatEff(Target1.transform);
                SoundPlay.PlayAudioFinishAction();
                myDrap.GetComponent<ShowHelpMulti>().HelpEnds[0].SetActive(false);
                myDrap.GetComponent<ShowHelpMulti>().HelpEnds[0] = null;
                Destroy(BubblesL.gameObject);
            }
        }
        if (other.Equals(Target2) && !Done2)
        {
            if (BubblesR.FadeOut())
            {
                Done2 = true;
                effManger.CreatEff(Target2.transform);
                SoundPlay.PlayAudioFinishAction();
                myDrap.GetComponent<ShowHelpMulti>().HelpEnds[1].SetActive(false);
                myDrap.GetComponent<ShowHelpMulti>().HelpEnds[1] = null;
                Destroy(BubblesR.gameObject);
            }
        }
    }
}
