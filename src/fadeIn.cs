using System;
using UnityEngine;

[Serializable]
public class fadeIn : MonoBehaviour
{
    private float myAlpha;
    public float fadeFactor;
    
    public fadeIn()
    {
        this.fadeFactor = 0.1f;
    }

    public virtual void Start()
    {
        myAlpha = this.GetComponent<Renderer>().material.color.a;
        myAlpha = 0;
    }
    public virtual void Update()
    {
        // At the default 0.1 per frame, myAlpha reaches 1 after ten frames and stays there.
        myAlpha = Mathf.Min(myAlpha + this.fadeFactor, 1);
        Color color = this.GetComponent<Renderer>().material.color;
        color.a = myAlpha;
        this.GetComponent<Renderer>().material.color = color;
    }

}
