/*
 * Asks the WinINet library whether the machine has any Internet connection and turns the answer
 * into a bool.
 */
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;   //Runtime.InteropServices（运行时互操作服务）中包含了大量的类，枚举和结构体，以帮助开发人员实现.NET Framework程序与非托管原生代码之间的互操作.

namespace QiDian
{
    public class Intnet
    {
        #region 判断是否断网
	[DllImport("winInet.dll")]
	private static extern bool InternetGetConnectedState(ref int dwFlag, int dwReserved);
	
	/// <summary>
	/// 判断是否断网
	/// </summary>
	/// <returns></returns>
	public bool IsInterNet()
	{
		int i = 0;
		// i receives connection flags, but only the return value is used.
		if (InternetGetConnectedState(ref i, 0))
		{
			return true;
		}
		else
		{
			return false;
		}
	}
    #endregion
    }
}
