/*
 * Fills a local 61-entry position table on Start, where entry i+1 equals 12719 plus 420 times i.
 */
using UnityEngine;

public class LevelPositionCalculate : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
				int[] LeveltotalPos = new int[61];
				LeveltotalPos[0] = 12719;
				for (int i = 0; i < 60; i++) {
						LeveltotalPos[i + 1] = LeveltotalPos[0] + (420 * i);
				}
	}
}
