using System.Collections.Generic;

namespace Id.Core.IdObjects.IdObj
{
	/// <summary>
	/// An idea of the project, as its idea text field names it.
	/// </summary>
	public class Idea
	{
		public string Id { get; set; }
		public string Name { get; set; }
		public string Url { get; set; }
	}

	/// <summary>
	/// A problem-formulator diagram of the project, as its diagram text field names it.
	/// </summary>
	public class Pf
	{
		public string Id { get; set; }
		public string Name { get; set; }
		public string Url { get; set; }
	}

	public class IdeaCollection : List<Idea>
	{
	}

	public class PfCollection : List<Pf>
	{
	}
}
