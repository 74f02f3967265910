using UnityEngine;
/*
	Enum for AI types
*/

public enum aiState {
	/// <summary>
	/// Each AI is in exactly one of these states at a time.
	/// </summary>
	wandering,
	chasing,
	attacking
}
