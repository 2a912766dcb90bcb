/*
 * Keeps one shared settings document, which is null until FromXml stores it; each later call
 * replaces it.
 */
namespace PuntoExe.Patterns.PXTools.Helper
{
	using System.Xml;

	public class GlobalConfigGeneral
	{
		public static XmlDocument Settings { get; private set; }

		public static void FromXml(XmlDocument settings)
		{
			Settings = settings;
		}
	}
}

namespace PuntoExe.Patterns.PXTools
{
}
