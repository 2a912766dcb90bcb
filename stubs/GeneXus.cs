// Stand-in for GeneXus, the host program that loads the pattern: only the members the pattern calls, over an in-memory knowledge base.
namespace Artech.Architecture.Common.Services { }
namespace Artech.Helper.Properties { }
namespace Artech.Packages.Patterns.Services.Code { }
namespace Artech.Core { }

namespace Artech.TemplateEngine
{
	using System;
	using System.Collections.Generic;
	using System.IO;

	public class Template
	{
		protected void Write(TextWriter writer, string text)
		{
			writer.Write(text);
		}
	}

	public interface ITemplateInterface
	{
		PropertyTable PropertiesObject { get; }

		void RenderCode(TextWriter writer);
	}

	public interface ITemplateInfoInterface
	{
	}

	public interface IMainTemplateInterface
	{
	}

	public class PropertyTable
	{
		private readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public List<PropertySpec> Properties { get; } = new List<PropertySpec>();

		public object this[string name]
		{
			get { return values.GetValueOrDefault(name); }
			set { values[name] = value; }
		}
	}

	public class PropertySpec
	{
		public PropertySpec(string name, Type type, string category, string description)
		{
		}
	}
}

namespace Artech.Architecture.Common.Objects
{
	using System.Collections.Generic;
	using System.Xml;

	public class KBModel
	{
		public List<KBObject> Objects { get; } = new List<KBObject>();

		public T Add<T>(T kbObject) where T : KBObject
		{
			kbObject.Model = this;
			Objects.Add(kbObject);
			return kbObject;
		}
	}

	public class KBObject
	{
		public KBModel Model { get; internal set; }

		public string Name { get; set; }
	}

	public class KBObjectPart
	{
		public string Xml { get; set; }

		public XmlDocument ToXmlDocument()
		{
			XmlDocument document = new XmlDocument();
			document.LoadXml(Xml);
			return document;
		}
	}
}

namespace Artech.Packages.Patterns.Objects
{
	using Artech.Architecture.Common.Objects;

	public class PatternInstance : KBObject
	{
		public KBObjectPart PatternPart { get; set; }
	}

	public class PatternInstanceElement
	{
		public string InternalPath { get; set; }
	}
}

namespace Artech.Genexus.Common.Objects
{
	using System.Linq;
	using Artech.Architecture.Common.Objects;

	public class Attribute : KBObject
	{
		public string ContextualTitleProperty { get; set; }

		public string ColumnTitle { get; set; }

		public static Attribute Get(KBModel model, string name)
		{
			return model.Objects.OfType<Attribute>().FirstOrDefault(attribute => attribute.Name == name);
		}
	}
}
