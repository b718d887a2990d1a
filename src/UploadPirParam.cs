/*
 * Data passed around photo uploads. UploadPicParam gives defaults that subclasses can override:
 * Photo type, Ready state, zero progress and no server file name. The two clip-result structs pair
 * a file name with a temporary texture. UploadPhotoResult stores up to three names in generic
 * slots and exposes each only under the matching type.
 */
using UnityEngine;

public class UploadPicInfo
{
	public EUploadSubPicType subType;

	public string srvFileName;
}

public class UploadPicParam
{
	public virtual EUploadPicType UploadType => EUploadPicType.Photo;

	public virtual EUploadPicState CurrState => EUploadPicState.Ready;

	public virtual float Progress => 0f;

	public virtual string GetSrvFileName(EUploadSubPicType subType)
	{
		return null;
	}
}

public struct HeadIconClipResult
{
	public string fileName;

	public Texture2D texTempHeadIcon;

	public HeadIconClipResult(string name, Texture2D tex)
	{
		fileName = name;
		texTempHeadIcon = tex;
	}
}

public struct PhotoClipResult
{
	public string fileName;

	public Texture2D texTempPhoto;

	public PhotoClipResult(string name, Texture2D tex)
	{
		fileName = name;
		texTempPhoto = tex;
	}
}

public struct UploadPhotoResult
{
	private EUploadPicType type;

	private string fileName1;

	private string fileName2;

	private string fileName3;

	public EUploadPicType photoType => type;

	/// <summary>
	/// Each name accessor returns null when the stored type doesn't match, e.g. photoName on a
	/// head-icon result.
	/// </summary>
	public string headIconName
	{
		get
		{
			if (type == EUploadPicType.HeadIcon)
			{
				return fileName1;
			}
			return null;
		}
	}

	public string headIconTopOneName
	{
		get
		{
			if (type == EUploadPicType.HeadIcon)
			{
				return fileName2;
			}
			return null;
		}
	}

	public string headIconSecondName
	{
		get
		{
			if (type == EUploadPicType.HeadIcon)
			{
				return fileName3;
			}
			return null;
		}
	}

	public string photoName
	{
		get
		{
			if (type == EUploadPicType.Photo)
			{
				return fileName1;
			}
			return null;
		}
	}

	public string photoThumbnailName
	{
		get
		{
			if (type == EUploadPicType.Photo)
			{
				return fileName2;
			}
			return null;
		}
	}

	/// <summary>
	/// Head-icon result: all three slots are used.
	/// </summary>
	public UploadPhotoResult(string headIconName, string headIconTopOneName, string headIconSecondName)
	{
		type = EUploadPicType.HeadIcon;
		fileName1 = headIconName;
		fileName2 = headIconTopOneName;
		fileName3 = headIconSecondName;
	}

	/// <summary>
	/// Photo result: the third slot holds an empty string, and every head-icon accessor returns
	/// null.
	/// </summary>
	public UploadPhotoResult(string photoName, string photoThumbnail)
	{
		type = EUploadPicType.Photo;
		fileName1 = photoName;
		fileName2 = photoThumbnail;
		fileName3 = string.Empty;
	}
}
