/*
 * ArgsBase carries one request and its reply between caller and server: the caller, the chosen
 * operation, paging, spare value slots and the result data. PutData stores a result DataSet in one
 * of two forms. Up to 100 rows in total are kept as a copy; above that, DataFormatter encodes them
 * to bytes and IsCompress is set. ReturnData reads IsCompress and CompressType to decide which
 * form to return and how to decode it. ErrMsg is derived from ErrCodeID through
 * ErrConstant.Description. The derived classes only add record fields for halt reasons, processes,
 * machines, master files and master file processes.
 */
using System;
using System.Data;
using System.Collections;

using Common.DataBase;

using RenriRo.MES.Server.Pub;

namespace RenriRo.MES.Server.Pub.Args
{
    /// <summary>
    /// 默認基類
    /// </summary>
    public class ArgsBase
    {
        #region "變量定義"

        /// <summary>
        /// 請求或返回是否成功
        /// </summary>
        public bool OperatorResult;

        /// <summary>
        /// 登錄賬號的區分
        /// </summary>
        public string IsUserNameKind;

        /// <summary>
        /// 登錄賬號ID
        /// </summary>
        public string UserID;

        /// <summary>
        /// 登錄卡號ID
        /// </summary>
        public string UserCardID;
        /// <summary>
        /// 登錄賬號名
        /// </summary>
        public string UserName;

        /// <summary>
        /// 操作權限代碼
        /// </summary>
        public string FunID;

        /// <summary>
        /// 數據集
        /// </summary>
        public DataSet DS;

        /// <summary>
        /// 循環ID
        /// </summary>
        public Int32 Hwnd;

        /// <summary>
        /// 當前訪問數據的頁
        /// </summary>
        public Int32 Page;

        /// <summary>
        /// 每頁可以顯示的記錄數
        /// </summary>
        public Int32 ShowRecord;

        /// <summary>
        /// 主操作功能
        /// </summary>
        public emMainOperationFunction MainOperationFunction;

        /// <summary>
        /// 細分操作功能
        /// </summary>
        public emSubOperationFunction SubOperationFunction;

        /// <summary>
        /// 顯示數據功能
        /// </summary>
        public emShowDataFunction ShowDataFunction;

        /// <summary>
        /// 返回錯誤信息
        /// </summary>
        public string ReturnMsg = string.Empty;

        /// <summary>
        /// true時 編碼 數據 
        /// </summary>
        public bool IsCompress;

        /// <summary>
        /// 壓縮類型
        /// </summary>
        public emCompressType CompressType = emCompressType.SharpZipLib;

        /// <summary>
        /// 錯誤ID
        /// </summary>
        public int ErrCodeID = 0;

        /// <summary>
        /// 錯誤描述
        /// </summary>
        public string ErrMsg
        {
            // The text is looked up from ErrCodeID on every read and assigned values are
            // discarded, so callers report an error by setting ErrCodeID, as PutData does.
            get { return ErrConstant.Description(ErrCodeID); }
            set { ;}
        }

        /// <summary>
        /// 系統時間
        /// </summary>
        public DateTime SystemTime;

        /// <summary>
        /// 當前行記錄集合
        /// </summary>
        public ArrayList RowList = new ArrayList();

        /// <summary>
        /// 返回的記錄集
        /// </summary>
        public System.Data.DataSet ReturnData
        {
            get
            {
                // IsCompress selects the stored form: true means the bytes in m_returnData, false
                // means the DataSet in m_returnDS.
                if (IsCompress)
                {
                    if (m_returnData == null)
                        return null;
                    else
                    {
                        // Only ZLib uses Deserialize; every other CompressType, None included,
                        // goes to RetrieveDataSetForZip. CompressType must therefore hold the same
                        // value it had when PutData encoded the bytes, or the wrong decoder is
                        // used.
                        if (CompressType == emCompressType.ZLib)
                            return DataFormatter.Deserialize(m_returnData);
                        else
                            return DataFormatter.RetrieveDataSetForZip(m_returnData);
                    }
                }
                else
                    return m_returnDS;
            }
            // Stores the DataSet as given, with no copy, and leaves IsCompress unchanged. While
            // IsCompress is true the getter keeps decoding m_returnData, so a value assigned here
            // is not returned.
            set
            {
                m_returnDS = value;
            }
        }

        /// <summary>
        /// 返回值 
        /// 狀態
        /// 0放棄更改，沒有改變
        /// 1保存成功
        /// 2數據已被更改，保存失敗
        /// 3保存失敗
        /// 4保存用戶權限成功
        /// </summary>
        public int m_nFlag;

        /// <summary>
        /// 返回值
        /// 區別保存
        /// </summary>
        public string m_sID;

        /// <summary>
        /// 返回值
        /// 名稱
        /// </summary>
        public string m_sName;

        /// <summary>
        /// 返回值
        /// </summary>
        public string m_sRemarks;

        /// <summary>
        /// 通用值
        /// </summary>
        public string ValueString;

        /// <summary>
        /// 通用值
        /// </summary>
        public string ValueString1;

        /// <summary>
        /// 通用值
        /// </summary>
        public string ValueString2;

        /// <summary>
        /// 通用值
        /// </summary>
        public string ValueString3;

        /// <summary>
        /// 返回的記錄集
        /// </summary>
        private System.Data.DataSet m_returnDS;

        /// <summary>
        /// Excel數據集
        /// </summary>
        public DataSet DsExcel;

        /// <summary>
        /// 經過ZLib壓縮過的數據
        /// </summary>
        private byte[] m_returnData;

        /// <summary>
        /// 是否需要獲得用戶ID
        /// </summary>
        public bool IsNeedGetUserID = false;

        /// <summary>
        /// 照片
        /// </summary>
        public byte[] Photo;


        /// <summary>
        /// 工作時間
        /// </summary>
        public string WorkDateTime;

        /// <summary>
        /// 工作人员
        /// </summary>
        public string WorkLogUserID;
        /// <summary>
        /// 工作人員名称
        /// </summary>
        public string WorkLogUser;


        #endregion

        #region "函數定義"

        #region "析構函數"

        /// <summary>
        /// The finalizer releases the uncompressed result just as Dispose does.
        /// </summary>
        ~ArgsBase()
        {
            if (m_returnDS != null)
            {
                m_returnDS.Dispose();
                m_returnDS = null;
            }
        }

        /// <summary>
        /// Releases only m_returnDS; the encoded bytes in m_returnData are left in place, so
        /// ReturnData can still decode them when IsCompress is true.
        /// </summary>
        public void Dispose()
        {
            if (m_returnDS != null)
            {
                m_returnDS.Dispose();
                m_returnDS = null;
            }
        }

        #endregion

        /// <summary>
        /// Returns false and sets ErrCodeID to 100 for a null DataSet or to 101 for one with no
        /// tables. On success it returns true and does not reset ErrCodeID.
        /// </summary>
        public bool PutData(DataSet objDs)
        {
            if (objDs == null)
            {
                ErrCodeID = ErrConstant.CON_ERROR_DATABASE_DATASETNOTISNULL;
                return false;
            }

            if (objDs.Tables.Count == 0)
            {
                ErrCodeID = ErrConstant.CON_ERROR_DATABASE_DATASETNOTFINDTABLE;
                return false;
            }

            // 先獲得數據大小
            Int32 nRecordCount = 0;

            // Counts rows across all tables, for example 60 plus 50 gives 110, which is above 100
            // and so is encoded; a total of exactly 100 is kept uncompressed.
            for (Int32 iCnt = 0; iCnt < objDs.Tables.Count; iCnt++)
                nRecordCount = nRecordCount + objDs.Tables[iCnt].Rows.Count;

            //當記錄大於100條才編碼
            if (nRecordCount > 100)
            {
                if (CompressType == emCompressType.ZLib)
                {
                    int iSize = 0;
                    // iSize is filled by Serialize but not read afterwards.
                    m_returnData = DataFormatter.Serialize(objDs, ref iSize);
                }
                else
                {
                    m_returnData = DataFormatter.GetBinaryFormatDataForZip(objDs);
                }
                // m_returnDS is cleared so that only the encoded form remains and the ReturnData
                // getter decodes it.
                IsCompress = true;
                m_returnDS = null;
            }
            else
            {
                // A copy is stored, so later changes to the caller's DataSet do not alter the
                // result; m_returnData is cleared so stale bytes are not kept.
                m_returnDS = objDs.Copy();
                m_returnData = null;
                IsCompress = false;
            }


            return true;
        }

        #endregion
    }

    /// <summary>
    /// 暫停原因
    /// </summary>
    public class HaltReasonArgs : ArgsBase
    {
        public int m_nID;
        public string m_sHaltReason;
    }

    /// <summary>
    /// 工序
    /// </summary>
    public class WorkProcessArgs : ArgsBase
    {
        public int m_nID;
        public string m_sProcessName;
    }

    /// <summary>
    /// 機器
    /// </summary>
    public class MachineArgs : ArgsBase
    {
        public int m_nID;
        public string m_sMachineName;
    }

    /// <summary>
    /// 唛頭
    /// </summary>
    public class MasterFileArgs : ArgsBase
    {
        public int m_nID;
        public string m_sMasterFileNo;
        public System.Int32 m_nMouldCarvityA;
        public bool m_bIsMouldCarvityANull;
        public System.Int32 m_nMouldCarvityB;
        public bool m_bIsMouldCarvityBNull;
    }

    /// <summary>
    /// 唛頭工序
    /// </summary>
    public class MasterFileProcessArgs : ArgsBase
    {
        public int m_nID;
        public int m_nMasterFileID;
        public int m_nProcessSerial;
        public int m_nProcessID;
        public int m_nMachineID;
    }
}
