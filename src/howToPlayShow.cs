using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class howToPlayShow : MonoBehaviour
{
	public float waitForFairy;
	public float showHelpSign;
	[NonSerialized]
	public static int showOnlyTwice;
	public howToPlayShow()
	{
		this.waitForFairy = 1.5f;
		this.showHelpSign = 1.5f;
	}

	public virtual IEnumerator  Start()
	{
		// Static, so it counts Starts across scene loads; only the first two Starts since launch
		// show the sign.
		showOnlyTwice += 1;
		yield return new WaitForSeconds(waitForFairy);
		if (showOnlyTwice <= 2)
		{
			transform.parent = null;
			this.GetComponent<Renderer>().enabled = true;
			yield return new WaitForSeconds(showHelpSign);
			this.GetComponent<Renderer>().enabled = false;
		}
	}
}
