/*
 * Drives a spinning wait indicator. Each Update first checks the timeout, then turns the object 30
 * degrees about its Z axis at most once every 0.15 seconds of real time. Setting Visiable to true
 * shows the object and records the start time. Once TimeOut seconds have passed, the object hides
 * itself and clears that time.
 */
using UnityEngine;

public class LoadingWaitEvent : MonoBehaviour

{
	private float m_fTime;
	public float TimeOut; //Visiable=true, ŤŅôťáĆŚŹĮšĽ•ŤģĺÁĹģÁ≠ČŚĺÖŚźĆś≠•ť°ĶťĚĘšłäÁöĄŤŅěÁĽ≠ŚąáśćĘÁīĮŤģ°Ś§ßŚįŹ
	private float m_fTimeoutStarttime;

	private float INTERVAL_TIME = 0.15f; // 5rpsÁöĄrefresh rate
	private float ROTATION_ANGLE = 30f;

	void Awake ()
    {

    }

    // Use this for initialization
    void Start()
	{
		m_fTime = Time.realtimeSinceStartup;
		// ŤģĺÁĹģŚąĚŚßčś°ÜŚįļÁĘďÁāļŤČ≤
		this.gameObject.transform.Rotate (new Vector3 (0, 1, 0), 180f);
	}

	void OnDestory ()
	{
	}

	// Update is called once per frame
	void Update ()
	{
		UpdateTimeOut ();
		UpdateRota ();
	}

	// ŤŅčŚļ¶ś°ÜŚįļÁĘďśóčŤĹ¨
	private void UpdateRota (){
		// Uses realtimeSinceStartup, so the spin keeps its pace even when Time.timeScale is zero.
		if (Time.realtimeSinceStartup < m_fTime + INTERVAL_TIME) {
			return;
		}
		m_fTime = Time.realtimeSinceStartup;

		this.gameObject.transform.Rotate (new Vector3 (0, 0, 1), ROTATION_ANGLE);
	}

	// ŤŅčŚļ¶ś°ÜŤ∂Öśó∂ś£ÄśĶč
	private void UpdateTimeOut ()
    {
		if( IsTimeOut() ) {
			//Śą§ÁźÜŚ∑≤ŤŅáŚéĽÁöĄśó∂ťóī
			float curTime = Time.realtimeSinceStartup;
			if( curTime - m_fTimeoutStarttime > TimeOut)
				Visiable = false; //ŚąįśúüšļÜ,ŚÖ≥ťó≠ŤŅõŚļ¶ś°Ü
		}
	}

	public bool Visiable
	{
		set
		{
			if(value)
			{
				//ŤģĺŚģöšłļśėĺÁ§ļŚąôŤģįŚĹēŚĹďŚČćśó∂ťóī
				m_fTimeoutStarttime = Time.realtimeSinceStartup;
                this.gameObject.SetActive(true);
			} else {
				m_fTimeoutStarttime = 0;
                this.gameObject.SetActive(false);
			}
		}
	}

	private bool IsTimeOut()
	{
		// A cleared start time of zero means no timeout is running.
		if( m_fTimeoutStarttime > 0.1f) //˝őĄÜúŚĀöŚą§Śģö
			return true;
		else 
			return false;
	}
}
