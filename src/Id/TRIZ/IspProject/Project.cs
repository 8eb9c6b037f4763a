using Id.Core.IdObjects;
using Id.Core.IdObjects.IdObj;
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Id.TRIZ.IspProject
{
	/// <summary>
	/// Persisted with XmlSerializer: title, owner, created, version and format become attributes of
	/// the root element, the document text becomes a CDATA child, and the two collections become
	/// child elements.
	/// </summary>
	[Serializable]
	public class Project
	{
		private string content;
		private string rtf;
		private string title;
		private string owner;
		private string created;
		private string version;

		private IdeaCollection ideas;
		private PfCollection formulators;

		private string format;


		[XmlAttribute("owner")]
		public string Owner
		{
			get { return owner; }
			set { owner = value; }
		}

		[XmlAttribute("created")]
		public string Created
		{
			get { return created; }
			set { created = value; }
		}

		[XmlAttribute("version")]
		public string Version
		{
			get { return version; }
			set { version = value; }
		}

		/// <summary>
		/// Stored under the attribute "name", not "title".
		/// </summary>
		[XmlAttribute("name")]
		public string Title
		{
			get { return title; }
			set { title = value; }
		}

		/// <summary>
		/// Exposed as a CDATA node so XmlSerializer writes the document text unescaped inside a
		/// CDATA section, while the string itself lives in content.
		/// </summary>
		[XmlElement("Content")]
		public XmlCDataSection Content
		{
			get
			{
				// A CDATA section can only be created through an owner document, so a new one is
				// built on every read.
				XmlDocument doc = new XmlDocument();
				return doc.CreateCDataSection(content);
			}
			set
			{
				content = value.Value;
				rtf = content;
			}
		}

		/// <summary>
		/// Not serialized itself; setting it also sets content, so the text reaches the file
		/// through Content.
		/// </summary>
		[XmlIgnore]
		public string Rtf
		{
			get { return rtf; }
			set
			{ rtf = value; content = rtf; }
		}

		[XmlAttribute("format")]
		public string Format
		{
			get { return format; }
			set { format = value; }
		}
		#region Serializable
		/// <summary>
		/// Initializes a new instance of the <see cref="Project"/> class.
		/// <para>Parameterless constructor for XML serialization support.</para>
		/// </summary>
		public Project()
		{
			// XmlSerializer calls this on load and then overwrites owner and created with any
			// values read from the file.
			owner = Environment.MachineName;
			// Uses the current culture's date format, so the stored text depends on the machine's
			// regional settings.
			created = DateTime.Now.ToString();
		}

		
		public Project(string title)
		{
			this.title = title;
			owner = Environment.MachineName;
			created = DateTime.Now.ToString();
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="Project"/> class with a title and content.
		/// </summary>
		/// <param name="title">Title of the project.</param>
		/// <param name="content">Document content.</param>
		public Project(string title, string content)
		{
			this.title = title;
			owner = Environment.MachineName;
			created = DateTime.Now.ToString();
			this.content = content;
			// Content and Rtf start out as the same string.
			this.rtf = this.content;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Project"/> class with a title and ideas.
		/// </summary>
		/// <param name="title">Title of the project.</param>
		/// <param name="ideas">Id.Core.IdObjects.IdObj.IdeaCollection.</param>
		public Project(string title,IdeaCollection ideas)
		{
			this.title = title;
			owner = Environment.MachineName;
			created = DateTime.Now.ToString();
			this.ideas = ideas;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Project"/> class with a title, content and ideas.
		/// </summary>
		/// <param name="title">Title of project.</param>
		/// <param name="content">Document content.</param>
		/// <param name="ideas">Id.Core.IdObjects.IdObj.IdeaCollection</param>
		public Project(string title, string content, IdeaCollection ideas)
		{
			this.title = title;
			owner = Environment.MachineName;
			created = DateTime.Now.ToString();
			this.content = content;
			this.rtf = this.content;
			this.ideas = ideas;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Project"/> class with a title, content, ideas and formulators.
		/// </summary>
		/// <param name="title">Title of project.</param>
		/// <param name="content">Document content.</param>
		/// <param name="ideas">Id.Core.IdObjects.IdObj.IdeaCollection.</param>
		/// <param name="formulators">Id.Core.IdObjects.IdObj.PfCollection.</param>
		public Project(string title, string content, IdeaCollection ideas, PfCollection formulators)
		{
			this.title = title;
			owner = Environment.MachineName;
			created = DateTime.Now.ToString();
			this.content = content;
			this.rtf = this.content;
			this.ideas = ideas;
			this.formulators = formulators;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Project"/> class with a title, content, ideas, formulators and format type.
		/// </summary>
		/// <param name="title">Title of project.</param>
		/// <param name="content">Document content.</param>
		/// <param name="ideas">Id.Core.IdObjects.IdObj.IdeaCollection.</param>
		/// <param name="formulators">Id.Core.IdObjects.IdObj.PfCollection.</param>
		/// <param name="format">Format of content.</param>
		public Project(string title, string content, IdeaCollection ideas, PfCollection formulators, string format)
		{
			this.title = title;
			owner = Environment.MachineName;
			created = DateTime.Now.ToString();
			this.content = content;
			this.rtf = this.content;
			this.ideas = ideas;
			this.formulators = formulators;
			this.format = format;
		}
		#endregion

		/// <summary>
		/// Left null by constructors that don't take it; XmlSerializer omits null members when
		/// writing.
		/// </summary>
		public IdeaCollection Ideas
		{
			get { return ideas; }
			set { ideas = value; }
		}

		public PfCollection Formulators
		{
			get { return formulators; }
			set { formulators = value; }
		}
	}
}
