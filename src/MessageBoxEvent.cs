using UnityEngine;

// call this script by the UIEvent
public class MessageBoxEvent : MonoBehaviour
{
	void OnHide()
	{
		MessageBox.Instance.Hide();
	}
	void OnCancel()
	{
		MessageBox.Instance.Cancel();
	}
	void OnOK()
	{
		MessageBox.Instance.OK();
	}
};
