/*
 * An ArgsBase subclass that carries one customer's data as public string fields: code, name, short
 * name, phone, address, remark and type. It has no logic or validation.
 */
using Common.DataBase;
using RenriRo.MES.Server.Pub;
using RenriRo.MES.Server.Pub.DataBase;
using RenriRo.MES.Server.Pub.Args;
namespace RenriRo.MES.Server.Logic.Args.BaseData
{
   public class CustomerArgs:ArgsBase
    {
       public string CompanyCode;//客戶代碼
       public string CompanyName;//客戶名稱
       public string ShortName; //簡稱
       public string Phone;     //公司電話
       public string Address;    //地址
       public string Remark;     //備註       
       public string CustType;//客戶類型
  
    }
}
