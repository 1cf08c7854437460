/*
 * Builds the SQL that lists functions from BaseFunInfo: every function when no identity is given,
 * otherwise only the functions mapped to that identity through IdentityFunInfo.
 * GetFunInfoForTerminal hands the unfiltered query straight to SetData and ignores Args.
 */
using System;
using Common.DataBase;
using RenriRo.MES.Server.Pub.Args;

namespace RenriRo.MES.Server.Logic.DataBase
{
	public class FunManager : RenriRo.MES.Server.Pub.DataBase.DataTableBase
	{
		public FunManager ( DataObject SqlDB , ref ArgsBase argsBase )
			:
			base( SqlDB , ref argsBase )
		{
		}

		public FunManager ()
		{
		}

		protected override bool BeforeGetData ( ref string SQLStatement ,
											   ref string ErrorMsg )
		{
			try
			{
				if(Args.ValueString==string.Empty)
				{
					SQLStatement = string.Format( "SELECT FunID ,FunName,LastFunctionID FROM BaseFunInfo WHERE 1=1" );
				}
				else
				{
					// A null ValueString also lands here and becomes IdentityID=''. Single quotes
					// are doubled, so A'B is written as A''B.
					SQLStatement = string.Format( "SELECT fi.FunID,fi.FunName,fi.LastFunctionID FROM IdentityFunInfo ifi,BaseFunInfo fi WHERE ifi.FunID=fi.FunID AND ifi.IdentityID='{0}'  " , ( Args.ValueString ?? string.Empty ).Replace( "'" , "''" ) );
				}
				return true;
			}
			catch ( Exception e )
			{
				ErrorMsg = e.Message;
				return false;
			}
		}
        public bool GetFunInfoForTerminal()
        {
            return SetData("SELECT FunID ,FunName,LastFunctionID FROM BaseFunInfo WHERE 1=1");
        }
	}
}
