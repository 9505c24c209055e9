/*
 * Looks up a resource string for strings.Culture and turns each escaped \r\n text into a real line
 * break.
 */
using System.Resources;

namespace ESTW.ClientServerInterfaces.ESTWClient
{
	public static class MyResMgr
	{
		public static string GetString(string strKey)
		{
			return strings.ResourceManager.GetString(strKey, strings.Culture).Replace("\\r\\n", "\r\n");
		}
	}
}
