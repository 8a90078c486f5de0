/*
 * Steps a level through an ordered list of enemy groups, one group at a time. Each frame, Update
 * finds the first group in the array that still exists and enables only the matching collision
 * components on the object named "shortSword". It then checks whether the current group has lost
 * all its active box colliders; if so, that group is destroyed, the counters advance and the next
 * group is switched on. After N groups are cleared, Update raises the matching static
 * clear-message flag. Once gameUI1 reports that checkpoint as cleared, it enables playerautostart
 * on "Third Person Control" and schedules a method that closes that checkpoint step five seconds
 * later.
 */
using UnityEngine;

[System.Serializable]
public class enemys : MonoBehaviour
{
    /// <summary>
    /// Index of the group now being fought, which also equals the number of groups cleared so far.
    /// Update raises it by one per clear, and the weapon chain runs only while it is at most 7.
    /// </summary>
    public int EnemyCollectionActive = 0;
    /// <summary>
    /// Groups in fight order. Cleared entries are destroyed, and Unity's overloaded bool test on a
    /// destroyed entry gives false. Update relies on that to find the first surviving group.
    /// Entries after the current one are switched on only when the one before them is cleared.
    /// </summary>
    public GameObject[] enemyCollection;
    /// <summary>
    /// Set to true only by setEnemyStatus; Start puts it back to false.
    /// </summary>
    public bool enemyactivestatus = false;
    /// <summary>
    /// Static flags, so other scripts can read them without a reference to this component. Their
    /// values also outlive a scene reload, which is why Start clears them. Update sets flag N once
    /// N groups have been cleared.
    /// </summary>
    static public bool showLevelClearMessage1 = false;
    static public bool showLevelClearMessage2 = false;
    static public bool showLevelClearMessage3 = false;
    static public bool showLevelClearMessage4 = false;
    static public bool showLevelClearMessage5 = false;  
    static public bool showLevelClearMessage6 = false;    
    static public bool showLevelClearMessage7 = false;    
    static public bool showLevelClearMessage8 = false;        
    /// <summary>
    /// Guards for the per-checkpoint step in Update. The step for checkpoint N runs only while
    /// pointN is true, and it stays true until the delayed pointNbool call sets it false.
    /// </summary>
    static public bool point1=true;
    static public bool point2=true;
    static public bool point3=true;
    static public bool point4=true;
    static public bool point5=true;    
    static public bool point6=true;    
    static public bool point7=true;    
    /// <summary>
    /// Raised together with EnemyCollectionActive on every clear. Start does not reset it, so it
    /// holds its inspector value plus the number of clears.
    /// </summary>
    public int Checkpoint = 0;
    public GUISkin fireb;
    /// <summary>
    /// Static, and cleared in Start together with the other shared flags.
    /// </summary>
    static public bool checkpointclear=false;
        // Use this for initialization
    public void Start (){
        // Static fields keep their values across scene loads, so each start of this component puts
        // the shared flags back to their starting values before any group is checked.
        checkpointclear=false;
        showLevelClearMessage1 = false;
        showLevelClearMessage2 = false;
        showLevelClearMessage3 = false;
        showLevelClearMessage4 = false;
        showLevelClearMessage5 = false;  
        showLevelClearMessage6 = false;   
        showLevelClearMessage7 = false;  
        // Reopening every checkpoint guard lets each checkpoint step in Update run again in a
        // fresh run of the level.
        point1=true;
        point2=true;
        point3=true;
        point4=true;
        point5=true;
        point6=true;
        point7=true;       
        enemyactivestatus = false;          
    }
	
	// Update is called once per frame
    public void Update (){

            // Weapon setup runs while fewer than eight groups have been cleared. The else-if chain
            // tests entries in order and takes the lowest-indexed group that still exists, so at
            // most one block runs per frame. Each block turns on the collision components meant
            // for that group and turns off all the others listed.
            if (EnemyCollectionActive <= 7) {

                // Group 0 is the first surviving group: only playerswordcollision1 is enabled.
                if (enemyCollection[0])
                    {
                        // Each line looks up the object named "shortSword" again. If the object is
                        // renamed in the scene, every line in this method has to be changed to
                        // match.
                        GameObject.Find("shortSword").GetComponent<playerswordcollision1>().enabled = true;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision2>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision3>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision4>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision5>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision6>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision7>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision9>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision10>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision11>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision12>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision13>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision14>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision15>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision16>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision17>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision18>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision19>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollisioncoveredarmor>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<finalenemycollision>().enabled = false;            
                    }

                    else        if (enemyCollection[1])
                    {
                        // Group 1 is the first survivor, so collision2 and collision3 are on. For
                        // example, when group 0 was destroyed last frame, entry 0 now tests false
                        // and entry 1 tests true. This block then switches the sword from
                        // collision1 to collision2 and collision3.
                        GameObject.Find("shortSword").GetComponent<playerswordcollision1>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision2>().enabled = true;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision3>().enabled = true;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision4>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision5>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision6>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision7>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision9>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision10>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision11>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision12>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision13>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision14>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision15>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision16>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision17>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision18>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision19>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollisioncoveredarmor>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<finalenemycollision>().enabled = false;                     
                    }

                    else        if (enemyCollection[2])
                    {
                        // Group 2 is the first survivor: collision4, collision5 and collision6 are
                        // on.
                        GameObject.Find("shortSword").GetComponent<playerswordcollision1>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision2>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision3>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision4>().enabled = true;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision5>().enabled = true;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision6>().enabled = true;
                        // The covered-armor component is enabled only in this block, that is, only
                        // while group 2 is the first surviving group.
                        GameObject.Find("shortSword").GetComponent<playerswordcollisioncoveredarmor>().enabled = true;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision7>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision9>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision10>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision11>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision12>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision13>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision14>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision15>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision16>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision17>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision18>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision19>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<finalenemycollision>().enabled = false;                     
                    }

                    else        if (enemyCollection[3])
                    {
                        // Group 3 is the first survivor: collision7, collision9 and collision10
                        // are on. No block in this chain touches a playerswordcollision8
                        // component.
                        GameObject.Find("shortSword").GetComponent<playerswordcollision1>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision2>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision3>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision4>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision5>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision6>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision7>().enabled = true;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision9>().enabled = true;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision10>().enabled = true;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision11>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision12>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision13>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision14>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision15>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision16>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision17>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision18>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision19>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollisioncoveredarmor>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<finalenemycollision>().enabled = false;                      
                    }

                    else        if (enemyCollection[4])
                    {
                        // Group 4 is the first survivor: collision11 to collision14 are on.
                        GameObject.Find("shortSword").GetComponent<playerswordcollision1>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision2>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision3>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision4>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision5>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision6>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision7>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision9>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision10>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision11>().enabled = true;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision12>().enabled = true;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision13>().enabled = true;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision14>().enabled = true;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision15>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision16>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision17>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision18>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision19>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollisioncoveredarmor>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<finalenemycollision>().enabled = false;                     
                    }

                    else        if (enemyCollection[5])
                    {
                        // Group 5 is the first survivor: collision15 to collision17 are on.
                        GameObject.Find("shortSword").GetComponent<playerswordcollision1>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision2>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision3>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision4>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision5>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision6>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision7>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision9>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision10>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision11>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision12>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision13>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision14>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision15>().enabled = true;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision16>().enabled = true;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision17>().enabled = true;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision18>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision19>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollisioncoveredarmor>().enabled = false;        
                        GameObject.Find("shortSword").GetComponent<finalenemycollision>().enabled = false;                
                    }

                    else        if (enemyCollection[6])
                    {
                        // Group 6 is the first survivor: collision18 and collision19 are on.
                        GameObject.Find("shortSword").GetComponent<playerswordcollision1>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision2>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision3>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision4>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision5>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision6>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision7>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision9>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision10>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision11>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision12>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision13>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision14>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision15>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision16>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision17>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision18>().enabled = true;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision19>().enabled = true;
                        GameObject.Find("shortSword").GetComponent<playerswordcollisioncoveredarmor>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<finalenemycollision>().enabled = false;                    
                    }

                    else        if (enemyCollection[7])
                    {
                        // Group 7 is the first survivor: every numbered sword component and the
                        // covered-armor component are off.
                        GameObject.Find("shortSword").GetComponent<playerswordcollision1>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision2>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision3>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision4>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision5>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision6>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision7>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision9>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision10>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision11>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision12>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision13>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision14>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision15>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision16>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision17>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision18>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollision19>().enabled = false;
                        GameObject.Find("shortSword").GetComponent<playerswordcollisioncoveredarmor>().enabled = false;
                        // finalenemycollision is enabled only here, for the eighth and last group
                        // the chain handles.
                        GameObject.Find("shortSword").GetComponent<finalenemycollision>().enabled = true;                   
                    }

            }

            // Clear test: the index is still inside the array, the current group is itself active,
            // and none of its active descendants has a BoxCollider. GetComponentsInChildren
            // without arguments skips inactive objects, so colliders on switched-off children do
            // not count. An inactive group would also report none, so the activeSelf check stops a
            // group that has not been switched on from counting as cleared.
            if (EnemyCollectionActive < enemyCollection.Length && enemyCollection[EnemyCollectionActive].GetComponentsInChildren<BoxCollider>().Length == 0 && enemyCollection[EnemyCollectionActive].activeSelf)
            {
                // Destroy takes effect at the end of the frame. The weapon chain above therefore
                // sees this entry as gone from the next frame on.
                Destroy(enemyCollection[EnemyCollectionActive]);
                // Starting from 0, clearing the group at index 2 leaves both Checkpoint and
                // EnemyCollectionActive at 3.
                Checkpoint++;
                // The index is raised before the activation below, so the group switched on is the
                // new current one. If this was the last entry, nothing is activated. The clear
                // test then stops, because the index now equals the array length.
                EnemyCollectionActive++;
                // The group after the cleared one, if any, is switched on in the same frame, so its
                // colliders are checked from the next frame onward.
                if (EnemyCollectionActive < enemyCollection.Length) enemyCollection[EnemyCollectionActive].SetActive(true);
            }

          // Checkpoint step for N cleared groups, with N from 1 to 7; at 8 or more no branch runs.
          // The step raises showLevelClearMessageN at once, then waits for the static
          // gameUI1.checkpointclearedN flag. When that flag is true, it enables playerautostart on
          // the object named "Third Person Control" and asks for pointNbool in 5 seconds. pointN
          // stays true until that call lands, so the branch keeps running, and calling Invoke, on
          // every frame until then. For example, right after the first clear the index is 1, so
          // message 1 shows and auto-start waits on checkpointcleared1.
          if (EnemyCollectionActive == 1 && point1 == true){showLevelClearMessage1 = true;if(gameUI1.checkpointcleared1){GameObject.Find("Third Person Control").GetComponent<playerautostart>().enabled = true;Invoke("point1bool",5);}}
          else if (EnemyCollectionActive == 2 && point2 == true){showLevelClearMessage2 = true;if(gameUI1.checkpointcleared2){GameObject.Find("Third Person Control").GetComponent<playerautostart>().enabled = true;Invoke("point2bool",5);}}
          else if (EnemyCollectionActive == 3 && point3 == true){showLevelClearMessage3 = true;if(gameUI1.checkpointcleared3){GameObject.Find("Third Person Control").GetComponent<playerautostart>().enabled = true;Invoke("point3bool",5);}}
          else if (EnemyCollectionActive == 4 && point4 == true){showLevelClearMessage4 = true;if(gameUI1.checkpointcleared4){GameObject.Find("Third Person Control").GetComponent<playerautostart>().enabled = true;Invoke("point4bool",5);}}
          else if (EnemyCollectionActive == 5 && point5 == true){showLevelClearMessage5 = true;if(gameUI1.checkpointcleared5){GameObject.Find("Third Person Control").GetComponent<playerautostart>().enabled = true;Invoke("point5bool",5);}}
          else if (EnemyCollectionActive == 6 && point6 == true){showLevelClearMessage6 = true;if(gameUI1.checkpointcleared6){GameObject.Find("Third Person Control").GetComponent<playerautostart>().enabled = true;Invoke("point6bool",5);}}
          else if (EnemyCollectionActive == 7 && point7 == true){showLevelClearMessage7 = true;if(gameUI1.checkpointcleared7){GameObject.Find("Third Person Control").GetComponent<playerautostart>().enabled = true;Invoke("point7bool",5);}}           
    }
    /// <summary>
    /// Targets of the delayed Invoke calls in Update, which name them by string. Renaming one
    /// breaks its Invoke without a compile error. Setting pointN to false ends the step for that
    /// checkpoint until Start runs again.
    /// </summary>
    public void point1bool () {point1=false;}
    public void point2bool () {point2=false;}
    public void point3bool () {point3=false;}
    public void point4bool () {point4=false;}
    public void point5bool () {point5=false;}    
    public void point6bool () {point6=false;}    
    public void point7bool () {point7=false;}    
    /// <summary>
    /// Switches on the group at the current index and records that in enemyactivestatus. Update
    /// only switches on groups that follow a clear, so the first group must be switched on here, or
    /// already be active in the scene, before its clear test can pass.
    /// </summary>
    public void setEnemyStatus() {
        enemyCollection[EnemyCollectionActive].SetActive(true);
        enemyactivestatus = true;
    }
}
