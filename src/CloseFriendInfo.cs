/*
 * Wraps the ZenmeTec close-friend record for list controls, keyed by the friend's CharId, and
 * copies a source into itself by a Thrift serialize and deserialize round trip.
 */
using ZenmeTec;

public class CloseFriendInfo : ZenmeTec.CloseFriendInfo, OptListCtrl.OptListItem
{
	public long UniqueId
	{
		get
		{
			return this.PlayerBaseInfo.CharId;
		}
	}

	public CloseFriendInfo(ZenmeTec.CloseFriendInfo info)
	{
		this.Copy(info);
	}

	public CloseFriendInfo()
	{
	}

	public void Copy(ZenmeTec.CloseFriendInfo info)
	{
		if (info == null)
		{
			return;
		}
		byte[] buf = ClientThriftSerialize.Serialize(info);
		ClientThriftSerialize.DeSerialize(this, buf);
	}
}
