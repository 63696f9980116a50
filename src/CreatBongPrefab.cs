/*
 * Each CreatN method calls the matching CreatBong method on Control only while Control is not
 * running, then destroys this object. If Control is running, the call does nothing and this object
 * stays, so a later call can try again.
 */
using UnityEngine;

public class CreatBongPrefab : MonoBehaviour
{
    public Bombong Control;

    void Start()
    { }

    void Update()
    { }
    void Creat1() {
        if (!Control.IsRunning)
        {
            Control.CreatBong1();
            Destroy(gameObject);
        }
    }
    void Creat2()
    {
        if (!Control.IsRunning)
        {
            Control.CreatBong2();
            Destroy(gameObject);
        }
    }
    void Creat3()
    {
        if (!Control.IsRunning)
        {
            Control.CreatBong3();
            Destroy(gameObject);
        }
    }
    void Creat4()
    {
        if (!Control.IsRunning)
        {
            Control.CreatBong4();
            Destroy(gameObject);
        }
    }
}
