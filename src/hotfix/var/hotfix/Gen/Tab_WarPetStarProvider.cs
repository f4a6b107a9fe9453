namespace Shark
{
    //精灵星级表
    public class Tab_WarPetStarProvider : DataInstance<Tab_WarPetStar> 
    {
    }
}
