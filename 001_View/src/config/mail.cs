using UnityEngine;


namespace config
{
	/// <summary>
	///Mail
	/// </summary>
	public class Mail : IConfigEntity<int>
	{

		/// <summary>
		///Id
		/// </summary>
		public int Id;

		/// <summary>
		///Title
		/// </summary>
		public string Title;

		/// <summary>
		///Content
		/// </summary>
		public string Content;

		/// <summary>
		///ChestId
		/// </summary>
		public int ChestId;

		/// <summary>
		///Icon
		/// </summary>
		public string Icon;

		/// <summary>
		///LifeCycle
		/// </summary>
		public int LifeCycle;


		/// <summary>
		/// The parameterless constructor lets the config loader build the object and then fill the
		/// public fields.
		/// </summary>
		public Mail()
		{
		}



		public int getID()
		{
			// Mail rows are keyed by Id; ChestId points at a separate reward chest record.
			return Id;
		}

		public override string ToString()
		{
			return "Mail:{"
				+ "Id:" + Id + "," + "Title:" + Title + ","
				+ "Content:" + Content + ","
				+ "ChestId:" + ChestId + ","
				+ "Icon:" + Icon + ","
				+ "LifeCycle:" + LifeCycle
				+ "}"
				;
		}

	}
}
