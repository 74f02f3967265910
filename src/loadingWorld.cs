using UnityEngine;
using System.Collections;

[System.Serializable]
public class loadingWorld : MonoBehaviour
{


    /// <summary>
    /// Coroutine Start: Unity waits the five seconds, then loads the scene whose build index is one
    /// past the current one.
    /// </summary>
    public virtual IEnumerator Start()
    {
    // Loads next map after 5 seconds.
    yield return new WaitForSeconds(5);
Application.LoadLevel(Application.loadedLevel+1);
print("My current level is" + Application.loadedLevel);//outputs current map user is on
    }

        
    public virtual void Main()
    {
    }
}
