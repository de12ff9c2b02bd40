namespace MailChatHelper
{
		/// <summary>
		/// 记录 Udp 消息类型
		/// </summary>
		public enum MCLANUdpMessageType
		{
			/// <summary>
			/// 不操作
			/// </summary>
			None,

			/// <summary>
			/// 消息:发现服务:下载文件
			/// </summary>
			WantDownloadFile = 11001,

			/// <summary>
			/// 消息:响应下载文件
			/// </summary>
			CanDownloadFile = 11002,
		}
}
