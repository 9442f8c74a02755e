/*
 * Six void callbacks. Four carry their result as a string, while QuitCallBack and ResumeCallBack
 * carry nothing.
 */
using System;


internal interface IPlatCallBack
{

    void LoginCallBack(String loginResult);
	
	void PayCallBack(String payResult);
	
	void QuitCallBack();
	
	void ResumeCallBack();

	void SwitchCallBack(String switchResult);

    void CheckUpdateCallBack(String isNeedUpdate);
}
