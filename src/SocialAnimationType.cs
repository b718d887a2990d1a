/*
 * Who a social relationship pose (SocialAnimation) is for; Both rows are listed for every kind.
 */
public enum SocialAnimationType
{
    Both,
}
