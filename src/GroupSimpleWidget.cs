/*
 * Base for business-card sections with a three-step flow: check visibility, then query data, then
 * receive it asynchronously. This base always reports visible and does nothing on query or
 * receipt.
 */
using UnityEngine;

[AddComponentMenu("rrmusic/BusinessCard/GroupSimpleWidget")]
public class GroupSimpleWidget : MonoBehaviour {
	/////////////////////////////////////////////////////////////////////
	// 当界面可视后，外界接口会回掉该接口
	// 子模块如果要拉取数据，应该放在这里，日用数据不找会被频繁拉取
	/////////////////////////////////////////////////////////////////////
	// 1.是否可以显示在界面中
	public bool isVisibleInPanel() {
		return true;
	}
	// 2.如果可以显示，会填用数据拉取接口。
	//   子类需要重载自己的查询函数
	public virtual void QueryDetailInfo() {
	}
	// 3.异步返回拉取数据接口，收到该接口后
	public virtual void OnRecvDetailInfo(object param) {
	}
}
