/*
 * Declares an empty service class holding no state or queries.
 */
namespace ClsService
{
    public class RedeemPointSettingService
    {
    }
}
