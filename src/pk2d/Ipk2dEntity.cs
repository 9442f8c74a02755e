using System;

namespace pk2d
{
	/// <summary>
	/// mesh render之类所需要加载的东西
	/// </summary>
	public interface Ipk2dEntity {
		/// <summary>
		/// 初始化
		/// </summary>
		/// <param name="bundleName">Bundle name.</param>
		/// <param name="finishLoadedHandler">加载结束调用</param>
		void Init(String bundleName, Action finishLoadedHandler);
	}
}
