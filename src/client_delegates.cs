/*
 * Declares callback signatures for friend-list updates, generic events, typed icon resource loads
 * and cover-load completion, plus a widget-type interface.
 */
using System.Collections.Generic;

public delegate void FriendListUpdateHandler(List<FriendInfo> friendList);

public delegate void HandleEvent(object objParam);

public delegate void IconResLoadCallBack<T>(ResEntity<T> resEntity);

public delegate void LoadCoverDone();

internal interface ILabelExtWidget
{
    ELabelExtWidgetType widgetType { get; }
}
