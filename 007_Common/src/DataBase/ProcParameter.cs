/*
 * Settable container describing one command parameter: a numeric type code, a name, a length
 * defaulting to 10, a string value, a separate object value, and a ParameterDirection defaulting
 * to Input.
 */
namespace Common.DataBase 
{
	using System.Data;

	public class ProcParameter
	{
		public ProcParameter()
		{
		}

		/// <summary>
		/// Plain int code; nothing here maps it to a database type.
		/// </summary>
		private int m_dataType;
		public int DataType
		{
			get
			{
				return m_dataType;
			}
			set 
			{
				m_dataType = value;
			}
		}

		private string m_Name ="";
		public string Name
		{
			get
			{
				return m_Name;
			}
			set 
			{
				m_Name = value;
			}
		}
		private int m_Length = 10;
		public int Length
		{
			get
			{
				return m_Length;
			}
			set 
			{
				m_Length = value;
			}
		}

		private string m_Value = string.Empty;
		public string Value
		{
			get
			{
				return m_Value;
			}
			set 
			{
				m_Value = value;
			}
		}

		/// <summary>
		/// Kept apart from Value; setting one never changes the other.
		/// </summary>
		private object m_ObjectValue;
		public object ObjectValue
		{
			get
			{
				return m_ObjectValue;
			}
			set 
			{
				m_ObjectValue = value;
			}
		}

		private ParameterDirection m_Direction=ParameterDirection.Input;
		public ParameterDirection Direction
		{
			get
			{
				return m_Direction;
			}
			set 
			{
				m_Direction = value;
			}
		}
	}
}
