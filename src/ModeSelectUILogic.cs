/*
 * Holds static mode-select state that slider events write and others read. Start resets the music
 * mode to dynamic and turns off the selection sound.
 */
using UnityEngine;

public class ModeSelectUILogic : MonoBehaviour
{
    /// <summary>
    /// The selection is kept as an int and converted to and from EDanceMode through
    /// currSelDanceMode.
    /// </summary>
    static int m_nCurrSelMode = 1;
    static bool bPlaySound = false;
	// Use this for initialization
	void Start () {
        SelectMuscMgr.Instance.MusicMode =  EDanceMode.DANCE_MODE_DYNAMIC;
        PlaySound = false;
	}

    public static EDanceMode currSelDanceMode
    {
        set { m_nCurrSelMode = (int)value; }
        get { return (EDanceMode)m_nCurrSelMode; }
    }

    public static bool PlaySound
    {
        set { bPlaySound = value; }
        get { return bPlaySound; }
    }
}
