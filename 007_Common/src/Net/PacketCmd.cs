/*
 * Gives the packet command words a ushort enum whose values are taken from the SocketCommand
 * constants, so after a cast each PacketCmd value equals the SocketCommand constant it names. Each
 * constant must fit in 0..65535 or the enum does not compile.
 */
namespace Common.Net.PacketParse
{
    /// <summary>
    /// 数据包命令字, 取 SocketCommand 中已有的编号 (5 留给业务文本)
    /// </summary>
    public enum PacketCmd : ushort
    {
        REQU_SERVER_TIME = SocketCommand.TimeChgCmd,             //11
        ARQ_RET_SERVER_TIME = SocketCommand.TimeChgCmd_Reply,    //12
        REQU_CONNECT_TEST = SocketCommand.TestUDPCmd,            //13
        /// <summary>
        /// The one member with a literal value instead of a SocketCommand constant, so it does not
        /// follow any change to SocketCommand.
        /// </summary>
        ARQ_RET_CONNECT_TEST = 14,
        REQU_DOWNLOAD_FILE = SocketCommand.DownloadCmd,          //21
        RET_DOWNLOAD_SUCC = SocketCommand.DownloadCmd_HasUpdate, //22
        RET_DOWNLOAD_FAILE = SocketCommand.DownloadCmd_NoUpdate, //23
        REQU_UPLOAD_FILE = SocketCommand.UploadCmd_Request,      //25
        ARQ_RET_UPLOAD_REQU = SocketCommand.UploadCmd_Readed,    //26
        REQU_UPLOAD_FILE_FINISHED = SocketCommand.UploadCmd_Finished, //27
        UPLOAD_FILE_DATA = SocketCommand.UploadCmd_Upload,       //28
        REQU_HEART_PACKET = SocketCommand.HeartCmd_Request,      //31
        ARQ_RET_HEART_PACKET = SocketCommand.HeartCmd_Reply,     //32
        ARQ_OK = SocketCommand.ReplyCmd                          //41
    }
}
