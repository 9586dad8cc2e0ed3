// Stand-in for the PoolManager plug-in (paid, not available here): named pools of prefab instances
// that are deactivated on despawn and reused on the next spawn.
using System.Collections.Generic;
using UnityEngine;

public static class PoolManager
{
	public static readonly SpawnPoolsDict Pools = new SpawnPoolsDict ();
}

public class SpawnPoolsDict : Dictionary<string, SpawnPool>
{
	/// <summary>
	/// A new pool on a new GameObject of that name.
	/// </summary>
	public SpawnPool Create (string poolName)
	{
		return this[poolName] = new GameObject (poolName).AddComponent<SpawnPool> ();
	}
}

public class SpawnPool : MonoBehaviour
{
	private readonly List<PrefabPool> prefabPools = new List<PrefabPool> ();

	public void CreatePrefabPool (PrefabPool prefabPool)
	{
		prefabPools.Add (prefabPool);
	}

	/// <summary>
	/// Reuses a despawned instance of the prefab, or instantiates one.
	/// </summary>
	public Transform Spawn (Transform prefab, Vector3 position, Quaternion rotation)
	{
		PrefabPool pool = prefabPools.Find (p => p.prefab == prefab);
		if (pool == null) {
			CreatePrefabPool (pool = new PrefabPool (prefab));
		}
		Transform instance = pool.despawned.Count > 0 ? pool.despawned.Pop () : (Transform)Instantiate (prefab, position, rotation);
		instance.position = position;
		instance.gameObject.SetActive (true);
		pool.spawned.Add (instance);
		return instance;
	}

	public void Despawn (Transform instance)
	{
		prefabPools.Find (p => p.spawned.Remove (instance)).despawned.Push (instance);
		instance.gameObject.SetActive (false);
	}

	private void OnDestroy ()
	{
		SpawnPool pool;
		if (PoolManager.Pools.TryGetValue (name, out pool) && pool == this) {
			PoolManager.Pools.Remove (name);
		}
	}
}

public class PrefabPool
{
	public Transform prefab;
	internal readonly List<Transform> spawned = new List<Transform> ();
	internal readonly Stack<Transform> despawned = new Stack<Transform> ();

	public PrefabPool (Transform prefab)
	{
		this.prefab = prefab;
	}
}
