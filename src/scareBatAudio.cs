using UnityEngine;
using System.Collections;

[System.Serializable]
public class scareBatAudio : MonoBehaviour {

        public scareBatAudio()
    {
    }//no args constructor here

    /// <summary>
    /// Start as a coroutine delays the sound three seconds after the object appears; an AudioSource
    /// must be on the same object.
    /// </summary>
    public virtual IEnumerator Start () {

        yield return new WaitForSeconds(3);//just for the horror feeling.
        GetComponent<AudioSource>().Play();//plays audio

    }

    public virtual void Main()
    {
    }
}
