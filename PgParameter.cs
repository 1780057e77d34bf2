/*
 * Holds one query parameter's name, ODBC type, value and direction, all fixed when it is built.
 * Four read-only properties expose them, and nothing here validates or converts the value.
 */
using System.Data;
using System.Data.Odbc;

namespace winIneDB
{
	/// <summary>
	/// PgConnect.Select3 のパラメータ（位置で結合され、名前は表示用）
	/// </summary>
	public class PgParameter
	{
		private string l_name;
		private OdbcType l_type;
		private object l_value;
		private ParameterDirection l_direction;

		public PgParameter(string name, OdbcType type, object value, ParameterDirection direction)
		{
			l_name = name;
			l_type = type;
			l_value = value;
			l_direction = direction;
		}

		public string Name { get { return l_name; } }
		public OdbcType Type { get { return l_type; } }
		public object Value { get { return l_value; } }
		public ParameterDirection Direction { get { return l_direction; } }
	}
}
