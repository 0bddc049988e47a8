/*
 * Declares no fields or overrides; everything is inherited from ZALBENOPacket.
 */
namespace ZALBENO
{
    public class ZALBENO_GetDummyLoad : ZALBENOPacket
    {
    }
}
