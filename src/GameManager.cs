/*
 * Holds the game state for the scene as a singleton that other scripts reach through Instance:
 * speed, fuel, score, distance, lives, missiles, power-up flags, camera and track sizes, and the
 * list of live track objects. Awake resets the time scale, publishes the instance and reads the
 * chosen track index from TrackId. Scripts that read Instance in their own Awake, such as
 * GameSceneTrackCollection, need this Awake to run first. Most members are plain get/set
 * properties with no checks, so callers do any clamping, as GameController does for fuel.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Game manager.
/// </summary>
public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Set in every Awake, so the GameManager that woke most recently wins.
    /// </summary>
    private static GameManager instance;

    public  GameSceneTrackCollection trackCollection;

    public static GameManager Instance
			{
        get { return instance; }
    }

		/// <summary>
		/// Awake this instance.
		/// </summary>
		private void Awake ()
		{
        // Restores normal time in case a scene is loaded while paused at time scale 0.
        Time.timeScale = 1.0f;
        instance = this;
        // Created here rather than where it is declared, so AllocatedTrackList is null until Awake
        // runs.
        allocatedTrackList = new List<GameObject>();
        trackIndex = TrackId.instance.trackId;
        
    }

		/// <summary>
		/// Start this instance.
		/// </summary>
		private void Start()
		{
        
    }
    
    
		/// <summary>
		/// Returns the list itself, so callers add and remove entries directly;
		/// GameSceneTrackCollection adds new tracks at the end and treats index 0 as the oldest.
		/// </summary>
		public List<GameObject> AllocatedTrackList
			{
			
			get { return allocatedTrackList; }
		}
    
		public int TrackIndex
			{
			get { return trackIndex; }
			set { trackIndex = value; }
		}
    
    
		public float CarSpeed 
			{
			get { return carSpeed;}
			set {carSpeed = value;}
		}
    
		public bool IsPlayerCarDead 
			{
			
			get { return isPlayerCarDead;}
			set { isPlayerCarDead = value;}
		}
    
    
		public int CarCounter 
			{
			get { return carCounter;}
			set {carCounter = value;}
		}
    
    
		public int Score 
			{
			get { return score;}
			set { score = value;}
		}
    
    
		public int Missiles 
			{
			get { return missiles;}
			set { missiles = value;}
		}
    
    
		public float Fuel 
			{
			get { return fuel;}
			set { fuel = value;}
		}
    
    
		public int Distance 
			{
			get { return distance;}
			set { distance = value;}
		}
    
		public int Life
			{
			
			get { return life; }
			set { life = value; }
		}
    
		public List<Transform> Cars
			{
			get { return cars; }
		}
    
		private float carSpeed;
		private bool isPlayerCarDead;
		private int carCounter;
		private int score;
		private float fuel;
		private int distance;
    
		/// <summary>
		/// Starting counts for each new instance.
		/// </summary>
		private int missiles = 3;
		private int life = 3;
		private bool soundFirstTime = true;
    
		private int powerUpRange = 1500;
		private int missileRange = 1000;
		private int oilSlickRange = 500;
    
		/// <summary>
		/// The speed type.
		/// </summary>
		private string speedType;
    
		private List<Transform> cars = new List<Transform>();
    
		/// <summary>
		/// True - it make the player car invisible from obstacle car.
		/// </summary>
		private bool isShieldPower;
    
		/// <summary>
		/// True  - it make the player car invisible to obstacles.
		/// </summary>
		private bool isInvisiblePower;
    
		/// <summary>
		/// The index of the track.
		/// </summary>
		private int trackIndex;
    
		private float targetHeight;
		private float cameraOrthographicsSize;
		private float trackLength;
    
		private List<GameObject> allocatedTrackList;
    
		public bool SoundFirstTime {
			get { return soundFirstTime; }
			set { soundFirstTime = value;}
		}
	
		public string SpeedType {
			get { return speedType; }
			set { speedType = value; }
		}
	
		public bool IsShieldPower {
			get { return isShieldPower; }
			set { isShieldPower = value; }
		}
	
		public bool IsInvisiblePower {
			get { return isInvisiblePower; }
			set { isInvisiblePower = value; }
		}
		
		public int PowerUpRange {
			get { return powerUpRange; }
			set { powerUpRange = value; }
		}
	
		public int MissileRange {
			get { return missileRange; }
			set { missileRange = value; }
		}
	
		public int OilSlickRange {
			get { return oilSlickRange; }
			set { oilSlickRange = value; }
		}


    
    
		public float TargetHeight {
			get { return targetHeight; }
			set { targetHeight = value; }
		}
	
		public float CameraOrthographicSize {
			get { return cameraOrthographicsSize; }
			set { cameraOrthographicsSize = value; }
		}
    
    
		public float TrackLength
			{
			get { return trackLength; }
			set { trackLength = value; }
		}

        

/// <summary>
/// Parent transform under which GameSceneTrackCollection places each spawned track.
/// </summary>
public Transform tracks;
}
