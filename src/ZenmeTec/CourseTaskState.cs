/*
 * Course task states numbered 0 (NotActive) through 4 (Faild) in declared order.
 */
namespace ZenmeTec
{
	public enum CourseTaskState
	{
		NotActive,
		Active,
		Complete,
		NotComplete,
		Faild
	}
}
