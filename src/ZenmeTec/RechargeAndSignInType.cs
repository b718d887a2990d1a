/*
 * Six recharge and sign-in kinds, numbered zero to five in declared order.
 */
namespace ZenmeTec
{
	public enum RechargeAndSignInType
	{
		FIRSTRECHARGE,
		RECHARGE,
		CONTIREACHGE,
		CONSUME,
		LOGINCONTINUE,
		LOGINCOUNT
	}
}
