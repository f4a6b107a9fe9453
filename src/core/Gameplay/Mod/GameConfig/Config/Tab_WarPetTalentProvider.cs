/*
 * Adds no members; all behavior comes from DataInstance<Tab_WarPetTalent>.
 */
namespace Shark
{
	public class Tab_WarPetTalentProvider : DataInstance<Tab_WarPetTalent>
	{
	}
}
