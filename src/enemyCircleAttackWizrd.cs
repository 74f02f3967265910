/// <summary>
/// Hides eight ghost meshes, then after a delay shows them and makes the whole object rise while
/// spinning about the world up axis. Start drives the timeline by setting isGrpRiseTime. Update
/// reads that flag each frame, starts checkStopTime once to limit how long the rise lasts, and
/// takes its spin direction from the static enemyBossWizard.reverseCircle flag.
/// </summary>
[System.Serializable]
public class enemyCircleAttackWizrd : UnityEngine.MonoBehaviour
{
	public float waitBeforeAttack;
	public bool isGrpRiseTime;
	public float rotateSpeed1;
	public float rotateSpeed2;
	public float riseSpeed;
	public bool isRising;
	public float riseTime;
	/// <summary>
	/// Sign applied to rotateSpeed2. Update overwrites it every frame from
	/// enemyBossWizard.reverseCircle, so the value set here or in the Inspector is replaced.
	/// </summary>
	public int reverse;
	public UnityEngine.GameObject enemymesh1;
	public UnityEngine.GameObject enemymesh2;
	public UnityEngine.GameObject enemymesh3;
	public UnityEngine.GameObject enemymesh4;
	public UnityEngine.GameObject enemymesh5;
	public UnityEngine.GameObject enemymesh6;
	public UnityEngine.GameObject enemymesh7;
	public UnityEngine.GameObject enemymesh8;
	public bool isMageVersion;
	public bool doneOnce;
	
	public enemyCircleAttackWizrd()
	{
		this.waitBeforeAttack = 55;
		this.rotateSpeed1 = 5f;
		this.rotateSpeed2 = 5f;
		this.riseSpeed = 5f;
		this.riseTime = 10f;
		this.reverse = -1;
	}

	public virtual System.Collections.IEnumerator Start()
	{
		this.hideGhostMeshes();
		this.isGrpRiseTime = false;
		yield return new UnityEngine.WaitForSeconds(this.waitBeforeAttack);
		this.showGhostMeshes();
		this.isGrpRiseTime = true;
		// The meshes stay visible for 1.8 seconds before timeToLaugh is sent to this object and
		// any child that handles it.
		yield return new UnityEngine.WaitForSeconds(1.8f);
		this.BroadcastMessage("timeToLaugh");
	}

	public virtual void Update()
	{
		if (enemyBossWizard.reverseCircle)
		{
			this.reverse = 1;
		}
		else
		{
			this.reverse = -1;
		}
		if (this.isGrpRiseTime)
		{
			// checkStopTime sets doneOnce before its first yield, so only one rise timer is ever
			// started.
			if (!this.doneOnce)
			{
				this.StartCoroutine(this.checkStopTime());
			}
			if (this.isRising)
			{
				this.transform.Translate((UnityEngine.Vector3.up * this.riseSpeed) * UnityEngine.Time.deltaTime, UnityEngine.Space.World);
				this.transform.Rotate((UnityEngine.Vector3.up * this.rotateSpeed1) * UnityEngine.Time.deltaTime, UnityEngine.Space.World);
			}
			// With the default speeds and reverse at -1, this cancels rotateSpeed1 during the rise
			// (5 - 5 = 0 degrees per second) and spins at -5 afterwards. With reverse at 1, the
			// rise spins at 10.
			this.transform.Rotate(((UnityEngine.Vector3.up * this.rotateSpeed2) * this.reverse) * UnityEngine.Time.deltaTime, UnityEngine.Space.World);
		}
	}

	public virtual System.Collections.IEnumerator checkStopTime()
	{
		this.doneOnce = true;
		this.isRising = true;
		// With riseSpeed 5 and riseTime 10, the object climbs about 50 world units before isRising
		// turns off.
		yield return new UnityEngine.WaitForSeconds(this.riseTime);
		this.isRising = false;
	}

	public virtual void hideGhostMeshes()
	{
		this.enemymesh1.SetActive(false);
		this.enemymesh2.SetActive(false);
		this.enemymesh3.SetActive(false);
		this.enemymesh4.SetActive(false);
		this.enemymesh5.SetActive(false);
		this.enemymesh6.SetActive(false);
		this.enemymesh7.SetActive(false);
		this.enemymesh8.SetActive(false);
	}

	public virtual void showGhostMeshes()
	{
		this.enemymesh1.SetActive(true);
		this.enemymesh2.SetActive(true);
		this.enemymesh3.SetActive(true);
		this.enemymesh4.SetActive(true);
		this.enemymesh5.SetActive(true);
		this.enemymesh6.SetActive(true);
		this.enemymesh7.SetActive(true);
		this.enemymesh8.SetActive(true);
	}

	public static void Main()
	{
	}
}
