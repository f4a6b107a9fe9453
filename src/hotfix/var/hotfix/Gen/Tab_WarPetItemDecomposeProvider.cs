namespace Shark
{
    //精灵道具分解表
    public class Tab_WarPetItemDecomposeProvider : DataInstance<Tab_WarPetItemDecompose> 
    {
    }
}
