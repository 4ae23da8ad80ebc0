/*
 * Name/value pair held by ParamCommand; the name is fixed at construction, while the value can be
 * replaced.
 */
namespace JalveRen
{
	public class NVPair
	{
		public string Name
		{
			get
			{
				return name;
			}
		}
		public string Value
		{
			get
			{
				return value;
			}

			set
			{
				this.value = value;
			}
		}
		private string name = "";
		private string value = "";

		public NVPair(string name, string value)
		{
			this.name = name; this.value = value;
		}
	}

}
