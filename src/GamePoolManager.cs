using UnityEngine;

/// <summary>
/// Game pool manager.
/// </summary>
public class GamePoolManager : MonoBehaviour {
        public static GamePoolManager Instance;       
        private SpawnPool carPool;
        
		public SpawnPool CarPool {
			get { return carPool;}
		}
		
		/// <summary>
		/// Awake this instance.
		/// </summary>
		private void Awake ()
		{
                Instance = this;
                // Creates the "CarPool" pool in Awake, so addCarPrefab must not be called before
                // this Awake has run.
                carPool = PoolManager.Pools.Create ("CarPool");
        }
		
		/// <summary>
		/// Adds the car prefab.
		/// </summary>
		/// <param name="car">Car.</param>
		public void addCarPrefab (PrefabPool car)
		{
                carPool.CreatePrefabPool (car);
				
        }
}
