/*
 * Keeps one shared set of PXOAV settings and looks up system attribute names and name suffixes in
 * its XML. FromXml must run before Config is read, because Config is null until then.
 */
namespace PuntoExe.Patterns.PXOAV.Helpers
{
	using System.Xml;

	public class GlobalOAVConfig
	{
		private readonly XmlDocument settings;

		private GlobalOAVConfig(XmlDocument settings)
		{
			this.settings = settings;
		}

		public static GlobalOAVConfig Config { get; private set; }

		public static void FromXml(PXOAVSettings settings)
		{
			Config = new GlobalOAVConfig(settings.ToXmlDocument());
		}

		public string SystemAttribute(string key)
		{
			return Value("SystemAttribute", key);
		}

		public string Suffix(string key, string name)
		{
			// Appends the looked-up suffix to the name: key DefinitionAttributes with Value 'Def'
			// turns name 'Prd' into 'PrdDef'.
			return name + Value("Suffix", key);
		}

		private string Value(string element, string key)
		{
			return settings.SelectSingleNode("/Settings/" + element + "[@Key='" + key + "']/@Value").Value;
		}
	}
}
