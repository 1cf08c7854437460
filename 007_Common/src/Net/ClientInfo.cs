namespace Common.Net
{
	/// <summary>
	/// 连接到服务器的客户端信息
	/// </summary>
	public class ClientInfo
	{
		public string ClientIP;//客户端IP
		public int Port;//端口号
		/// <summary>
		/// The same value is passed as the tag to OnDisconnect for this socket.
		/// </summary>
		public long Tag;//Socket句柄
	}
}
