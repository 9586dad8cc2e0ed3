/*
 * Builds the scrolling road for the chosen theme. Awake reads the theme from PlayerPrefs, prepares
 * that theme's track pools, spawns the first track at the origin and sets the track length. After
 * that, RecycleTrack is called with a track object: it returns the oldest allocated track to its
 * pool when more than one exists, then spawns a random variant one track length above that
 * object's parent. GameManager's AllocatedTrackList is the shared queue, with new tracks added at
 * the end and old ones removed from the front.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class GameSceneTrackCollection : MonoBehaviour
{
        public 
        GameObject[] jungleTracks_1536_2048;
		public GameObject[] countrySideTracks_1536_2048;
		public GameObject[] beachTracks_1536_2048;

		public GameObject[] snowTracks_1536_2048;
               
        public GameObject[] iPadTracks;
        private int selectedTheme;

        #region MONO_BEHAVIOUR_METHODS

    
		private void Awake ()
		{
                // GetInt yields 0 when no theme was ever saved.
                selectedTheme = PlayerPrefs.GetInt ("Theme");                
                CreateTracksPool ();
                AllocateTrack (Vector3.zero);        
				GameManager.Instance.TrackLength = Constants.IPAD_TRACK_LENGTH;
        }
    
        #endregion //MONO_BEHAVIOUR_METHODS

        #region PRIVATE_METHODS

    
		private void CreateTracksPool ()
		{
                // Pools are created only when the track index equals the 2048x1536 constant;
                // otherwise no CreatePool call is made for any theme.
                if (selectedTheme == Constants.JUNGLE_THEME && GameManager.Instance.TrackIndex == Constants.BG_2048X1536_INDEX) {
                        foreach (GameObject track in jungleTracks_1536_2048) {
                                track.GetComponent<Track> ().CreatePool ();
                        }
                } else if (selectedTheme == Constants.COUNTRY_SIDE_THEME && GameManager.Instance.TrackIndex == Constants.BG_2048X1536_INDEX) {
                        foreach (GameObject track in countrySideTracks_1536_2048) {
                                track.GetComponent<Track> ().CreatePool ();
                        }
                } else if (selectedTheme == Constants.BEACH_THEME && GameManager.Instance.TrackIndex == Constants.BG_2048X1536_INDEX) {
                        foreach (GameObject track in beachTracks_1536_2048) {
                                track.GetComponent<Track> ().CreatePool ();
                        }
                } else if (selectedTheme == Constants.SNOW_THEME && GameManager.Instance.TrackIndex == Constants.BG_2048X1536_INDEX) {
                        foreach (GameObject track in snowTracks_1536_2048) {
                                track.GetComponent<Track> ().CreatePool ();
                        }

                }                                
        }
    
    
		public void AllocateTrack (Vector3 position)
		{
								
                int trackCounter = 0;
                // Integer Range gives 0 to 9: values 0 to 7 pick variant 0 (80%), 8 picks variant
                // 1 and 9 picks variant 2 (10% each), so every theme array needs at least three
                // entries.
                int random = UnityEngine.Random.Range (0, 10);
                if (random <= 7) {
                        trackCounter = 0;
                } else if (random <= 8) {
                        trackCounter = 1;
                } else if (random <= 9) {
                        trackCounter = 2;
                }
                
                Track currentTrack = null;
                
                if (selectedTheme == Constants.JUNGLE_THEME) {
                        currentTrack = jungleTracks_1536_2048 [trackCounter].GetComponent<Track> ().Spawn (position);
								
                } else if (selectedTheme == Constants.COUNTRY_SIDE_THEME) {
                        currentTrack = countrySideTracks_1536_2048 [trackCounter].GetComponent<Track> ().Spawn (position);
								
                } else if (selectedTheme == Constants.BEACH_THEME) {
                        currentTrack = beachTracks_1536_2048 [trackCounter].GetComponent<Track> ().Spawn (position);
								
                } else if (selectedTheme == Constants.SNOW_THEME) {
                        currentTrack = snowTracks_1536_2048 [trackCounter].GetComponent<Track> ().Spawn (position);
								
                }
                
				currentTrack.transform.parent = GameManager.Instance.tracks;
                
                GameManager.Instance.AllocatedTrackList.Add (currentTrack.gameObject);
        }

        #endregion //PRIVATE_METHODS
    
		public void RecycleTrack (GameObject trackObject)
		{
                // Removing only when more than one track is allocated keeps the track the player
                // is on. Starting from the single track made in Awake, the first recycle grows the
                // list to two, and later recycles keep it at two if nothing else allocates.
                if (GameManager.Instance.AllocatedTrackList.Count > 1) {
                        RemoveTrack ();
                }

                GenerateTrack (trackObject);
        }
    
    
		private void RemoveTrack ()
		{
                // Index 0 is the oldest track, since AllocateTrack adds new tracks to the end.
                GameObject removeTrackObject = GameManager.Instance.AllocatedTrackList [0];

                removeTrackObject.GetComponent<Track> ().Recycle ();
				
                GameManager.Instance.AllocatedTrackList.Remove (removeTrackObject);
                
        }
    
    
		private void GenerateTrack (GameObject trackObject)
		{        
				
                // Uses the parent's position, so the object passed in is expected to be a child of
                // a track; with the parent at y 0 and a TrackLength of L, the new track lands at y
                // L.
                Vector3 trackPrefabPosition = trackObject.transform.parent.position;
                Debug.Log ("Track Length : " + GameManager.Instance.TrackLength);
				trackPrefabPosition.y += GameManager.Instance.TrackLength;
				
                AllocateTrack (trackPrefabPosition);
        }
}
