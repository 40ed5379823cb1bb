/*
 * Carries one redeem-to-shop pairing for the link service's insert and delete.
 */
namespace ClsModel
{
    public class ClsRedeemPointShopLinkModel
    {
        public int RedeemID { get; set; }
        public int ShopID { get; set; }
    }
}
