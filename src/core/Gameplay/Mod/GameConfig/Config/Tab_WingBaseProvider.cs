/*
 * Provider for Tab_WingBase rows; it adds nothing to DataInstance<Tab_WingBase>.
 */
namespace Shark
{
	public class Tab_WingBaseProvider : DataInstance<Tab_WingBase>
	{
	}
}
