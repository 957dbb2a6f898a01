/*
 * Runs the mode-select screen transition by triggering the in or out animation on each GEAnim in
 * ButtonsMode.
 */
using UnityEngine;
using UnityEngine.UI;

public class TransitionManager : MonoBehaviour {
    [Header("Home")]
    [Header("Delay")]
    public GEAnim[] AnimToPlay;

    [Header("ModeSelect")]
    public GEAnim[] ButtonsMode;

    // Use this for initialization
    void Start () {

    }
	
	// Update is called once per frame
	void Update () {
        
	}

    public void GoToModeSelect()
    {
        foreach (GEAnim anim in ButtonsMode)
        {
            // Each button is first reset to its move-in start position, so the move-in starts from
            // the same spot on every call.
            anim.transform.localPosition = anim.m_MoveIn.BeginPos;
            anim.MoveIn();
        }
    }

    public void BackFromSelectMode()
    {
        foreach (GEAnim anim in ButtonsMode)
        {
            anim.MoveOut();
        }
    }
    
}
