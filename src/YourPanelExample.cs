/*
 * Example panel that hands a typed data list to the OptListCtrl on the same object.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class YourPanelExample : MonoBehaviour
{
    private OptListCtrl optListCtrl;
    
    private void Awake()
    {
        optListCtrl = gameObject.GetComponent<OptListCtrl>();
    }

    //将List<OptDataItemExample>转换为List<OptListCtrl.OptListItem>（必须！）
    private static Converter<OptDataItemExample, OptListCtrl.OptListItem> cn = (OptDataItemExample data) => { return data; };
    /// <summary>
    /// ConvertAll builds a new List&lt;OptListItem&gt; because List&lt;T&gt; is not covariant; the
    /// control keeps that new list, not listData.
    /// </summary>
    public void RefreshItemExample(List<OptDataItemExample> listData)
    {
        List<OptListCtrl.OptListItem> newData = listData.ConvertAll<OptListCtrl.OptListItem>(cn);
        optListCtrl.UpdateItemList(newData);
    }
}
