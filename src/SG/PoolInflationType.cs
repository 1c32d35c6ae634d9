/*
 * Enumerates the two pool inflation modes: INCREMENT (0) and DOUBLE (1).
 */
namespace SG
{
	public enum PoolInflationType
	{
		INCREMENT,
		DOUBLE,
	}
}
