using UnityEngine;

[System.Serializable]
public class magicCastJava : MonoBehaviour
{
    public int mageIsWieldingThis;

    public GameObject firePheonixObject;//assigns a gameobject to variable firePheonixObject

    public magicCastJava()//sets value to ints
    {
        // Field initializers in the constructor set the default, but a value saved in the
        // inspector replaces it when the component is deserialized.
        mageIsWieldingThis=1;
    }//constructor ends here

    /// <summary>
    /// Toggles between 1 and 2; any other value is left unchanged, so the slot only cycles if it
    /// starts at 1 or 2.
    /// </summary>
    public virtual void findNextItem()//switches between item 1 and item 2.
    {
        if (mageIsWieldingThis==1)
            mageIsWieldingThis =2;
        else if(mageIsWieldingThis ==2)
            mageIsWieldingThis=1;
    }//function ends here


    public virtual void launchPheonix()//"launchPheonix"-function name
    {

    }//end of the launchPheonix method.

    public virtual void Main()
    {
    }
}
