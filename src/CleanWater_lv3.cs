/*
 * Wipes away objects named WaterClean using the dragged item that carries this script. Each
 * overlapping physics step plays a clip and lowers alpha by 0.013, and the object is destroyed at
 * 0.3 or below, about 54 steps from full alpha. When none is left after contact, Update plays an
 * effect, stops and resets the drag and spawns a fairy. One second later the fairy speaks; a
 * second after that, Next sends it back, shows NextGr and the capture button, and destroys CurrGr.
 */
using UnityEngine;

public class CleanWater_lv3 : MonoBehaviour
{
    public EffDoneAction effManager;
    public SoundEffect SoundPlay;
    public Transform effTransform;
    public AudioClip audioeff;
    public GameObject CurrGr;
    public GameObject NextGr;
    public GameObject FairyClone;
    public GameObject BtCapture;
    private GameObject g;
    private bool Check;

    void Start()
    { }

    void Update() {
        if (Time.timeScale == 0) return;
        // GameObject.Find sees only active objects, so an inactive WaterClean counts as gone.
        if (Check && GameObject.Find("WaterClean") == null)
        {
            Check = false;
            effManager.CreatEff(effTransform);
            GetComponent<DrapItem>().StopMove(true);
            GetComponent<DrapItem>().SetPosDefault_NotMoveEff();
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
        BtCapture.SetActive(true);
        Destroy(CurrGr.gameObject);
    }
    void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject.name == "WaterClean")
        {
            PlayAudio();
            Check = true;
            PlayAudio();
            Color c = other.GetComponent<SpriteRenderer>().color;
            other.GetComponent<SpriteRenderer>().color = new Color(c.r, c.g, c.b, c.a - 0.013f);
            if (other.GetComponent<SpriteRenderer>().color.a <= 0.3f)
            {
                Destroy(other.gameObject);
            }
        }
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
}
