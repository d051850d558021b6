// XMPPCommunication.BoardEvents.cs imports the namespace HelperUtil; nothing from it is used.
namespace HelperUtil
{
}
