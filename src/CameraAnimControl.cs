/*
 * Plays a looping sequence of camera animation clips on the legacy Animation component. Start
 * registers each clip under its own name and finds the automatic camera script. PlayCameraAnim
 * picks the starting clip, plays it and turns automatic control off. Update then starts the next
 * clip whenever the current one finishes.
 */
using UnityEngine;

public class CameraAnimControl : MonoBehaviour {

	public AnimationClip[]		Anims;			// 摄像机动画对象
	private bool				m_bPlayingAnim;	// 是否正在播放动画
	private int					m_iPlayIndex;			// 当前播放的动画索引
	private CameraAutoControl	m_CameraControlScript;	// 摄像机自动控制脚本


	// Use this for initialization
	void Start () {
		GameObject pCameraAutoControl = GameObject.Find("/CommonScript/CameraControl");
		if(null != pCameraAutoControl)
		{
			m_CameraControlScript = pCameraAutoControl.GetComponent<CameraAutoControl>();
		}
		
		if(null != animation)
		{
			for (int i=0; i<Anims.Length; ++i)
			{
				AnimationClip anim = Anims[i];
				if(null != anim)
				{
					// Clips are registered under their names because every Play call looks them up
					// by Anims[i].name.
					animation.AddClip(anim,anim.name);
				}
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		// 判断是否播放动画
		if(m_bPlayingAnim && !animation.isPlaying)
		{
			// 自动切换到下一个动画
			m_iPlayIndex++;
			// Wrapping to 0 makes the sequence loop.
			if(m_iPlayIndex >= Anims.Length)
				m_iPlayIndex = 0;
			
			animation.Play(Anims[m_iPlayIndex].name);
		}
	}
	
	
	// 播放摄像机动画
	public void PlayCameraAnim(int iBeginIndex)
	{
		if(null == animation || Anims.Length < 1)
			return;
		
		m_bPlayingAnim = true;
		
		// An out-of-range index such as -1 advances from the current index instead. On a first
		// call that gives clip 1, or clip 0 if there is only one clip.
		if(iBeginIndex >= 0 && iBeginIndex < Anims.Length)
		{
			m_iPlayIndex = iBeginIndex;
		}
		else
		{
			// 自动切换到下一个动画
			m_iPlayIndex++;
			if(m_iPlayIndex >= Anims.Length)
				m_iPlayIndex = 0;
		}
			
		animation.Play(Anims[m_iPlayIndex].name);
		
		// 停止摄像机自己的控制
		if(null != m_CameraControlScript)
		{
			m_CameraControlScript.EnableAutoControl(false);
		}
	}
}
