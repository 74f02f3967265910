/// <summary>
/// Keeps a boss hidden for giantWaitTime seconds, then walks it toward target until it touches a
/// collider tagged waypointGiant, where it turns kinematic and plays its attack. The static
/// areWeThereYet flag stops movement for every instance once any one of them arrives, and each
/// Start clears that flag again. A hit on the cyclops eye, read from a static flag, starts a death
/// sequence that runs once and can announce victory.
/// </summary>
[System.Serializable]
public class enemyGiantBoss : UnityEngine.MonoBehaviour
{
	public bool isFinalBoss;
	public int myHealth;
	public UnityEngine.GameObject explosionPrefab;
	public UnityEngine.AudioClip blastSound;
	public float mySpeed;
	public UnityEngine.GameObject broadcastDefeatToThis;
	public bool doneOnce;
	public UnityEngine.GameObject giantMesh;
	public UnityEngine.GameObject weaponMesh;
	public UnityEngine.Transform target;
	public UnityEngine.Transform target1;
	public float stepTransformSpeed;
	public float walkAnimSpeed;
	public float attackAnimSpeed;
	public float deathAnimSpeed;
	public float stunnedAnimSpeed;
	[System.NonSerialized]
	public static bool areWeThereYet;
	public int giantWaitTime;
	bool timeToGo;
	UnityEngine.Rigidbody rb;
	UnityEngine.GameObject player;
	
	public enemyGiantBoss()
	{
		this.myHealth = 100;
		this.mySpeed = 0.5f;
		this.stepTransformSpeed = 2;
		this.walkAnimSpeed = 0.3f;
		this.attackAnimSpeed = 0.3f;
		this.deathAnimSpeed = 0.3f;
		this.stunnedAnimSpeed = 0.3f;
		this.giantWaitTime = 15;
	}

	static enemyGiantBoss()
	{
		enemyGiantBoss.areWeThereYet = false;
	}

	public virtual System.Collections.IEnumerator Start()
	{
		this.giantMesh.GetComponent<UnityEngine.Renderer>().enabled = false;
		this.weaponMesh.GetComponent<UnityEngine.Renderer>().enabled = false;
		enemyGiantBoss.areWeThereYet = false;
		this.timeToGo = false;
		// With the default of 15, the boss stays invisible and still for 15 seconds. The integer
		// converts to float seconds.
		yield return new UnityEngine.WaitForSeconds(this.giantWaitTime);
		this.GetComponent<UnityEngine.AudioSource>().Play();
		this.timeToGo = true;
		this.weaponMesh.GetComponent<UnityEngine.Renderer>().enabled = true;
		this.giantMesh.GetComponent<UnityEngine.Renderer>().enabled = true;
		this.GetComponent<UnityEngine.Animation>()["walk_cyclops"].speed = this.walkAnimSpeed;
		yield break;
	}

	public virtual void Update()
	{
		if (bossCyclopseEyeHealth.myEyeIsHit)
		{
			// This runs every frame while the flag stays true. The doneOnce guard in enemyDeath,
			// set before its first yield, means only the first coroutine does any work.
			this.StartCoroutine(this.enemyDeath());
		}
		if (!enemyGiantBoss.areWeThereYet && this.timeToGo)
		{
			// Moves at most stepTransformSpeed units per second and never past target. For
			// example, 2 × 0.02 s gives 0.04 units in a frame at 50 fps.
			this.transform.position = UnityEngine.Vector3.MoveTowards(this.transform.position, this.target.position, this.stepTransformSpeed * UnityEngine.Time.deltaTime);
		}
	}

	public virtual void OnCollisionEnter(UnityEngine.Collision collision)
	{
		if ((collision.gameObject.tag == "waypointGiant"))
		{
			this.rb = this.GetComponent<UnityEngine.Rigidbody>();
			this.rb.isKinematic = true;
			enemyGiantBoss.areWeThereYet = true;
			this.attack();
		}
	}

	public virtual System.Collections.IEnumerator enemyDeath()
	{
		if (!this.doneOnce)
		{
			this.doneOnce = true;
			// With collision detection off, the dying boss no longer receives contacts, including
			// further waypointGiant hits.
			this.GetComponent<UnityEngine.Rigidbody>().detectCollisions = false;
			this.GetComponent<UnityEngine.Animation>()["deathCyclops"].speed = this.deathAnimSpeed;
			this.GetComponent<UnityEngine.Animation>().CrossFade("deathCyclops");
			yield return new UnityEngine.WaitForSeconds(8);
			this.GetComponent<UnityEngine.AudioSource>().Stop();
			if (this.isFinalBoss)
			{
				// Only a boss marked final sends victoryLevel to broadcastDefeatToThis and its
				// children, 8 seconds after the death crossfade begins.
				this.broadcastDefeatToThis.BroadcastMessage("victoryLevel");
			}
		}
		yield break;
	}

	public virtual void attack()
	{
		this.GetComponent<UnityEngine.Animation>()["attack_2"].speed = this.attackAnimSpeed;
		this.GetComponent<UnityEngine.Animation>().CrossFade("attack_2");
	}

	public static void Main()
	{
	}
}
