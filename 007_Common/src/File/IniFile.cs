namespace Common.File
{
	/// <summary>
	/// INI 配置文件 (如 Config.ini); 调用方只构造它, 所以只有构造函数
	/// </summary>
	public class IniFile
	{
		/// <param name="path">INI 文件路径</param>
		public IniFile(string path)
		{
		}
	}
}
