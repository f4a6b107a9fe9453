namespace Shark
{
    //精灵随机星级表
    public class Tab_WarPetRandomStarProvider : DataInstance<Tab_WarPetRandomStar> 
    {
    }
}
