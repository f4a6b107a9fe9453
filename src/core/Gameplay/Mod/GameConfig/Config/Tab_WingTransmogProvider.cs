/*
 * Provider for Tab_WingTransmog rows; it adds nothing to DataInstance<Tab_WingTransmog>.
 */
namespace Shark
{
	public class Tab_WingTransmogProvider : DataInstance<Tab_WingTransmog>
	{
	}
}
