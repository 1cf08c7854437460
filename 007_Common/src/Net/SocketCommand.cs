namespace Common.Net
{
	/// <summary>
	/// 程序通用命令字
	/// </summary>
	internal class SocketCommand
	{
		public const ushort DownloadCmd = 21; //客户端请求服务器下载命令
		public const ushort DownloadCmd_HasUpdate = 22;//有更新
		public const ushort DownloadCmd_NoUpdate = 23;//无更新
		
		public const ushort UploadCmd_Request = 25;//客户端上传请求
		public const ushort UploadCmd_Readed = 26; //上传请求已处理
		public const ushort UploadCmd_Finished = 27; //整批记录已上传完毕
		public const ushort UploadCmd_Upload = 28; //客户端上传记录

        public const ushort TimeChgCmd = 11; //时间更改
        public const ushort TimeChgCmd_Reply = 12; //时间更改应答

        public const ushort SendSRAMRecordCmd = 101; //发送SRAM中的字节
        public const ushort SendSRAMRecordCmd_Reply = 102;//发送SRAM中的字节应答

        /// <summary>
        /// Command word 5, used as the default by the send helpers, is not listed here.
        /// </summary>
        public const ushort RestartComputer =1;//重启计算机

        public const ushort ReplyCmd = 41; //返回信息
        /// <summary>
        /// Clients send HeartCmd_Request, and UDPInfo answers every parsed packet with
        /// HeartCmd_Reply.
        /// </summary>
        public const ushort HeartCmd_Request = 31; //心跳包信息
        public const ushort HeartCmd_Reply = 32; //心跳包信息
        /// <summary>
        /// Shares 12 with TimeChgCmd_Reply, so a switch on the command word cannot use both values.
        /// </summary>
        public const ushort HeartCmd = 12; //心跳包信息
        public const ushort TestUDPCmd = 13; //测试UDP
    }
}
