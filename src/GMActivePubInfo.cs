/*
 * Pairs an activity id with the sprite of its check button.
 */
using UnityEngine;
using ZenmeTec;
using Thrift.Protocol;

public class GMActivePubInfo
{
    public int iActiveId = 0;
    public UISprite SprCheckBtn = null;   
}
