// Namespaces that the LingBao and soul-power panels import and take nothing from.
namespace DataSchema.XTable
{
}

namespace Proto.Data
{
}

namespace StoryDialogueDefine
{
}

namespace Games.Data
{
}

namespace Games.LogicSync
{
}

namespace Games.ProgressManager
{
}

namespace Games.Role
{
}
