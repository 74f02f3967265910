/// <summary>
/// An empty MonoBehaviour whose constructor, Start and Update contain no code.
/// </summary>
[System.Serializable]
public class enemyGroupSpawner : UnityEngine.MonoBehaviour
{
	
	public enemyGroupSpawner()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public static void Main()
	{
	}
}
