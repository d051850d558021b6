// XMPPCommunication.3.cs imports the namespace HelperUtil; nothing from it is used.
namespace HelperUtil
{
}
