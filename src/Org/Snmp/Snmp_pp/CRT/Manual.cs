/*
 * Declares an empty sealed class whose private constructor blocks creating instances.
 */
namespace Org.Snmp.Snmp_pp.CRT
{
	public sealed class Manual
	{
		private Manual()
		{
		}
	}
}
