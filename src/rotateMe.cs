/*
 * A Unity component whose constructor and methods all have empty bodies.
 */
using UnityEngine;

[System.Serializable]
public class rotateMe : MonoBehaviour {

        public rotateMe()
    {

    }
	public virtual void Start () {}

	public virtual void Update () {}

    public virtual void Main()
    {
    }
}
