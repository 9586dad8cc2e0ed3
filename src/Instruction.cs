using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Instruction.
/// </summary>
public class Instruction : MonoBehaviour
{

        /// <summary>
        /// Used to set to visible portion of the sprite.
        /// </summary>
        private float clipRegionW;

        /// <summary>
        /// Used to set the visible portion of the sprite.
        /// </summary>
        private float clipRegionX = 0.5f;

        /// <summary>
        /// Defines the animation speed.
        /// </summary>
        private float diffWidth = 0.01f;

        /// <summary>
        /// Used to count number of frames.
        /// </summary>
        private int counter;

        /// <summary>
        /// Start is called on the frame when a script is enabled just before 
        /// any of the Update methods is called the first time.
        /// </summary>
        void Start()
        {
                // Starts fully hidden, with a zero-width clip rect centred at x 0.5.
                GetComponent<tk2dClippedSprite>().ClipRect = new Rect(clipRegionX, 0f, clipRegionW, 1f);
                StartCoroutine(startAnimation());
        }

        /// <summary>
        /// Starts animation.
        /// </summary>
        private IEnumerator startAnimation()
        {
                yield return new WaitForSeconds(0.02f);
                // Each 0.02 s step widens the rect by 0.01 and moves it left by 0.005, so it grows
                // out from the centre. After about 100 steps x drops below 0 and the width reaches
                // about 1.
                if (clipRegionX >= 0f)
                {
                        clipRegionW += diffWidth;
                        clipRegionX -= diffWidth / 2;
                        GetComponent<tk2dClippedSprite>().ClipRect = new Rect(clipRegionX, 0f, clipRegionW, 1f);
                        StartCoroutine(startAnimation());
                }
                else
                {
                        // Counts completed reveals.
                        counter++;
                        StopCoroutine("startAnimation");
                        yield return new WaitForSeconds(1.0f);
                        StartCoroutine(stopAnimation());
                }
        }

        /// <summary>
        /// Stops Animation.
        /// </summary>
        private IEnumerator stopAnimation()
        {
                yield return new WaitForSeconds(0.02f);
                // The reverse shrinks the rect toward the centre until x passes 0.5. It then snaps
                // to the exact hidden rect, dropping float drift.
                if (clipRegionX <= 0.5f)
                {
                        clipRegionW -= diffWidth;
                        clipRegionX += diffWidth / 2;
                        GetComponent<tk2dClippedSprite>().ClipRect = new Rect(clipRegionX, 0f, clipRegionW, 1f);
                        StartCoroutine(stopAnimation());
                }
                else
                {
                        clipRegionX = 0.5f;
                        clipRegionW = 0.0f;
                        GetComponent<tk2dClippedSprite>().ClipRect = new Rect(clipRegionX, 0f, clipRegionW, 1f);
                        StopCoroutine("stopAnimation");
                        // Allows a second reveal: the reveal and hide play twice, then the sprite
                        // stays hidden.
                        if (counter <= 1)
                        {
                                yield return new WaitForSeconds(1.0f);
                                StartCoroutine(startAnimation());
                        }
                }
        }
}
