using UnityEngine;

public enum GoalType { Score, Piece }

/// <summary>
/// The player's goal in the current level: reaching the level's score, or collecting the ship parts.
/// </summary>
public class PlayerGoalScript : MonoBehaviour {
	public GoalType goalType;
}
