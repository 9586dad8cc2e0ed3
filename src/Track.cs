using UnityEngine;

/// <summary>
/// A track prefab, spawned from and recycled into the track pool.
/// </summary>
public class Track : MonoBehaviour
{
	/// <summary>
	/// Registers this prefab in the track pool, creating the pool when it is missing.
	/// </summary>
	public void CreatePool ()
	{
		if (!PoolManager.Pools.ContainsKey (Constants.TRACK_POOL_NAME)) {
			PoolManager.Pools.Create (Constants.TRACK_POOL_NAME);
		}
		PoolManager.Pools [Constants.TRACK_POOL_NAME].CreatePrefabPool (new PrefabPool (transform));
	}

	/// <summary>
	/// Spawns an instance of this prefab at the position.
	/// </summary>
	public Track Spawn (Vector3 position)
	{
		return PoolManager.Pools [Constants.TRACK_POOL_NAME].Spawn (transform, position, Quaternion.identity).GetComponent<Track> ();
	}

	/// <summary>
	/// Despawns this instance back into the track pool.
	/// </summary>
	public void Recycle ()
	{
		PoolManager.Pools [Constants.TRACK_POOL_NAME].Despawn (transform);
	}
}
