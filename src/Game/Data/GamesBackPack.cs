// The namespace of the bag's classes, opened by panels that read the bag (PlayerData.BackPack is a Games.Item.CItemContainer).
namespace Games.BackPack
{
}
