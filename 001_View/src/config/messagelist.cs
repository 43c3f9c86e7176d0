using UnityEngine;


namespace config
{
	/// <summary>
	///MessageList
	/// </summary>
	public class MessageList : IConfigEntity<int>
	{

		/// <summary>
		///Id
		/// </summary>
		public int Id;

		/// <summary>
		///Name
		/// </summary>
		public string Name;


		/// <summary>
		/// Empty constructor for the loader, which fills the public fields after building the
		/// object.
		/// </summary>
		public MessageList()
		{
		}



		public int getID()
		{
			// The id doubles as the lookup key for Name.
			return Id;
		}

		public override string ToString()
		{
			return "MessageList:{ "
				+ "Id:" + Id + "," + "Name:" + Name
				+ "}"
				;
		}

	}
}
