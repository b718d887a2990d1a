// 角色性别（0 男，1 女），与 EAvatarSex 同值
public enum HeroSex
{
    TYPE_MALE = 0,
    TYPE_FEMALE = 1,
}
