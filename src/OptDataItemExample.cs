/*
 * Example list item whose identifier for OptListCtrl is its charId.
 */
using UnityEngine;

public class OptDataItemExample : OptListCtrl.OptListItem
{
    public long UniqueId { get { return charId; } }

    public long charId = 0;
    public string name = string.Empty;
};
