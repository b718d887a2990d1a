// 玩家图片文件名中的类型字段，与 EUploadSubPicType 同序
public enum EPhotoType
{
    /// <summary>
    /// Explicit values 0 to 4 fix each type's number in the file name.
    /// </summary>
    head_icon_min = 0,
    head_icon = 1,
    head_big_icon = 2,
    photo = 3,
    photo_preview = 4,
}
