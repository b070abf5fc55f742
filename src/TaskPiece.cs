/*
 * Ties one pickup, enemy or item to the task manager. At Start it reads the task type and caches
 * the one component that can show completion for that type. When the object is destroyed, it
 * reports to the manager if that component's flag says the task step was done. Destroying the
 * object without the flag set reports nothing.
 */
using UnityEngine;

public class TaskPiece : MonoBehaviour
{
    private EnemyScript deadScript;
    private CoinScriptSP coinScript;
    private ShipCollectedScript shipScript;
    private HeartScript heartScript;
    public TaskManagerScript taskManager;
    
    private TaskType taskType;

	// Use this for initialization
	void Start ()
    {
        taskType = taskManager.taskType;
        if (taskType == TaskType.Kill)
        {
            // For kill tasks the flag lives on the first child's DeadZone.
            deadScript = transform.GetChild(0).FindChild("DeadZone").GetComponent<EnemyScript>();
        }
        if (taskType == TaskType.Collect)
        {
            coinScript = GetComponent<CoinScriptSP>();
        }
        if(taskType == TaskType.CollectNoCoin)
        {
            shipScript = GetComponent<ShipCollectedScript>();
        }
        if (taskType == TaskType.Find)
        {
            heartScript = GetComponent<HeartScript>();
        }
	}
	
	void OnDestroy ()
    {
        if (taskType == TaskType.Collect)
        {
            if (coinScript.collected)
            {
                taskManager.AddComplete();
            }
        }

        if (taskType == TaskType.CollectNoCoin)
        { 
            if (shipScript.collected)
            {
                taskManager.AddComplete();
            }
        }
        if (taskType == TaskType.Find)
        {
            if (heartScript.found)
            {
                // Find tasks call Found instead of AddComplete.
                taskManager.Found();
            }
        }
        if (taskType == TaskType.Kill)
        {
            if (deadScript.dead)
            {
                taskManager.AddComplete();
            }
        }

    }
}
