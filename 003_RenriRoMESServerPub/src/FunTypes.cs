/*
 * Holds integer function-type codes as constants; there is currently one, with value 1.
 */
namespace RenriRo.MES.Server.Pub
{
   public class FunTypes
    {
       public const int GetPurchaseMaterialLot = 1;//通過收貨單獲取批次號
    }
}
