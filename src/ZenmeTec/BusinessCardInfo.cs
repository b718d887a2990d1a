/*
 * Copy takes over every field that is set on another card, through the same Thrift encoding that
 * goes over the wire, so this card ends up with the same values and the same __isset flags.
 */
namespace ZenmeTec
{
  public partial class BusinessCardInfo
  {
    public void Copy(BusinessCardInfo info)
    {
      if (info == null)
      {
        return;
      }
      ClientThriftSerialize.DeSerialize(this, ClientThriftSerialize.Serialize(info));
    }
  }
}
