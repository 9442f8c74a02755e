using System;

namespace pk2d
{
    /// <summary>
    /// The callback-taking Load is the asynchronous path; SetSprite changes the current frame.
    /// </summary>
    public interface Ipk2dSprite
    {

        void SetSprite(int  spriteId);
        void SetSprite(String spriteName);

		/// <summary>
		/// 加载精灵
		/// </summary>
		/// <param name="collectName">集</param>
		/// <param name="spriteName">具体精灵</param>
		/// <param name="callback">回调</param>
        void Load(String collectName, String spriteName, Action callback);
    }
}
