/*
 * Clears a mark named by nameClean. Each physics step of overlap plays a clip and lowers the
 * mark's alpha by 0.01; at 0.3 or below the mark is replaced by effClone. Once no active object of
 * that name remains after contact, Update plays the finish sound and effect, stops the drag and
 * tweens the item back, sets the dog animator to state 1, moves MyGui away and shows an optional
 * NPC clone. Two seconds later Next resets the dog, activates NextItem and destroys this object.
 */
using UnityEngine;

public class CleanVetban_lv8 : MonoBehaviour
{
    public string nameClean;
    public SoundEffect SoundPlay;
    public EffDoneAction effManager;
    public Transform effTransform;
    public GameObject effClone;
    public AudioClip audioClean;
    public GameObject MyGui;
    public GameObject NextItem;
    public Animator DogAni;
    public GameObject NPCCloneOJ;
    private bool Check;

    void Start()
    { }

    void Update() {
        if (Time.timeScale == 0) return;
        if (Check && GameObject.Find(nameClean) == null)
        {
            Check = false;
            SoundPlay.PlayAudioFinishAction();
            effManager.CreatEff(effTransform);
            GetComponent<DrapItem>().StopMove(true);
            GetComponent<TweenManager>().MoveBackPositionDefault(false);
            DogAni.SetInteger("state", 1);
            MyGui.GetComponent<TweenManager>().MoveToNewPosition(false);
            if (NPCCloneOJ != null)
            {
                GameObject g = Instantiate(NPCCloneOJ, NPCCloneOJ.transform.position, Quaternion.identity) as GameObject;
                g.SetActive(true);
            }
            Invoke("Next", 2);
        }
    }
     void Next() {
        DogAni.SetInteger("state", 0);
        NextItem.GetComponent<ActiveToPlay>().Active();
        Destroy(gameObject);   
    }

    void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject.name == nameClean)
        {
            Check = true;
            PlayAudioClean();
            Color c = other.GetComponent<SpriteRenderer>().color;
            other.GetComponent<SpriteRenderer>().color = new Color(c.r, c.g, c.b, c.a - 0.01f);
            // The new alpha is tested, so starting from 1.0 the mark goes after about 70 steps,
            // roughly 1.4 s at a 0.02 s fixed step.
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
