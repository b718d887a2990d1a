/*
 * Eight order states in declared order, from INIT at zero to SEND_CHECK_CODE_FAILE at seven.
 */
namespace ZenmeTec
{
	public enum PointOrderStatus
	{
		INIT,
		SUCCESS,
		RECHARGE_FAILE,
		SEND_MAIL_FAILE,
		DISCARD,
		APPEAL,
		DEALED,
		SEND_CHECK_CODE_FAILE
	}
}
