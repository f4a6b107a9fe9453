/*
 * Provider for Tab_WitCompete rows; all behavior is in DataInstance<Tab_WitCompete>.
 */
namespace Shark
{
	public class Tab_WitCompeteProvider : DataInstance<Tab_WitCompete>
	{
	}
}
