/// <summary>The namespace of the protocol helpers that some files import; the messages themselves are in Shark.</summary>
namespace Protocol
{
}
