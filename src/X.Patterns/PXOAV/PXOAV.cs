/*
 * Wraps a pattern instance together with the attribute prefix read from its XML, finds the
 * knowledge base's PXOAV settings object, and carries the instance's model as template parameters.
 */
namespace PuntoExe.Patterns.PXOAV
{
	using System.Linq;
	using System.Xml;
	using Artech.Architecture.Common.Objects;
	using Artech.Packages.Patterns.Objects;

	public class PXOAVInstance
	{
		public PatternInstance Instance { get; private set; }

		public PXOAVDefinition Definition { get; private set; }

		public static PXOAVInstance Load(PatternInstance instance)
		{
			// Because '//' searches the whole document, the first Definition element anywhere
			// supplies the prefix, so the instance XML must have one with an AttributesPrefix
			// attribute.
			XmlNode prefix = instance.PatternPart.ToXmlDocument().SelectSingleNode("//Definition/@AttributesPrefix");
			return new PXOAVInstance { Instance = instance, Definition = new PXOAVDefinition { AttributesPrefix = prefix.Value } };
		}
	}

	public class PXOAVDefinition
	{
		public string AttributesPrefix { get; set; }
	}

	// The PXOAV settings of a knowledge base: system attributes and suffixes.
	public class PXOAVSettings : KBObject
	{
		public KBObjectPart Part { get; set; }

		public static PXOAVSettings Get(KBModel model)
		{
			// Gives null when the model holds no settings object; with several, the first in the
			// model's object order is returned.
			return model.Objects.OfType<PXOAVSettings>().FirstOrDefault();
		}

		public XmlDocument ToXmlDocument()
		{
			return Part.ToXmlDocument();
		}
	}

	public class DktOAVParameters
	{
		public DktOAVParameters(PXOAVInstance instance, XmlNode element)
		{
			KBModel = instance.Instance.Model;
		}

		public KBModel KBModel { get; private set; }
	}
}
