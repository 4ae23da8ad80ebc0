/*
 * Command body made of an ordered list of name/value pairs. writeData sends the pair count and
 * then each name and value through CommandFactory, and readData rebuilds the list in the same
 * order. Request code fills the list with addParam, and response code reads it with getValue,
 * which returns null for an absent name.
 */
using System.Collections.Generic;
using System.IO;
using System;

namespace JalveRen
{

	public class ParamCommand : CommandBase
	{
        private IList<NVPair> nvpairs = new List<NVPair>();

		public ParamCommand(CommandHead commandhead) : base(commandhead)
		{
		}

		public ParamCommand()
		{
			commandhead.commandtype = "param";
		}

		public override void writeData(System.IO.Stream @out)
		{
            // Order matters on the wire: the count comes first, then the name and value of each
            // pair.
            CommandFactory.writeShort(nvpairs.Count, @out);
            for (int i = 0; i < nvpairs.Count; i++)
            {
                NVPair nvp = nvpairs[i];
                CommandFactory.writeString(nvp.Name,@out);
                CommandFactory.writeString(nvp.Value,@out);
            }
        }

        public override void readData(System.IO.Stream @in)
		{
            int count = CommandFactory.readShort(@in);

            // Cleared first, so reading into a reused command replaces its pairs instead of
            // appending to them.
            nvpairs.Clear();
            for (int i = 0; i < count; i++)
            {
                string name = CommandFactory.readString(@in);
                string value = CommandFactory.readString(@in);
                nvpairs.Add(new NVPair(name,value));
            }
        }

		/// <param name="name"> </param>
		/// <param name="value"> </param>
		public void addParam(string name, string value)
		{
            // A name that already exists has its value replaced in place, so the list holds each
            // name at most once when filled only through addParam.
            IEnumerator<NVPair> it = nvpairs.GetEnumerator();
            while (it.MoveNext())
			{
                NVPair nvp = it.Current;
				if (nvp.Name.Equals(name))
				{
					nvp.Value = value;
					return;
				}
			}
            nvpairs.Add(new NVPair(name, value));
        }

        public IList<NVPair> Nvpairs
        {
            get
            {
                return nvpairs;
            }
        }

        /// <summary>
        /// Pairs are compared by position, so {a=1, b=2} and {b=2, a=1} are not equal.
        /// </summary>
        public bool Equals(ParamCommand other)
		{
			if (!base.Equals(other))
			{
				return false;
			}
            if (nvpairs.Count != other.nvpairs.Count)
			{
				return false;
			}
            for (int i = 0; i < nvpairs.Count; i++)
			{
                NVPair nvp1 = nvpairs[i];
                NVPair nvp2 = other.nvpairs[i];
				if (!nvp1.Name.Equals(nvp2.Name))
				{
					return false;
				}
				if (!nvp1.Value.Equals(nvp2.Value))
				{
					return false;
				}
			}
			return true;
		}

        /// <summary>
        /// Returns the value of the first pair with this name, or null if no pair has it.
        /// </summary>
        public string getValue(string key)
        {
            IEnumerator<NVPair> it = nvpairs.GetEnumerator();

            while (it.MoveNext())
            {
                NVPair nvp = it.Current;
                if (nvp.Name.Equals(key))
                {
                    return nvp.Value;
                }
            }
            return null;
        }
        /// <summary>
        /// After free the list is null, so free must be the last call on the command.
        /// </summary>
        public override void free()
		{
            if (nvpairs != null)
            {
                nvpairs.Clear();
                nvpairs = null;
            }
        }
	}

}
