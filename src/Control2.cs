/*
 * Runs two reward sequences, using HOTween for scaling and Invoke for timing. ShowDoneItem1 plays
 * a star sound, shows a halo and grows Ao. It then brings in Char1, switches its skeleton
 * animation, removes Ao, tweens Gui1 and Char1 back and finally shows Intro3. ShowDoneItem2 does
 * the same with Vay and Char2, dressing through Lv2_ChangeDress, and ends by calling Finish on the
 * finish screen.
 */
using UnityEngine;
using Holoville.HOTween;

public class Control2 : MonoBehaviour
{
    public GameObject Ao;
    public GameObject Vay;
    public GameObject Gui1;
    public GameObject Gui2;
    public GameObject Vongsang1;
    public GameObject Vongsang2;
    public FinishScreen finishsc;
    public GameObject Char1;
    public GameObject Char2;
    public GameObject Hand3;
    public AudioClip audioStar;
    public GameObject Intro3;

    void Start()
    { }

    void Update()
    { }

    public void PlayAudioStar()
    {
        if (PlayerPrefs.GetInt("IsSound") == 0 && audioStar != null)
            if (!audio.isPlaying)
            {
                audio.clip = audioStar;
                audio.volume = 1;
                audio.loop = false;
                audio.Play();
            }
    }

    public void ShowDoneItem1()
    {
        PlayAudioStar();
        Vongsang1.SetActive(true);
        TweenParms parms = new TweenParms();
        parms.Prop("localScale", new Vector3(1.15f, 1.15f, 1f));
        // Scales Ao to 1.15 on x and y over one second and leaves z at 1.
        HOTween.To(Ao.transform, 1f, parms);
        // Timing for item 1: Char1 appears at 2 s, is dressed at 3.5 s, the GUI moves at 4.5 s,
        // and Intro3 shows at 5.5 s.
        Invoke("ShowChar1", 2);
    }
    void ShowChar1()
    {
        Char1.SetActive(true);
        Invoke("Dress1", 1.5f);
    }
    void Dress1()
    {
        Vongsang1.SetActive(false);
        Char1.GetComponent<SkeletonAnimation>().AnimationName = "suite";
        Char1.GetComponent<SkeletonAnimation>().loop = true;
        // The animation name and loop flag are set before Reset, which restarts the skeleton with
        // them.
        Char1.GetComponent<SkeletonAnimation>().Reset();
        

        Destroy(Ao.gameObject);
        Invoke("NextGui1", 1);
    }
    public void NextGui1()
    {
        Gui1.GetComponent<TweenManager>().MoveBackPositionDefault(true);
        Char1.GetComponent<TweenManager>().MoveBackPositionDefault(true);
        Invoke("ShowIntro3", 1);
    }
    void ShowIntro3()
    {
        Intro3.SetActive(true);
    }
    void ShowHandVay()
    {
        if (Hand3 != null) Hand3.SetActive(true);
        if (Intro3 != null) Destroy(Intro3);
    }
    public void ShowDoneItem2()
    {
        PlayAudioStar();
        Vongsang2.SetActive(true);
        TweenParms parms = new TweenParms();
        parms.Prop("localScale", new Vector3(1.15f, 1.15f, 1f));
        HOTween.To(Vay.transform, 1f, parms);
        // Timing for item 2: Char2 appears at 2 s, is dressed at 3.5 s, NextGui2 runs at 5 s, and
        // the checklist shows at 6 s.
        Invoke("ShowChar2", 2);
    }
    void ShowChar2()
    {
        Char2.SetActive(true);
        Invoke("Dress2", 1.5f);
    }
    void Dress2()
    {
        Vongsang2.SetActive(false);
        Char2.GetComponent<Lv2_ChangeDress>().Change();
        Destroy(Vay.gameObject);
        Invoke("NextGui2", 1.5f);
    }

    public void NextGui2()
    {
        Invoke("ShowChecklist", 1);
    }
    public void ShowChecklist()
    {
        finishsc.Finish();
    }
}
