using UnityEngine;

public enum TaskType { Kill, Collect, CollectNoCoin, Find }

/// <summary>
/// Counts the task pieces done and opens the level's way out once all of them are.
/// </summary>
public class TaskManagerScript : MonoBehaviour {
	public TaskType taskType;
	public int piecesToComplete;
	private int completed;

	public void AddComplete () {
		completed++;
		if (completed >= piecesToComplete) {
			Found();
		}
	}

	public void Found () {
		GameObject.Find("_LevelInfoContainer SP").GetComponent<LevelInfoContainerScript>().TryToOpenWayOut(true);
	}
}
