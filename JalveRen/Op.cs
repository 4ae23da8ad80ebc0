/*
 * Holds six string properties, each a plain get/set over its own private field with no validation
 * or conversion. No field has an initializer, so each property reads null until it is assigned.
 */
namespace JalveRen
{
	public class Op
	{
		public string OpId
		{
			get
			{
				return _opid;
			}

			set
			{
				_opid = value;
			}
        }
        private string _opid;
		public string OpCode
		{
			get
			{
				return _opCode;
			}

			set
			{
				_opCode = value;
			}
        }
        private string _opCode;
		public string OpName
		{
			get
			{
				return _opname;
			}

			set
			{
				_opname = value;
			}
        }
        private string _opname;
		public string GroupName
		{
			get
			{
				return _groupName;
			}

			set
			{
				_groupName = value;
			}
        }
        private string _groupName;
		public string Aliasname
		{
			get
			{
				return _aliasname;
			}

			set
			{
				_aliasname = value;
			}
        }
        private string _aliasname;
		public string OtherWhere
		{
			get
			{
				return _otherWhere;
			}

			set
			{
				_otherWhere = value;
			}
        }
        private string _otherWhere;
	}

}
