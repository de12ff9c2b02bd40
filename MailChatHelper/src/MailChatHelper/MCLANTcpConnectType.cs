namespace MailChatHelper
{
		/// <summary>
		/// 局域网连接的类型
		/// </summary>
		public enum MCLANTcpConnectType
		{
			/// <summary>
			/// 没有类型
			/// </summary>
			None,

			/// <summary>
			/// 下载文件
			/// </summary>
			DownloadFile = 2101,

		}
}
