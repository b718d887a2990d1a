/*
 * Pairs an IPEndPoint with an isTried flag; because it is a struct, each copy keeps its own flag.
 */
using System.Net;

namespace ZenmeTec
{
	internal struct IPaddressWrapper
	{
		public IPEndPoint ipPoint;
		public bool isTried;
	}
}
