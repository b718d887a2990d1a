/*
 * Plain data holder for a chat participant's character id, name, sex and photo, all set by its
 * constructor.
 */
using UnityEngine;

/// <summary>
/// 聊天玩家信息
/// </summary>
public class ChatPlayerInfo
{
    public long charId;		//玩家的角色ID编号
    public string name;	    //玩家名称
    public byte sex;		//玩家的性别
    public string photo;	//玩家的头像文件名称

    public ChatPlayerInfo(long charId, string name, byte sex, string photo)
    {
        this.charId = charId;
        this.name = name;
        this.sex = sex;
        this.photo = photo;
    }
}
