/*
 * Runs a boss worm that stays hidden for attackAfterSeconds, then emerges and attacks, and moves
 * through later stages as head hits build up. DamageWorm only raises a counter. Update reads that
 * counter each frame and starts the coroutine for each stage: one hit moves the worm to position
 * B, two hits either remove it or move it to position C, and three hits play the death sequence,
 * which ends by broadcasting "victoryLevel". The static attackable flag is shared by every
 * instance. It is cleared while the worm emerges and set again once the Appear animation has run.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class enemyBossWorm : MonoBehaviour
{
	/// <summary>
	/// When true, the second head hit makes Update remove this worm while the tower still stands,
	/// instead of moving it to position C.
	/// </summary>
	public bool isFirstAttacker;
 	
	public float animAppearSpeed = 0.5f;
	public float animStandSpeed = 1;
	public float animDeathSpeed = 0.8f;
	
	public float disappearSpeed =  1;
	public float attack1Speed = 0.1f;
	public int myHealth = 100;
	
	public GameObject broadcastDefeatToThis;
	public GameObject dragonMeshObject;	
	
	public ParticleEmitter particleEmitterA;
	public ParticleEmitter particleEmitterB;
	public ParticleEmitter particleEmitterC;
	public ParticleEmitter particleEmitterD;
	public ParticleEmitter particleHeadEmerge;
	
	public GameObject spashObjectA;
	public GameObject spashObjectB;
	public GameObject spashObjectC;

	public Transform appearPositionA;
	public Transform appearPositionB;
	public Transform appearPositionC;
	
		
	public int damageFromMage = 33;
	/// <summary>
	/// Counts hits and is raised only by DamageWorm. Update maps the values 1, 2 and 3 to the three
	/// later stages.
	/// </summary>
	public int numberTimesHeadHit;
	public bool isDead;
	
	/// <summary>
	/// Static, so every worm instance reads and writes the same value.
	/// </summary>
	[System.NonSerialized]
	public static bool attackable;
	
	public int attackAfterSeconds = 45;
	/// <summary>
	/// Update runs every frame while the hit count holds a value, so these flags stop each stage
	/// coroutine from being started again on the next frame.
	/// </summary>
	public bool appearBOnce;
	public bool appearCOnce;
	public bool deathOnce;
	public bool vanishFirstWormOnce;
	
	/// <summary>
	/// Runs as a coroutine, so the mesh stays invisible for the whole wait before the first
	/// appearance.
	/// </summary>
	public IEnumerator Start ()
	{
		dragonMeshObject.GetComponent<Renderer>().enabled = false;
		yield return new WaitForSeconds (attackAfterSeconds);
		dragonMeshObject.GetComponent<Renderer>().enabled = true;
		
		numberTimesHeadHit = 0;
		
		StartCoroutine (AppearA ());
		
	}
	public void Stand ()
	{
		GetComponent<Animation>()["Stand"].speed = animStandSpeed;
		
		GetComponent<Animation>().CrossFade ("Stand");
	}

	public void DamageWorm ()
	{
		numberTimesHeadHit += 1;
	}
	
	public void Update ()
	{
		
		if(!isDead)
		{
		if(numberTimesHeadHit == 1 && !appearBOnce)
			StartCoroutine (AppearB ());
		
		// The else belongs to the inner if. A first attacker therefore still goes to AppearC if
		// the tower is already destroyed.
		if (numberTimesHeadHit == 2) 
			if(isFirstAttacker && !vanishFirstWormOnce && !towerHealth.towerDestroyed ) 
				StartCoroutine (vanishFirstWorm ());
			else if(!appearCOnce && !vanishFirstWormOnce)			
				StartCoroutine (AppearC ());
		
		// isDead is set in the same frame that Death starts, so Update stops starting any stage.
		// Death sets deathOnce itself.
		if (numberTimesHeadHit == 3 && !deathOnce && !towerHealth.towerDestroyed) 
		{	
			StartCoroutine (Death ());
			isDead = true;
		}
		}
		
		
	}
		
	/// <summary>
	/// Runs for 6.1 seconds in total: Hit2 for 1 s, then Death, then emitter D fires from 3.1 s to
	/// 5.1 s after that, and only then is victory broadcast.
	/// </summary>
	public IEnumerator Death ()
	{
		deathOnce = true;
		GetComponent<Animation>()["Hit2"].speed = animDeathSpeed;
		GetComponent<Animation>().CrossFade ("Hit2");
		yield return new WaitForSeconds(1);
		GetComponent<AudioSource>().Play();
		GetComponent<Animation>()["Death"].speed = animDeathSpeed;
		GetComponent<Animation>().CrossFade ("Death");
		particleEmitterC.emit = false;
		
		spashObjectB.GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(3.1f);
		particleEmitterD.emit = true;
		yield return new WaitForSeconds (2);
		particleEmitterD.emit = false;
		broadcastDefeatToThis.BroadcastMessage("victoryLevel");
	}
	
	/// <summary>
	/// Shared by AppearB, AppearC and vanishFirstWorm. Disappear starts 1 s after Hit1, and both
	/// use animDeathSpeed or disappearSpeed.
	/// </summary>
	public IEnumerator Disappear ()
	{
		GetComponent<Animation>()["Hit1"].speed = animDeathSpeed;
		GetComponent<Animation>().CrossFade ("Hit1");
		yield return new WaitForSeconds(1);
		GetComponent<Animation>()["Disappear"].speed = disappearSpeed;
		GetComponent<Animation>().CrossFade ("Disappear");
	}
		
	public IEnumerator AppearA ()
	{
		particleEmitterA.emit = true;
		StartCoroutine (showEmergeWtr());
		attackable = false;	
		GetComponent<AudioSource>().Play();	
		GetComponent<Animation>()["Appear"].speed = animAppearSpeed;
		GetComponent<Animation>().CrossFade ("Appear");
		yield return new WaitForSeconds (3.8f);
		attackable = true;
		Attack1();
		
	}

	/// <summary>
	/// The worm re-emerges at B 9 s after the hit and becomes attackable 3.8 s later, 12.8 s in
	/// total.
	/// </summary>
	public IEnumerator AppearB ()
	{
		appearBOnce = true;
		attackable = false;
		GetComponent<AudioSource>().Play();
		spashObjectB.GetComponent<AudioSource>().Play();
		StartCoroutine (Disappear ());
		yield return new WaitForSeconds (3);
		particleEmitterA.emit = false;
		yield return new WaitForSeconds (6);
		particleEmitterB.emit = true;
		// Only the position is copied from B. Rotation is kept.
		transform.position = new Vector3 (appearPositionB.position.x,
			appearPositionB.position.y, appearPositionB.position.z);	 
		
		spashObjectB.GetComponent<AudioSource>().Play();	
		
		StartCoroutine (showEmergeWtr());
		
		GetComponent<Animation>()["Appear"].speed = animAppearSpeed;
		GetComponent<Animation>().CrossFade ("Appear");
		
		yield return new WaitForSeconds (3.8f);
		attackable = true;
		Attack1();
	}

	/// <summary>
	/// Same pattern as AppearB but with a 12 s gap, so the worm becomes attackable 15.8 s after the
	/// second hit.
	/// </summary>
	public IEnumerator AppearC ()
	{
		StartCoroutine (showEmergeWtr());
		GetComponent<AudioSource>().Play();
		attackable = false;
	
		appearCOnce = true;
	
		StartCoroutine (Disappear ());
		yield return new WaitForSeconds (3);
		particleEmitterB.emit = false;
		yield return new WaitForSeconds (9);
		particleEmitterC.emit = true;
		transform.position = new Vector3 (appearPositionC.position.x,
			appearPositionC.position.y, appearPositionC.position.z);	
		
		spashObjectC.GetComponent<AudioSource>().Play();
		
		StartCoroutine (showEmergeWtr());
		
		GetComponent<Animation>()["Appear"].speed = animAppearSpeed;
		GetComponent<Animation>().CrossFade ("Appear");
		
		GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds (3.8f);

		attackable = true;
		Attack1();
	}
	
	public void Attack1 ()
	{
		
		GetComponent<AudioSource>().Play();
		GetComponent<Animation>()["Attack1"].speed = attack1Speed;
		GetComponent<Animation>().CrossFade ("Attack1");
		
	}
	


	/// <summary>
	/// Destroying the GameObject also stops its coroutines. Nothing runs after the 5 s wait.
	/// </summary>
	public IEnumerator vanishFirstWorm ()
	{
		vanishFirstWormOnce = true;
		StartCoroutine (Disappear ());
		yield return new WaitForSeconds (5);
		Destroy (this.gameObject);
	}

	/// <summary>
	/// Emits head-emerge particles for 2.5 s, then plays splash A audio.
	/// </summary>
	public IEnumerator showEmergeWtr ()
	{
		
		particleHeadEmerge.emit = true;
		
		yield return new WaitForSeconds (2.5f);
		particleHeadEmerge.emit = false;
		
		spashObjectA.GetComponent<AudioSource>().Play();
	}
}
