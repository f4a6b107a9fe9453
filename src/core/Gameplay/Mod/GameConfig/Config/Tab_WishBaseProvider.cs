/*
 * Provider for Tab_WishBase rows; it adds nothing to DataInstance<Tab_WishBase>.
 */
namespace Shark
{
	public class Tab_WishBaseProvider : DataInstance<Tab_WishBase>
	{
	}
}
