/*
 * Left-pads a string with a repeated character up to a given length; strings already that long
 * come back unchanged.
 */
namespace Common.Data 
{
	public class Pub
	{
		public static string AddPrefix(string data, char Prefix, int Length)
		{
			string sData = data;
			int num = Length - sData.Length;
			for (int i= 0; i < num; i++)
			{
				sData = Prefix + sData;
			}

			return sData;
		}
	}
}
